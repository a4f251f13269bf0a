namespace VarAC
{
    partial class Form55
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form55));
            this.label_message = new System.Windows.Forms.Label();
            this.checkbox_do_not_show_this_again = new System.Windows.Forms.CheckBox();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_message
            // 
            this.label_message.Location = new System.Drawing.Point(13, 22);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(251, 85);
            this.label_message.TabIndex = 10;
            this.label_message.Text = "You are not currently connected to anyone.\r\n\r\nYour VMail is waiting to be sent in your OUTBOX folder. Once you connect to the destination station, it will be automatically forwarded.";
            // 
            // checkbox_do_not_show_this_again
            // 
            this.checkbox_do_not_show_this_again.AutoSize = true;
            this.checkbox_do_not_show_this_again.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_do_not_show_this_again.Location = new System.Drawing.Point(62, 154);
            this.checkbox_do_not_show_this_again.Name = "checkbox_do_not_show_this_again";
            this.checkbox_do_not_show_this_again.Size = new System.Drawing.Size(134, 17);
            this.checkbox_do_not_show_this_again.TabIndex = 147;
            this.checkbox_do_not_show_this_again.Text = "Do not show this again";
            this.checkbox_do_not_show_this_again.UseVisualStyleBackColor = true;
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(88, 116);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(85, 27);
            this.button_close.TabIndex = 30;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // Form55
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(276, 183);
            this.Controls.Add(this.checkbox_do_not_show_this_again);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form55";
            this.Text = "VMail will be queued";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form55_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.CheckBox checkbox_do_not_show_this_again;
        private System.Windows.Forms.Button button_close;
    }
}
