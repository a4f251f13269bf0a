namespace VarAC
{
    partial class Form47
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form47));
			this.label_tip_header = new System.Windows.Forms.Label();
			this.textbox_tip_details = new System.Windows.Forms.TextBox();
			this.button_tip_learn_more = new System.Windows.Forms.Button();
			this.button_tip_close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_tip_header
			// 
			this.label_tip_header.BackColor = System.Drawing.Color.Aquamarine;
			this.label_tip_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_tip_header.Location = new System.Drawing.Point(11, 7);
			this.label_tip_header.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_tip_header.Name = "label_tip_header";
			this.label_tip_header.Size = new System.Drawing.Size(460, 32);
			this.label_tip_header.TabIndex = 14;
			this.label_tip_header.Text = "TIP";
			this.label_tip_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textbox_tip_details
			// 
			this.textbox_tip_details.AcceptsReturn = true;
			this.textbox_tip_details.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textbox_tip_details.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_tip_details.Location = new System.Drawing.Point(11, 48);
			this.textbox_tip_details.Multiline = true;
			this.textbox_tip_details.Name = "textbox_tip_details";
			this.textbox_tip_details.ReadOnly = true;
			this.textbox_tip_details.Size = new System.Drawing.Size(459, 196);
			this.textbox_tip_details.TabIndex = 13;
			// 
			// button_tip_learn_more
			// 
			this.button_tip_learn_more.Location = new System.Drawing.Point(264, 254);
			this.button_tip_learn_more.Name = "button_tip_learn_more";
			this.button_tip_learn_more.Size = new System.Drawing.Size(106, 27);
			this.button_tip_learn_more.TabIndex = 12;
			this.button_tip_learn_more.Text = "LEARN MORE";
			this.button_tip_learn_more.UseVisualStyleBackColor = true;
			this.button_tip_learn_more.Visible = false;
			this.button_tip_learn_more.Click += new System.EventHandler(this.button_tip_learn_more_Click);
			// 
			// button_tip_close
			// 
			this.button_tip_close.Location = new System.Drawing.Point(101, 254);
			this.button_tip_close.Name = "button_tip_close";
			this.button_tip_close.Size = new System.Drawing.Size(106, 27);
			this.button_tip_close.TabIndex = 11;
			this.button_tip_close.Text = "CLOSE";
			this.button_tip_close.UseVisualStyleBackColor = true;
			this.button_tip_close.Click += new System.EventHandler(this.button_close_Click);
			// 
			// Form47
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(482, 289);
			this.Controls.Add(this.label_tip_header);
			this.Controls.Add(this.textbox_tip_details);
			this.Controls.Add(this.button_tip_learn_more);
			this.Controls.Add(this.button_tip_close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form47";
			this.Text = "VarAC Tip";
			this.Load += new System.EventHandler(this.Form47_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		#endregion

		private System.Windows.Forms.Label label_tip_header;
		private System.Windows.Forms.TextBox textbox_tip_details;
		private System.Windows.Forms.Button button_tip_learn_more;
		private System.Windows.Forms.Button button_tip_close;
	}
}
