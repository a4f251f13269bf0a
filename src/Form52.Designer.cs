namespace VarAC
{
    partial class Form52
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form52));
            this.button_contact_support = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.label_license_expires_header = new System.Windows.Forms.Label();
            this.label_license_expires_info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_contact_support
            // 
            this.button_contact_support.BackColor = System.Drawing.Color.PowderBlue;
            this.button_contact_support.Location = new System.Drawing.Point(75, 180);
            this.button_contact_support.Name = "button_contact_support";
            this.button_contact_support.Size = new System.Drawing.Size(151, 39);
            this.button_contact_support.TabIndex = 431;
            this.button_contact_support.Text = "CONTACT SUPPORT";
            this.button_contact_support.UseVisualStyleBackColor = false;
            this.button_contact_support.Click += new System.EventHandler(this.button_contact_support_Click);
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.Color.PowderBlue;
            this.button_close.Location = new System.Drawing.Point(267, 180);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(151, 37);
            this.button_close.TabIndex = 426;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // label_license_expires_header
            // 
            this.label_license_expires_header.BackColor = System.Drawing.Color.DarkRed;
            this.label_license_expires_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_license_expires_header.ForeColor = System.Drawing.Color.White;
            this.label_license_expires_header.Location = new System.Drawing.Point(9, 7);
            this.label_license_expires_header.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_license_expires_header.Name = "label_license_expires_header";
            this.label_license_expires_header.Size = new System.Drawing.Size(499, 46);
            this.label_license_expires_header.TabIndex = 429;
            this.label_license_expires_header.Text = "license expires in {{days_left}} days";
            this.label_license_expires_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_license_expires_info
            // 
            this.label_license_expires_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_license_expires_info.Location = new System.Drawing.Point(8, 59);
            this.label_license_expires_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_license_expires_info.Name = "label_license_expires_info";
            this.label_license_expires_info.Size = new System.Drawing.Size(500, 102);
            this.label_license_expires_info.TabIndex = 427;
            this.label_license_expires_info.Text = "Your {{software_name}} license will expire soon!\r\n\r\nPlease install your new license code if you have already received it, or contact {{software_name}} support to obtain one.";
            this.label_license_expires_info.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Form52
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(515, 229);
            this.Controls.Add(this.button_contact_support);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_license_expires_header);
            this.Controls.Add(this.label_license_expires_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form52";
            this.Text = "License Expiration Notice";
            this.Load += new System.EventHandler(this.Form52_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_contact_support;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_license_expires_header;
        private System.Windows.Forms.Label label_license_expires_info;
    }
}
