namespace VarAC
{
	partial class Form29
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form29));
			this.label_band = new System.Windows.Forms.Label();
			this.textbox_band = new System.Windows.Forms.TextBox();
			this.label_frequency = new System.Windows.Forms.Label();
			this.textbox_frequency = new System.Windows.Forms.TextBox();
			this.label_from = new System.Windows.Forms.Label();
			this.textbox_to = new System.Windows.Forms.TextBox();
			this.label_time = new System.Windows.Forms.Label();
			this.textbox_time = new System.Windows.Forms.TextBox();
			this.button_close = new System.Windows.Forms.Button();
			this.label_source_text = new System.Windows.Forms.Label();
			this.textbox_source_text = new System.Windows.Forms.TextBox();
			this.label_alert_tag = new System.Windows.Forms.Label();
			this.textbox_alert_name = new System.Windows.Forms.TextBox();
			this.label_to = new System.Windows.Forms.Label();
			this.textbox_from = new System.Windows.Forms.TextBox();
			this.label_alert_name = new System.Windows.Forms.Label();
			this.label_source = new System.Windows.Forms.Label();
			this.textbox_source = new System.Windows.Forms.TextBox();
			this.textbox_alert_tag = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			// label_band
			//
			this.label_band.Location = new System.Drawing.Point(251, 50);
			this.label_band.Name = "label_band";
			this.label_band.Size = new System.Drawing.Size(63, 13);
			this.label_band.TabIndex = 44;
			this.label_band.Text = "BAND:";
			this.label_band.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// textbox_band
			//
			this.textbox_band.BackColor = System.Drawing.Color.White;
			this.textbox_band.Location = new System.Drawing.Point(319, 47);
			this.textbox_band.Name = "textbox_band";
			this.textbox_band.ReadOnly = true;
			this.textbox_band.Size = new System.Drawing.Size(68, 20);
			this.textbox_band.TabIndex = 43;
			//
			// label_frequency
			//
			this.label_frequency.Location = new System.Drawing.Point(393, 50);
			this.label_frequency.Name = "label_frequency";
			this.label_frequency.Size = new System.Drawing.Size(86, 13);
			this.label_frequency.TabIndex = 42;
			this.label_frequency.Text = "FREQUENCY:";
			this.label_frequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// textbox_frequency
			//
			this.textbox_frequency.BackColor = System.Drawing.Color.White;
			this.textbox_frequency.Location = new System.Drawing.Point(485, 47);
			this.textbox_frequency.Name = "textbox_frequency";
			this.textbox_frequency.ReadOnly = true;
			this.textbox_frequency.Size = new System.Drawing.Size(71, 20);
			this.textbox_frequency.TabIndex = 41;
			//
			// label_from
			//
			this.label_from.Location = new System.Drawing.Point(6, 49);
			this.label_from.Name = "label_from";
			this.label_from.Size = new System.Drawing.Size(90, 13);
			this.label_from.TabIndex = 40;
			this.label_from.Text = "FROM:";
			this.label_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// textbox_to
			//
			this.textbox_to.BackColor = System.Drawing.Color.White;
			this.textbox_to.Location = new System.Drawing.Point(102, 76);
			this.textbox_to.Name = "textbox_to";
			this.textbox_to.ReadOnly = true;
			this.textbox_to.Size = new System.Drawing.Size(143, 20);
			this.textbox_to.TabIndex = 39;
			//
			// label_time
			//
			this.label_time.Location = new System.Drawing.Point(251, 79);
			this.label_time.Name = "label_time";
			this.label_time.Size = new System.Drawing.Size(62, 13);
			this.label_time.TabIndex = 38;
			this.label_time.Text = "TIME:";
			this.label_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// textbox_time
			//
			this.textbox_time.BackColor = System.Drawing.Color.White;
			this.textbox_time.Location = new System.Drawing.Point(319, 76);
			this.textbox_time.Name = "textbox_time";
			this.textbox_time.ReadOnly = true;
			this.textbox_time.Size = new System.Drawing.Size(237, 20);
			this.textbox_time.TabIndex = 37;
			//
			// button_close
			//
			this.button_close.BackColor = System.Drawing.Color.PeachPuff;
			this.button_close.Location = new System.Drawing.Point(227, 213);
			this.button_close.Name = "button_close";
			this.button_close.Size = new System.Drawing.Size(133, 36);
			this.button_close.TabIndex = 36;
			this.button_close.Text = "CLOSE";
			this.button_close.UseVisualStyleBackColor = false;
			this.button_close.Click += new System.EventHandler(this.button_cancel_Click);
			//
			// label_source_text
			//
			this.label_source_text.Location = new System.Drawing.Point(5, 112);
			this.label_source_text.Name = "label_source_text";
			this.label_source_text.Size = new System.Drawing.Size(91, 13);
			this.label_source_text.TabIndex = 35;
			this.label_source_text.Text = "SOURCE TEXT:";
			this.label_source_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// textbox_source_text
			//
			this.textbox_source_text.BackColor = System.Drawing.Color.White;
			this.textbox_source_text.Location = new System.Drawing.Point(102, 110);
			this.textbox_source_text.Multiline = true;
			this.textbox_source_text.Name = "textbox_source_text";
			this.textbox_source_text.ReadOnly = true;
			this.textbox_source_text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textbox_source_text.Size = new System.Drawing.Size(454, 87);
			this.textbox_source_text.TabIndex = 34;
			//
			// label_alert_tag
			//
			this.label_alert_tag.Location = new System.Drawing.Point(393, 20);
			this.label_alert_tag.Name = "label_alert_tag";
			this.label_alert_tag.Size = new System.Drawing.Size(86, 13);
			this.label_alert_tag.TabIndex = 33;
			this.label_alert_tag.Text = "ALERT TAG:";
			this.label_alert_tag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// textbox_alert_name
			//
			this.textbox_alert_name.BackColor = System.Drawing.Color.White;
			this.textbox_alert_name.Location = new System.Drawing.Point(102, 17);
			this.textbox_alert_name.Name = "textbox_alert_name";
			this.textbox_alert_name.ReadOnly = true;
			this.textbox_alert_name.Size = new System.Drawing.Size(143, 20);
			this.textbox_alert_name.TabIndex = 32;
			//
			// label_to
			//
			this.label_to.Location = new System.Drawing.Point(5, 79);
			this.label_to.Name = "label_to";
			this.label_to.Size = new System.Drawing.Size(91, 13);
			this.label_to.TabIndex = 31;
			this.label_to.Text = "TO:";
			this.label_to.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// textbox_from
			//
			this.textbox_from.BackColor = System.Drawing.Color.White;
			this.textbox_from.Location = new System.Drawing.Point(102, 47);
			this.textbox_from.Name = "textbox_from";
			this.textbox_from.ReadOnly = true;
			this.textbox_from.Size = new System.Drawing.Size(143, 20);
			this.textbox_from.TabIndex = 30;
			//
			// label_alert_name
			//
			this.label_alert_name.Location = new System.Drawing.Point(2, 20);
			this.label_alert_name.Name = "label_alert_name";
			this.label_alert_name.Size = new System.Drawing.Size(94, 13);
			this.label_alert_name.TabIndex = 47;
			this.label_alert_name.Text = "ALERT NAME:";
			this.label_alert_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label_source
			//
			this.label_source.Location = new System.Drawing.Point(251, 20);
			this.label_source.Name = "label_source";
			this.label_source.Size = new System.Drawing.Size(63, 13);
			this.label_source.TabIndex = 48;
			this.label_source.Text = "SOURCE:";
			this.label_source.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// textbox_source
			//
			this.textbox_source.BackColor = System.Drawing.Color.White;
			this.textbox_source.Location = new System.Drawing.Point(319, 17);
			this.textbox_source.Name = "textbox_source";
			this.textbox_source.ReadOnly = true;
			this.textbox_source.Size = new System.Drawing.Size(68, 20);
			this.textbox_source.TabIndex = 49;
			//
			// textbox_alert_tag
			//
			this.textbox_alert_tag.BackColor = System.Drawing.Color.White;
			this.textbox_alert_tag.Location = new System.Drawing.Point(485, 17);
			this.textbox_alert_tag.Name = "textbox_alert_tag";
			this.textbox_alert_tag.ReadOnly = true;
			this.textbox_alert_tag.Size = new System.Drawing.Size(71, 20);
			this.textbox_alert_tag.TabIndex = 50;
			//
			// Form29
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(582, 261);
			this.Controls.Add(this.textbox_alert_tag);
			this.Controls.Add(this.textbox_source);
			this.Controls.Add(this.label_source);
			this.Controls.Add(this.label_alert_name);
			this.Controls.Add(this.label_band);
			this.Controls.Add(this.textbox_band);
			this.Controls.Add(this.label_frequency);
			this.Controls.Add(this.textbox_frequency);
			this.Controls.Add(this.label_from);
			this.Controls.Add(this.textbox_to);
			this.Controls.Add(this.label_time);
			this.Controls.Add(this.textbox_time);
			this.Controls.Add(this.button_close);
			this.Controls.Add(this.label_source_text);
			this.Controls.Add(this.textbox_source_text);
			this.Controls.Add(this.label_alert_tag);
			this.Controls.Add(this.textbox_alert_name);
			this.Controls.Add(this.label_to);
			this.Controls.Add(this.textbox_from);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form29";
			this.Text = "Alert details";
			this.Load += new System.EventHandler(this.Form29_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_band;
		private System.Windows.Forms.TextBox textbox_band;
		private System.Windows.Forms.Label label_frequency;
		private System.Windows.Forms.TextBox textbox_frequency;
		private System.Windows.Forms.Label label_from;
		private System.Windows.Forms.TextBox textbox_to;
		private System.Windows.Forms.Label label_time;
		private System.Windows.Forms.TextBox textbox_time;
		private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.Label label_source_text;
		private System.Windows.Forms.TextBox textbox_source_text;
		private System.Windows.Forms.Label label_alert_tag;
		private System.Windows.Forms.TextBox textbox_alert_name;
		private System.Windows.Forms.Label label_to;
		private System.Windows.Forms.TextBox textbox_from;
		private System.Windows.Forms.Label label_alert_name;
		private System.Windows.Forms.Label label_source;
		private System.Windows.Forms.TextBox textbox_source;
		private System.Windows.Forms.TextBox textbox_alert_tag;
	}
}
