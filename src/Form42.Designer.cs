namespace VarAC
{
    partial class Form42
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form42));
            this.flowLayoutPanel_image_gallery = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel_image_gallery
            // 
            this.flowLayoutPanel_image_gallery.AutoScroll = true;
            this.flowLayoutPanel_image_gallery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_image_gallery.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel_image_gallery.Name = "flowLayoutPanel_image_gallery";
            this.flowLayoutPanel_image_gallery.Size = new System.Drawing.Size(800, 450);
            this.flowLayoutPanel_image_gallery.TabIndex = 0;
            // 
            // Form42
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.flowLayoutPanel_image_gallery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form42";
            this.Text = "Received files/Images";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form42_FormClosing);
            this.Load += new System.EventHandler(this.Form42_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_image_gallery;
    }
}
