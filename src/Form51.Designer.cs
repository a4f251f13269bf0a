namespace VarAC
{
    partial class Form51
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form51));
            this.button_explore_packages = new System.Windows.Forms.Button();
            this.label_upgrade_required_info = new System.Windows.Forms.Label();
            this.label_about_feature_header = new System.Windows.Forms.Label();
            this.label_upgrade_required_header = new System.Windows.Forms.Label();
            this.label_about_feature_description = new System.Windows.Forms.Label();
            this.button_read_more = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_explore_packages
            // 
            this.button_explore_packages.BackColor = System.Drawing.Color.PowderBlue;
            this.button_explore_packages.Location = new System.Drawing.Point(161, 350);
            this.button_explore_packages.Name = "button_explore_packages";
            this.button_explore_packages.Size = new System.Drawing.Size(190, 37);
            this.button_explore_packages.TabIndex = 335;
            this.button_explore_packages.Text = "EXPLORE ALL PACKAGES";
            this.button_explore_packages.UseVisualStyleBackColor = false;
            this.button_explore_packages.Click += new System.EventHandler(this.button_explore_packages_Click);
            // 
            // label_upgrade_required_info
            // 
            this.label_upgrade_required_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_upgrade_required_info.Location = new System.Drawing.Point(11, 61);
            this.label_upgrade_required_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_upgrade_required_info.Name = "label_upgrade_required_info";
            this.label_upgrade_required_info.Size = new System.Drawing.Size(500, 52);
            this.label_upgrade_required_info.TabIndex = 418;
            this.label_upgrade_required_info.Text = "This feature isn’t included in your package.\r\nUpgrade to a higher tier to unlock it. ";
            this.label_upgrade_required_info.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_about_feature_header
            // 
            this.label_about_feature_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_about_feature_header.Location = new System.Drawing.Point(9, 117);
            this.label_about_feature_header.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_about_feature_header.Name = "label_about_feature_header";
            this.label_about_feature_header.Size = new System.Drawing.Size(502, 25);
            this.label_about_feature_header.TabIndex = 420;
            this.label_about_feature_header.Text = "About ";
            this.label_about_feature_header.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_upgrade_required_header
            // 
            this.label_upgrade_required_header.BackColor = System.Drawing.Color.DarkRed;
            this.label_upgrade_required_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_upgrade_required_header.ForeColor = System.Drawing.Color.White;
            this.label_upgrade_required_header.Location = new System.Drawing.Point(12, 9);
            this.label_upgrade_required_header.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_upgrade_required_header.Name = "label_upgrade_required_header";
            this.label_upgrade_required_header.Size = new System.Drawing.Size(499, 46);
            this.label_upgrade_required_header.TabIndex = 422;
            this.label_upgrade_required_header.Text = "Upgrade Required";
            this.label_upgrade_required_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_about_feature_description
            // 
            this.label_about_feature_description.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_about_feature_description.Location = new System.Drawing.Point(14, 144);
            this.label_about_feature_description.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_about_feature_description.Name = "label_about_feature_description";
            this.label_about_feature_description.Size = new System.Drawing.Size(497, 161);
            this.label_about_feature_description.TabIndex = 423;
            this.label_about_feature_description.Text = "This feature isn’t included in your package.\r\nUpgrade to a higher tier to unlock it. ";
            this.label_about_feature_description.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button_read_more
            // 
            this.button_read_more.BackColor = System.Drawing.Color.PowderBlue;
            this.button_read_more.Location = new System.Drawing.Point(188, 319);
            this.button_read_more.Name = "button_read_more";
            this.button_read_more.Size = new System.Drawing.Size(134, 25);
            this.button_read_more.TabIndex = 425;
            this.button_read_more.Text = "READ MORE";
            this.button_read_more.UseVisualStyleBackColor = false;
            this.button_read_more.Click += new System.EventHandler(this.button_read_more_Click);
            // 
            // Form51
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(522, 399);
            this.Controls.Add(this.button_read_more);
            this.Controls.Add(this.button_explore_packages);
            this.Controls.Add(this.label_about_feature_description);
            this.Controls.Add(this.label_upgrade_required_header);
            this.Controls.Add(this.label_about_feature_header);
            this.Controls.Add(this.label_upgrade_required_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form51";
            this.Text = "Upgrade SylaRio";
            this.Load += new System.EventHandler(this.Form51_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_explore_packages;
        private System.Windows.Forms.Label label_upgrade_required_info;
        private System.Windows.Forms.Label label_about_feature_header;
        private System.Windows.Forms.Label label_upgrade_required_header;
        private System.Windows.Forms.Label label_about_feature_description;
        private System.Windows.Forms.Button button_read_more;
    }
}
