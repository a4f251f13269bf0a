namespace VarAC
{
    partial class Form37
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form37));
            this.button_reject = new System.Windows.Forms.Button();
            this.button_accept = new System.Windows.Forms.Button();
            this.label_incoming_file_size_alert = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_reject
            // 
            this.button_reject.Location = new System.Drawing.Point(186, 105);
            this.button_reject.Name = "button_reject";
            this.button_reject.Size = new System.Drawing.Size(106, 27);
            this.button_reject.TabIndex = 9;
            this.button_reject.Text = "REJECT";
            this.button_reject.UseVisualStyleBackColor = true;
            this.button_reject.Click += new System.EventHandler(this.button_reject_Click);
            // 
            // button_accept
            // 
            this.button_accept.Location = new System.Drawing.Point(42, 105);
            this.button_accept.Name = "button_accept";
            this.button_accept.Size = new System.Drawing.Size(106, 27);
            this.button_accept.TabIndex = 8;
            this.button_accept.Text = "ACCEPT";
            this.button_accept.UseVisualStyleBackColor = true;
            this.button_accept.Click += new System.EventHandler(this.button_accept_Click);
            // 
            // label_incoming_file_size_alert
            // 
            this.label_incoming_file_size_alert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_incoming_file_size_alert.Location = new System.Drawing.Point(11, 9);
            this.label_incoming_file_size_alert.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_incoming_file_size_alert.Name = "label_incoming_file_size_alert";
            this.label_incoming_file_size_alert.Size = new System.Drawing.Size(321, 72);
            this.label_incoming_file_size_alert.TabIndex = 82;
            // 
            // Form37
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(343, 148);
            this.Controls.Add(this.label_incoming_file_size_alert);
            this.Controls.Add(this.button_reject);
            this.Controls.Add(this.button_accept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form37";
            this.Text = "Incoming file size alert";
            this.Load += new System.EventHandler(this.Form37_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button_reject;
        private System.Windows.Forms.Button button_accept;
        private System.Windows.Forms.Label label_incoming_file_size_alert;
    }
}
