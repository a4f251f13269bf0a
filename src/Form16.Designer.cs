namespace VarAC
{
    partial class Form16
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form16));
            this.button_leave_a_message = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.label_leave_a_message_info = new System.Windows.Forms.Label();
            this.checkbox_leave_vmail_do_not_show_this_again = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button_leave_a_message
            // 
            this.button_leave_a_message.Location = new System.Drawing.Point(16, 80);
            this.button_leave_a_message.Name = "button_leave_a_message";
            this.button_leave_a_message.Size = new System.Drawing.Size(136, 27);
            this.button_leave_a_message.TabIndex = 20;
            this.button_leave_a_message.Text = "LEAVE A MESSAGE";
            this.button_leave_a_message.UseVisualStyleBackColor = true;
            this.button_leave_a_message.Click += new System.EventHandler(this.button_leave_a_msg_Click);
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(173, 80);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(85, 27);
            this.button_close.TabIndex = 30;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // label_leave_a_message_info
            // 
            this.label_leave_a_message_info.Location = new System.Drawing.Point(13, 22);
            this.label_leave_a_message_info.Name = "label_leave_a_message_info";
            this.label_leave_a_message_info.Size = new System.Drawing.Size(251, 39);
            this.label_leave_a_message_info.TabIndex = 10;
            this.label_leave_a_message_info.Text = "Your partner seems to be away...\r\n\r\nWould you like to leave a message in the mailbox?";
            // 
            // checkbox_leave_vmail_do_not_show_this_again
            // 
            this.checkbox_leave_vmail_do_not_show_this_again.AutoSize = true;
            this.checkbox_leave_vmail_do_not_show_this_again.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_leave_vmail_do_not_show_this_again.Location = new System.Drawing.Point(16, 130);
            this.checkbox_leave_vmail_do_not_show_this_again.Name = "checkbox_leave_vmail_do_not_show_this_again";
            this.checkbox_leave_vmail_do_not_show_this_again.Size = new System.Drawing.Size(134, 17);
            this.checkbox_leave_vmail_do_not_show_this_again.TabIndex = 147;
            this.checkbox_leave_vmail_do_not_show_this_again.Text = "Do not show this again";
            this.checkbox_leave_vmail_do_not_show_this_again.UseVisualStyleBackColor = true;
            // 
            // Form16
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(276, 157);
            this.Controls.Add(this.checkbox_leave_vmail_do_not_show_this_again);
            this.Controls.Add(this.label_leave_a_message_info);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_leave_a_message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form16";
            this.Text = "Leave a message";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form16_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_leave_a_message;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_leave_a_message_info;
        private System.Windows.Forms.CheckBox checkbox_leave_vmail_do_not_show_this_again;
    }
}
