namespace VarAC
{
    partial class Form56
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form56));
            this.label_upgrade_your_modem_header = new System.Windows.Forms.Label();
            this.picturebox_sylario_logo = new System.Windows.Forms.PictureBox();
            this.panel_upgrade_your_modem = new System.Windows.Forms.Panel();
            this.label_comment = new System.Windows.Forms.Label();
            this.button_upgrade_modem = new RoundedButton();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_sylario_logo)).BeginInit();
            this.panel_upgrade_your_modem.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_upgrade_your_modem_header
            // 
            this.label_upgrade_your_modem_header.BackColor = System.Drawing.Color.Transparent;
            this.label_upgrade_your_modem_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_upgrade_your_modem_header.Location = new System.Drawing.Point(69, 15);
            this.label_upgrade_your_modem_header.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_upgrade_your_modem_header.Name = "label_upgrade_your_modem_header";
            this.label_upgrade_your_modem_header.Size = new System.Drawing.Size(535, 66);
            this.label_upgrade_your_modem_header.TabIndex = 161;
            this.label_upgrade_your_modem_header.Text = "{header}";
            this.label_upgrade_your_modem_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picturebox_sylario_logo
            // 
            this.picturebox_sylario_logo.BackColor = System.Drawing.Color.Transparent;
            this.picturebox_sylario_logo.BackgroundImage = global::VarAC.Properties.Resources.pactor_modem;
            this.picturebox_sylario_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picturebox_sylario_logo.Location = new System.Drawing.Point(163, 78);
            this.picturebox_sylario_logo.Name = "picturebox_sylario_logo";
            this.picturebox_sylario_logo.Size = new System.Drawing.Size(344, 177);
            this.picturebox_sylario_logo.TabIndex = 340;
            this.picturebox_sylario_logo.TabStop = false;
            // 
            // panel_upgrade_your_modem
            // 
            this.panel_upgrade_your_modem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_upgrade_your_modem.BackgroundImage")));
            this.panel_upgrade_your_modem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_upgrade_your_modem.Controls.Add(this.button_upgrade_modem);
            this.panel_upgrade_your_modem.Controls.Add(this.label_upgrade_your_modem_header);
            this.panel_upgrade_your_modem.Controls.Add(this.label_comment);
            this.panel_upgrade_your_modem.Controls.Add(this.picturebox_sylario_logo);
            this.panel_upgrade_your_modem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_upgrade_your_modem.Location = new System.Drawing.Point(0, 0);
            this.panel_upgrade_your_modem.Name = "panel_upgrade_your_modem";
            this.panel_upgrade_your_modem.Size = new System.Drawing.Size(660, 445);
            this.panel_upgrade_your_modem.TabIndex = 161;
            // 
            // label_comment
            // 
            this.label_comment.BackColor = System.Drawing.Color.Transparent;
            this.label_comment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_comment.Location = new System.Drawing.Point(71, 253);
            this.label_comment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_comment.Name = "label_comment";
            this.label_comment.Size = new System.Drawing.Size(514, 118);
            this.label_comment.TabIndex = 159;
            this.label_comment.Text = "{comment}";
            this.label_comment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_upgrade_modem
            // 
            this.button_upgrade_modem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_upgrade_modem.BackColor = System.Drawing.Color.PowderBlue;
            this.button_upgrade_modem.BorderRadius = 15;
            this.button_upgrade_modem.FlatAppearance.BorderSize = 0;
            this.button_upgrade_modem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_upgrade_modem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_upgrade_modem.ForeColor = System.Drawing.Color.Black;
            this.button_upgrade_modem.Location = new System.Drawing.Point(184, 383);
            this.button_upgrade_modem.Margin = new System.Windows.Forms.Padding(2);
            this.button_upgrade_modem.Name = "button_upgrade_modem";
            this.button_upgrade_modem.Size = new System.Drawing.Size(283, 39);
            this.button_upgrade_modem.TabIndex = 339;
            this.button_upgrade_modem.Text = "UPGRADE YOUR MODEM";
            this.button_upgrade_modem.UseVisualStyleBackColor = false;
            this.button_upgrade_modem.Click += new System.EventHandler(this.button_upgrade_modem_Click);
            // 
            // Form56
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(660, 445);
            this.Controls.Add(this.panel_upgrade_your_modem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form56";
            this.Text = "Upgrade your modem";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form56_FormClosing);
            this.Load += new System.EventHandler(this.Form56_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_sylario_logo)).EndInit();
            this.panel_upgrade_your_modem.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_upgrade_your_modem_header;
        private RoundedButton button_upgrade_modem;
        private System.Windows.Forms.PictureBox picturebox_sylario_logo;
        private System.Windows.Forms.Panel panel_upgrade_your_modem;
        private System.Windows.Forms.Label label_comment;
    }
}
