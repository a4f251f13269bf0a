namespace VarAC
{
    partial class Form12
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
            this.label_to = new System.Windows.Forms.Label();
            this.textbox_to = new System.Windows.Forms.TextBox();
            this.label_from = new System.Windows.Forms.Label();
            this.textbox_from = new System.Windows.Forms.TextBox();
            this.label_subject = new System.Windows.Forms.Label();
            this.textbox_subject = new System.Windows.Forms.TextBox();
            this.label_message = new System.Windows.Forms.Label();
            this.richtextbox_msg = new System.Windows.Forms.RichTextBox();
            this.checkbox_urgent = new System.Windows.Forms.CheckBox();
            this.checkbox_send_to_email = new System.Windows.Forms.CheckBox();
            this.checkbox_raw_email = new System.Windows.Forms.CheckBox();
            this.label_attachment = new System.Windows.Forms.Label();
            this.textbox_attachment = new System.Windows.Forms.TextBox();
            this.button_attach = new System.Windows.Forms.Button();
            this.button_send = new System.Windows.Forms.Button();
            this.button_save_draft = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_to
            // 
            this.label_to.AutoSize = true;
            this.label_to.Location = new System.Drawing.Point(12, 15);
            this.label_to.Name = "label_to";
            this.label_to.Size = new System.Drawing.Size(80, 13);
            this.label_to.TabIndex = 0;
            this.label_to.Text = "TO CALLSIGN:";
            // 
            // textbox_to
            // 
            this.textbox_to.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textbox_to.Location = new System.Drawing.Point(113, 12);
            this.textbox_to.MaxLength = 100;
            this.textbox_to.Name = "textbox_to";
            this.textbox_to.Size = new System.Drawing.Size(190, 20);
            this.textbox_to.TabIndex = 10;
            // 
            // label_from
            // 
            this.label_from.AutoSize = true;
            this.label_from.Location = new System.Drawing.Point(330, 15);
            this.label_from.Name = "label_from";
            this.label_from.Size = new System.Drawing.Size(43, 13);
            this.label_from.TabIndex = 1;
            this.label_from.Text = "FROM:";
            // 
            // textbox_from
            // 
            this.textbox_from.Location = new System.Drawing.Point(400, 12);
            this.textbox_from.Name = "textbox_from";
            this.textbox_from.ReadOnly = true;
            this.textbox_from.Size = new System.Drawing.Size(200, 20);
            this.textbox_from.TabIndex = 11;
            this.textbox_from.TabStop = false;
            // 
            // label_subject
            // 
            this.label_subject.AutoSize = true;
            this.label_subject.Location = new System.Drawing.Point(12, 45);
            this.label_subject.Name = "label_subject";
            this.label_subject.Size = new System.Drawing.Size(58, 13);
            this.label_subject.TabIndex = 2;
            this.label_subject.Text = "SUBJECT:";
            // 
            // textbox_subject
            // 
            this.textbox_subject.Location = new System.Drawing.Point(113, 42);
            this.textbox_subject.MaxLength = 100;
            this.textbox_subject.Name = "textbox_subject";
            this.textbox_subject.Size = new System.Drawing.Size(487, 20);
            this.textbox_subject.TabIndex = 20;
            // 
            // label_message
            // 
            this.label_message.AutoSize = true;
            this.label_message.Location = new System.Drawing.Point(12, 72);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(63, 13);
            this.label_message.TabIndex = 3;
            this.label_message.Text = "MESSAGE:";
            // 
            // richtextbox_msg
            // 
            this.richtextbox_msg.DetectUrls = false;
            this.richtextbox_msg.Location = new System.Drawing.Point(15, 90);
            this.richtextbox_msg.Name = "richtextbox_msg";
            this.richtextbox_msg.Size = new System.Drawing.Size(585, 230);
            this.richtextbox_msg.TabIndex = 30;
            this.richtextbox_msg.Text = "";
            // 
            // checkbox_urgent
            // 
            this.checkbox_urgent.AutoSize = true;
            this.checkbox_urgent.Location = new System.Drawing.Point(15, 330);
            this.checkbox_urgent.Name = "checkbox_urgent";
            this.checkbox_urgent.Size = new System.Drawing.Size(70, 17);
            this.checkbox_urgent.TabIndex = 40;
            this.checkbox_urgent.Text = "URGENT";
            this.checkbox_urgent.UseVisualStyleBackColor = true;
            // 
            // checkbox_send_to_email
            // 
            this.checkbox_send_to_email.AutoSize = true;
            this.checkbox_send_to_email.Location = new System.Drawing.Point(130, 330);
            this.checkbox_send_to_email.Name = "checkbox_send_to_email";
            this.checkbox_send_to_email.Size = new System.Drawing.Size(110, 17);
            this.checkbox_send_to_email.TabIndex = 41;
            this.checkbox_send_to_email.Text = "SEND TO EMAIL";
            this.checkbox_send_to_email.UseVisualStyleBackColor = true;
            this.checkbox_send_to_email.CheckedChanged += new System.EventHandler(this.checkbox_send_to_email_CheckedChanged);
            // 
            // checkbox_raw_email
            // 
            this.checkbox_raw_email.AutoSize = true;
            this.checkbox_raw_email.Location = new System.Drawing.Point(280, 330);
            this.checkbox_raw_email.Name = "checkbox_raw_email";
            this.checkbox_raw_email.Size = new System.Drawing.Size(90, 17);
            this.checkbox_raw_email.TabIndex = 42;
            this.checkbox_raw_email.Text = "RAW EMAIL";
            this.checkbox_raw_email.UseVisualStyleBackColor = true;
            // 
            // label_attachment
            // 
            this.label_attachment.AutoSize = true;
            this.label_attachment.Location = new System.Drawing.Point(12, 362);
            this.label_attachment.Name = "label_attachment";
            this.label_attachment.Size = new System.Drawing.Size(82, 13);
            this.label_attachment.TabIndex = 4;
            this.label_attachment.Text = "ATTACHMENT:";
            // 
            // textbox_attachment
            // 
            this.textbox_attachment.Location = new System.Drawing.Point(113, 359);
            this.textbox_attachment.Name = "textbox_attachment";
            this.textbox_attachment.ReadOnly = true;
            this.textbox_attachment.Size = new System.Drawing.Size(377, 20);
            this.textbox_attachment.TabIndex = 50;
            this.textbox_attachment.TabStop = false;
            // 
            // button_attach
            // 
            this.button_attach.Location = new System.Drawing.Point(500, 356);
            this.button_attach.Name = "button_attach";
            this.button_attach.Size = new System.Drawing.Size(100, 26);
            this.button_attach.TabIndex = 51;
            this.button_attach.Text = "ATTACH...";
            this.button_attach.UseVisualStyleBackColor = true;
            this.button_attach.Click += new System.EventHandler(this.button_attach_Click);
            // 
            // button_send
            // 
            this.button_send.Location = new System.Drawing.Point(15, 396);
            this.button_send.Name = "button_send";
            this.button_send.Size = new System.Drawing.Size(120, 30);
            this.button_send.TabIndex = 60;
            this.button_send.Text = "SEND";
            this.button_send.UseVisualStyleBackColor = true;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // button_save_draft
            // 
            this.button_save_draft.Location = new System.Drawing.Point(145, 396);
            this.button_save_draft.Name = "button_save_draft";
            this.button_save_draft.Size = new System.Drawing.Size(140, 30);
            this.button_save_draft.TabIndex = 61;
            this.button_save_draft.Text = "SAVE AS DRAFT";
            this.button_save_draft.UseVisualStyleBackColor = true;
            this.button_save_draft.Click += new System.EventHandler(this.button_save_draft_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(500, 396);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(100, 30);
            this.button_cancel.TabIndex = 62;
            this.button_cancel.Text = "CANCEL";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // Form12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 438);
            this.Controls.Add(this.label_to);
            this.Controls.Add(this.textbox_to);
            this.Controls.Add(this.label_from);
            this.Controls.Add(this.textbox_from);
            this.Controls.Add(this.label_subject);
            this.Controls.Add(this.textbox_subject);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.richtextbox_msg);
            this.Controls.Add(this.checkbox_urgent);
            this.Controls.Add(this.checkbox_send_to_email);
            this.Controls.Add(this.checkbox_raw_email);
            this.Controls.Add(this.label_attachment);
            this.Controls.Add(this.textbox_attachment);
            this.Controls.Add(this.button_attach);
            this.Controls.Add(this.button_send);
            this.Controls.Add(this.button_save_draft);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form12";
            this.Text = "Write VMail";
            this.Load += new System.EventHandler(this.Form12_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_to;
        private System.Windows.Forms.TextBox textbox_to;
        private System.Windows.Forms.Label label_from;
        private System.Windows.Forms.TextBox textbox_from;
        private System.Windows.Forms.Label label_subject;
        private System.Windows.Forms.TextBox textbox_subject;
        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.RichTextBox richtextbox_msg;
        private System.Windows.Forms.CheckBox checkbox_urgent;
        private System.Windows.Forms.CheckBox checkbox_send_to_email;
        private System.Windows.Forms.CheckBox checkbox_raw_email;
        private System.Windows.Forms.Label label_attachment;
        private System.Windows.Forms.TextBox textbox_attachment;
        private System.Windows.Forms.Button button_attach;
        private System.Windows.Forms.Button button_send;
        private System.Windows.Forms.Button button_save_draft;
        private System.Windows.Forms.Button button_cancel;
    }
}
