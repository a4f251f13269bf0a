namespace VarAC
{
    partial class Form14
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form14));
            this.button_close = new System.Windows.Forms.Button();
            this.label_message = new System.Windows.Forms.Label();
            this.label_subject = new System.Windows.Forms.Label();
            this.textbox_subject = new System.Windows.Forms.TextBox();
            this.label_to = new System.Windows.Forms.Label();
            this.textbox_to = new System.Windows.Forms.TextBox();
            this.label_added_time = new System.Windows.Forms.Label();
            this.textbox_added_time = new System.Windows.Forms.TextBox();
            this.label_from = new System.Windows.Forms.Label();
            this.textbox_from = new System.Windows.Forms.TextBox();
            this.label_band = new System.Windows.Forms.Label();
            this.textbox_band = new System.Windows.Forms.TextBox();
            this.label_received_snr = new System.Windows.Forms.Label();
            this.textbox_received_snr = new System.Windows.Forms.TextBox();
            this.button_reply = new System.Windows.Forms.Button();
            this.button_edit = new System.Windows.Forms.Button();
            this.textbox_via = new System.Windows.Forms.TextBox();
            this.label_via = new System.Windows.Forms.Label();
            this.textbox_received_time = new System.Windows.Forms.TextBox();
            this.label_received_time = new System.Windows.Forms.Label();
            this.textbox_sent_time = new System.Windows.Forms.TextBox();
            this.label_composed_time = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.textbox_name = new System.Windows.Forms.TextBox();
            this.button_print = new System.Windows.Forms.Button();
            this.button_open = new System.Windows.Forms.Button();
            this.textbox_attachment = new System.Windows.Forms.TextBox();
            this.label_attachment = new System.Windows.Forms.Label();
            this.button_translate = new System.Windows.Forms.Button();
            this.label_urgent = new System.Windows.Forms.Label();
            this.label_reply_to_email = new System.Windows.Forms.Label();
            this.textbox_reply_to_email = new System.Windows.Forms.TextBox();
            this.button_callsign_history = new System.Windows.Forms.Button();
            this.button_qrz_lookup = new System.Windows.Forms.Button();
            this.richtextbox_msg = new System.Windows.Forms.RichTextBox();
            this.button_translate_ai = new System.Windows.Forms.Button();
            this.label_translate = new System.Windows.Forms.Label();
            this.label_ai_translation_status = new System.Windows.Forms.Label();
            this.button_open_attachment_dir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_close.BackColor = System.Drawing.Color.PeachPuff;
            this.button_close.Location = new System.Drawing.Point(597, 385);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(109, 36);
            this.button_close.TabIndex = 17;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // label_message
            // 
            this.label_message.Location = new System.Drawing.Point(30, 173);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(78, 13);
            this.label_message.TabIndex = 15;
            this.label_message.Text = "MESSAGE:";
            this.label_message.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_subject
            // 
            this.label_subject.Location = new System.Drawing.Point(37, 149);
            this.label_subject.Name = "label_subject";
            this.label_subject.Size = new System.Drawing.Size(72, 13);
            this.label_subject.TabIndex = 13;
            this.label_subject.Text = "SUBJECT:";
            this.label_subject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_subject
            // 
            this.textbox_subject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textbox_subject.BackColor = System.Drawing.Color.White;
            this.textbox_subject.Location = new System.Drawing.Point(113, 146);
            this.textbox_subject.Name = "textbox_subject";
            this.textbox_subject.ReadOnly = true;
            this.textbox_subject.Size = new System.Drawing.Size(625, 20);
            this.textbox_subject.TabIndex = 12;
            // 
            // label_to
            // 
            this.label_to.Location = new System.Drawing.Point(9, 41);
            this.label_to.Name = "label_to";
            this.label_to.Size = new System.Drawing.Size(99, 13);
            this.label_to.TabIndex = 11;
            this.label_to.Text = "TO CALLSIGN:";
            this.label_to.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_to
            // 
            this.textbox_to.BackColor = System.Drawing.Color.White;
            this.textbox_to.Location = new System.Drawing.Point(113, 38);
            this.textbox_to.Name = "textbox_to";
            this.textbox_to.ReadOnly = true;
            this.textbox_to.Size = new System.Drawing.Size(131, 20);
            this.textbox_to.TabIndex = 10;
            // 
            // label_added_time
            // 
            this.label_added_time.Location = new System.Drawing.Point(251, 92);
            this.label_added_time.Name = "label_added_time";
            this.label_added_time.Size = new System.Drawing.Size(80, 13);
            this.label_added_time.TabIndex = 21;
            this.label_added_time.Text = "ADDED:";
            this.label_added_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_added_time
            // 
            this.textbox_added_time.BackColor = System.Drawing.Color.White;
            this.textbox_added_time.Location = new System.Drawing.Point(331, 89);
            this.textbox_added_time.Name = "textbox_added_time";
            this.textbox_added_time.ReadOnly = true;
            this.textbox_added_time.Size = new System.Drawing.Size(160, 20);
            this.textbox_added_time.TabIndex = 20;
            // 
            // label_from
            // 
            this.label_from.Location = new System.Drawing.Point(34, 15);
            this.label_from.Name = "label_from";
            this.label_from.Size = new System.Drawing.Size(74, 13);
            this.label_from.TabIndex = 23;
            this.label_from.Text = "FROM:";
            this.label_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_from
            // 
            this.textbox_from.BackColor = System.Drawing.Color.White;
            this.textbox_from.Location = new System.Drawing.Point(113, 12);
            this.textbox_from.Name = "textbox_from";
            this.textbox_from.ReadOnly = true;
            this.textbox_from.Size = new System.Drawing.Size(131, 20);
            this.textbox_from.TabIndex = 22;
            // 
            // label_band
            // 
            this.label_band.Location = new System.Drawing.Point(505, 69);
            this.label_band.Name = "label_band";
            this.label_band.Size = new System.Drawing.Size(90, 13);
            this.label_band.TabIndex = 27;
            this.label_band.Text = "BAND:";
            this.label_band.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_band
            // 
            this.textbox_band.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textbox_band.BackColor = System.Drawing.Color.White;
            this.textbox_band.Location = new System.Drawing.Point(599, 66);
            this.textbox_band.Name = "textbox_band";
            this.textbox_band.ReadOnly = true;
            this.textbox_band.Size = new System.Drawing.Size(136, 20);
            this.textbox_band.TabIndex = 26;
            // 
            // label_received_snr
            // 
            this.label_received_snr.Location = new System.Drawing.Point(502, 44);
            this.label_received_snr.Name = "label_received_snr";
            this.label_received_snr.Size = new System.Drawing.Size(93, 13);
            this.label_received_snr.TabIndex = 25;
            this.label_received_snr.Text = "RECEIVED SNR:";
            this.label_received_snr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_received_snr
            // 
            this.textbox_received_snr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textbox_received_snr.BackColor = System.Drawing.Color.White;
            this.textbox_received_snr.Location = new System.Drawing.Point(600, 41);
            this.textbox_received_snr.Name = "textbox_received_snr";
            this.textbox_received_snr.ReadOnly = true;
            this.textbox_received_snr.Size = new System.Drawing.Size(135, 20);
            this.textbox_received_snr.TabIndex = 24;
            // 
            // button_reply
            // 
            this.button_reply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button_reply.BackColor = System.Drawing.Color.PowderBlue;
            this.button_reply.Location = new System.Drawing.Point(114, 385);
            this.button_reply.Name = "button_reply";
            this.button_reply.Size = new System.Drawing.Size(109, 36);
            this.button_reply.TabIndex = 28;
            this.button_reply.Text = "REPLY";
            this.button_reply.UseVisualStyleBackColor = false;
            this.button_reply.Visible = false;
            this.button_reply.Click += new System.EventHandler(this.button_reply_Click);
            // 
            // button_edit
            // 
            this.button_edit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button_edit.BackColor = System.Drawing.Color.PowderBlue;
            this.button_edit.Location = new System.Drawing.Point(281, 385);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(109, 36);
            this.button_edit.TabIndex = 29;
            this.button_edit.Text = "EDIT";
            this.button_edit.UseVisualStyleBackColor = false;
            this.button_edit.Visible = false;
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // textbox_via
            // 
            this.textbox_via.BackColor = System.Drawing.Color.White;
            this.textbox_via.Location = new System.Drawing.Point(113, 63);
            this.textbox_via.Name = "textbox_via";
            this.textbox_via.ReadOnly = true;
            this.textbox_via.Size = new System.Drawing.Size(131, 20);
            this.textbox_via.TabIndex = 30;
            // 
            // label_via
            // 
            this.label_via.Location = new System.Drawing.Point(37, 66);
            this.label_via.Name = "label_via";
            this.label_via.Size = new System.Drawing.Size(72, 13);
            this.label_via.TabIndex = 31;
            this.label_via.Text = "VIA:";
            this.label_via.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_received_time
            // 
            this.textbox_received_time.BackColor = System.Drawing.Color.White;
            this.textbox_received_time.Location = new System.Drawing.Point(331, 64);
            this.textbox_received_time.Name = "textbox_received_time";
            this.textbox_received_time.ReadOnly = true;
            this.textbox_received_time.Size = new System.Drawing.Size(160, 20);
            this.textbox_received_time.TabIndex = 32;
            // 
            // label_received_time
            // 
            this.label_received_time.Location = new System.Drawing.Point(251, 67);
            this.label_received_time.Name = "label_received_time";
            this.label_received_time.Size = new System.Drawing.Size(80, 13);
            this.label_received_time.TabIndex = 35;
            this.label_received_time.Text = "RECEIVED:";
            this.label_received_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_sent_time
            // 
            this.textbox_sent_time.BackColor = System.Drawing.Color.White;
            this.textbox_sent_time.Location = new System.Drawing.Point(331, 38);
            this.textbox_sent_time.Name = "textbox_sent_time";
            this.textbox_sent_time.ReadOnly = true;
            this.textbox_sent_time.Size = new System.Drawing.Size(160, 20);
            this.textbox_sent_time.TabIndex = 34;
            // 
            // label_composed_time
            // 
            this.label_composed_time.Location = new System.Drawing.Point(251, 41);
            this.label_composed_time.Name = "label_composed_time";
            this.label_composed_time.Size = new System.Drawing.Size(80, 13);
            this.label_composed_time.TabIndex = 36;
            this.label_composed_time.Text = "COMPOSED:";
            this.label_composed_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_name
            // 
            this.label_name.Location = new System.Drawing.Point(502, 18);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(92, 13);
            this.label_name.TabIndex = 38;
            this.label_name.Text = "NAME:";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_name
            // 
            this.textbox_name.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textbox_name.BackColor = System.Drawing.Color.White;
            this.textbox_name.Location = new System.Drawing.Point(600, 15);
            this.textbox_name.Name = "textbox_name";
            this.textbox_name.ReadOnly = true;
            this.textbox_name.Size = new System.Drawing.Size(135, 20);
            this.textbox_name.TabIndex = 37;
            // 
            // button_print
            // 
            this.button_print.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_print.BackColor = System.Drawing.Color.PowderBlue;
            this.button_print.Location = new System.Drawing.Point(441, 385);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(109, 36);
            this.button_print.TabIndex = 39;
            this.button_print.Text = "PRINT";
            this.button_print.UseVisualStyleBackColor = false;
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // button_open
            // 
            this.button_open.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_open.BackColor = System.Drawing.Color.PowderBlue;
            this.button_open.Location = new System.Drawing.Point(601, 346);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(109, 25);
            this.button_open.TabIndex = 82;
            this.button_open.Text = "OPEN FILE";
            this.button_open.UseVisualStyleBackColor = false;
            this.button_open.Visible = false;
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // textbox_attachment
            // 
            this.textbox_attachment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textbox_attachment.Enabled = false;
            this.textbox_attachment.Location = new System.Drawing.Point(113, 348);
            this.textbox_attachment.Name = "textbox_attachment";
            this.textbox_attachment.Size = new System.Drawing.Size(482, 20);
            this.textbox_attachment.TabIndex = 81;
            // 
            // label_attachment
            // 
            this.label_attachment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label_attachment.Location = new System.Drawing.Point(3, 351);
            this.label_attachment.Name = "label_attachment";
            this.label_attachment.Size = new System.Drawing.Size(104, 13);
            this.label_attachment.TabIndex = 80;
            this.label_attachment.Text = "ATTACHMENT:";
            this.label_attachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_translate
            // 
            this.button_translate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_translate.BackColor = System.Drawing.Color.PowderBlue;
            this.button_translate.Location = new System.Drawing.Point(599, 115);
            this.button_translate.Name = "button_translate";
            this.button_translate.Size = new System.Drawing.Size(78, 25);
            this.button_translate.TabIndex = 83;
            this.button_translate.Text = "GOOGLE";
            this.button_translate.UseVisualStyleBackColor = false;
            this.button_translate.Click += new System.EventHandler(this.button_translate_Click);
            // 
            // label_urgent
            // 
            this.label_urgent.AutoSize = true;
            this.label_urgent.BackColor = System.Drawing.Color.Red;
            this.label_urgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_urgent.ForeColor = System.Drawing.Color.White;
            this.label_urgent.Location = new System.Drawing.Point(114, 127);
            this.label_urgent.Name = "label_urgent";
            this.label_urgent.Size = new System.Drawing.Size(63, 13);
            this.label_urgent.TabIndex = 84;
            this.label_urgent.Text = "URGENT!";
            this.label_urgent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_urgent.Visible = false;
            // 
            // label_reply_to_email
            // 
            this.label_reply_to_email.Location = new System.Drawing.Point(9, 92);
            this.label_reply_to_email.Name = "label_reply_to_email";
            this.label_reply_to_email.Size = new System.Drawing.Size(99, 13);
            this.label_reply_to_email.TabIndex = 86;
            this.label_reply_to_email.Text = "REPLY TO:";
            this.label_reply_to_email.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textbox_reply_to_email
            // 
            this.textbox_reply_to_email.BackColor = System.Drawing.Color.White;
            this.textbox_reply_to_email.Location = new System.Drawing.Point(113, 89);
            this.textbox_reply_to_email.Name = "textbox_reply_to_email";
            this.textbox_reply_to_email.ReadOnly = true;
            this.textbox_reply_to_email.Size = new System.Drawing.Size(131, 20);
            this.textbox_reply_to_email.TabIndex = 85;
            // 
            // button_callsign_history
            // 
            this.button_callsign_history.BackColor = System.Drawing.Color.PowderBlue;
            this.button_callsign_history.Location = new System.Drawing.Point(262, 9);
            this.button_callsign_history.Name = "button_callsign_history";
            this.button_callsign_history.Size = new System.Drawing.Size(117, 25);
            this.button_callsign_history.TabIndex = 87;
            this.button_callsign_history.Text = "HISTORY";
            this.button_callsign_history.UseVisualStyleBackColor = false;
            this.button_callsign_history.Click += new System.EventHandler(this.button_callsign_history_Click);
            // 
            // button_qrz_lookup
            // 
            this.button_qrz_lookup.BackColor = System.Drawing.Color.PowderBlue;
            this.button_qrz_lookup.Location = new System.Drawing.Point(384, 9);
            this.button_qrz_lookup.Name = "button_qrz_lookup";
            this.button_qrz_lookup.Size = new System.Drawing.Size(106, 25);
            this.button_qrz_lookup.TabIndex = 88;
            this.button_qrz_lookup.Text = "QRZ LOOKUP";
            this.button_qrz_lookup.UseVisualStyleBackColor = false;
            this.button_qrz_lookup.Click += new System.EventHandler(this.button_qrz_lookup_Click);
            // 
            // richtextbox_msg
            // 
            this.richtextbox_msg.Location = new System.Drawing.Point(113, 173);
            this.richtextbox_msg.Name = "richtextbox_msg";
            this.richtextbox_msg.ReadOnly = true;
            this.richtextbox_msg.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richtextbox_msg.Size = new System.Drawing.Size(625, 167);
            this.richtextbox_msg.TabIndex = 89;
            this.richtextbox_msg.Text = "";
            this.richtextbox_msg.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richtextbox_msg_LinkClicked);
            this.richtextbox_msg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richtextbox_msg_MouseClick);
            this.richtextbox_msg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.richtextbox_msg_MouseMove);
            // 
            // button_translate_ai
            // 
            this.button_translate_ai.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_translate_ai.BackColor = System.Drawing.Color.PowderBlue;
            this.button_translate_ai.Location = new System.Drawing.Point(683, 115);
            this.button_translate_ai.Name = "button_translate_ai";
            this.button_translate_ai.Size = new System.Drawing.Size(55, 25);
            this.button_translate_ai.TabIndex = 91;
            this.button_translate_ai.Text = "AI";
            this.button_translate_ai.UseVisualStyleBackColor = false;
            this.button_translate_ai.Click += new System.EventHandler(this.button_translate_ai_Click);
            // 
            // label_translate
            // 
            this.label_translate.Location = new System.Drawing.Point(502, 121);
            this.label_translate.Name = "label_translate";
            this.label_translate.Size = new System.Drawing.Size(90, 13);
            this.label_translate.TabIndex = 92;
            this.label_translate.Text = "TRANSLATE:";
            this.label_translate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ai_translation_status
            // 
            this.label_ai_translation_status.Location = new System.Drawing.Point(597, 99);
            this.label_ai_translation_status.Name = "label_ai_translation_status";
            this.label_ai_translation_status.Size = new System.Drawing.Size(138, 13);
            this.label_ai_translation_status.TabIndex = 93;
            this.label_ai_translation_status.Text = "Translating. please wait...";
            this.label_ai_translation_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_open_attachment_dir
            // 
            this.button_open_attachment_dir.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_open_attachment_dir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_open_attachment_dir.Image = ((System.Drawing.Image)(resources.GetObject("button_open_attachment_dir.Image")));
            this.button_open_attachment_dir.Location = new System.Drawing.Point(713, 349);
            this.button_open_attachment_dir.Margin = new System.Windows.Forms.Padding(2);
            this.button_open_attachment_dir.Name = "button_open_attachment_dir";
            this.button_open_attachment_dir.Size = new System.Drawing.Size(23, 20);
            this.button_open_attachment_dir.TabIndex = 379;
            this.button_open_attachment_dir.UseVisualStyleBackColor = true;
            this.button_open_attachment_dir.Click += new System.EventHandler(this.button_open_attachment_dir_Click);
            // 
            // Form14
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(750, 430);
            this.Controls.Add(this.button_open_attachment_dir);
            this.Controls.Add(this.label_ai_translation_status);
            this.Controls.Add(this.label_translate);
            this.Controls.Add(this.button_translate_ai);
            this.Controls.Add(this.richtextbox_msg);
            this.Controls.Add(this.button_qrz_lookup);
            this.Controls.Add(this.button_callsign_history);
            this.Controls.Add(this.label_reply_to_email);
            this.Controls.Add(this.textbox_reply_to_email);
            this.Controls.Add(this.label_urgent);
            this.Controls.Add(this.button_translate);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.textbox_attachment);
            this.Controls.Add(this.label_attachment);
            this.Controls.Add(this.button_print);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.textbox_name);
            this.Controls.Add(this.label_composed_time);
            this.Controls.Add(this.label_received_time);
            this.Controls.Add(this.textbox_sent_time);
            this.Controls.Add(this.textbox_received_time);
            this.Controls.Add(this.label_via);
            this.Controls.Add(this.textbox_via);
            this.Controls.Add(this.button_edit);
            this.Controls.Add(this.button_reply);
            this.Controls.Add(this.label_band);
            this.Controls.Add(this.textbox_band);
            this.Controls.Add(this.label_received_snr);
            this.Controls.Add(this.textbox_received_snr);
            this.Controls.Add(this.label_from);
            this.Controls.Add(this.textbox_from);
            this.Controls.Add(this.label_added_time);
            this.Controls.Add(this.textbox_added_time);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.label_subject);
            this.Controls.Add(this.textbox_subject);
            this.Controls.Add(this.label_to);
            this.Controls.Add(this.textbox_to);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form14";
            this.Text = "Read VMail";
            this.Load += new System.EventHandler(this.Form14_Load);
            this.Shown += new System.EventHandler(this.Form14_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.Label label_subject;
        private System.Windows.Forms.TextBox textbox_subject;
        private System.Windows.Forms.Label label_to;
        private System.Windows.Forms.TextBox textbox_to;
        private System.Windows.Forms.Label label_added_time;
        private System.Windows.Forms.TextBox textbox_added_time;
        private System.Windows.Forms.Label label_from;
        private System.Windows.Forms.TextBox textbox_from;
        private System.Windows.Forms.Label label_band;
        private System.Windows.Forms.TextBox textbox_band;
        private System.Windows.Forms.Label label_received_snr;
        private System.Windows.Forms.TextBox textbox_received_snr;
        private System.Windows.Forms.Button button_reply;
        private System.Windows.Forms.Button button_edit;
        private System.Windows.Forms.TextBox textbox_via;
        private System.Windows.Forms.Label label_via;
        private System.Windows.Forms.TextBox textbox_received_time;
        private System.Windows.Forms.Label label_received_time;
        private System.Windows.Forms.TextBox textbox_sent_time;
        private System.Windows.Forms.Label label_composed_time;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TextBox textbox_name;
        private System.Windows.Forms.Button button_print;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.TextBox textbox_attachment;
        private System.Windows.Forms.Label label_attachment;
        private System.Windows.Forms.Button button_translate;
        private System.Windows.Forms.Label label_urgent;
        private System.Windows.Forms.Label label_reply_to_email;
        private System.Windows.Forms.TextBox textbox_reply_to_email;
        private System.Windows.Forms.Button button_callsign_history;
        private System.Windows.Forms.Button button_qrz_lookup;
        private System.Windows.Forms.RichTextBox richtextbox_msg;
        private System.Windows.Forms.Button button_translate_ai;
        private System.Windows.Forms.Label label_translate;
        private System.Windows.Forms.Label label_ai_translation_status;
        private System.Windows.Forms.Button button_open_attachment_dir;
    }
}
