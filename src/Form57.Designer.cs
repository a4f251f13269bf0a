namespace VarAC
{
    partial class Form57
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form57));
            this.picturebox_pactor_modem_panel = new System.Windows.Forms.PictureBox();
            this.label_pactor_panel_connect_data = new System.Windows.Forms.Label();
            this.label_pactor_panel_monitor_channel_status = new System.Windows.Forms.Label();
            this.label_pactor_panel_monitor_connected = new System.Windows.Forms.Label();
            this.richtextbox_pactor_panel_monitor_data = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_pactor_modem_panel)).BeginInit();
            this.SuspendLayout();
            // 
            // picturebox_pactor_modem_panel
            // 
            this.picturebox_pactor_modem_panel.BackColor = System.Drawing.Color.Transparent;
            this.picturebox_pactor_modem_panel.BackgroundImage = global::VarAC.Properties.Resources.dr_9400_panel;
            this.picturebox_pactor_modem_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picturebox_pactor_modem_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picturebox_pactor_modem_panel.Location = new System.Drawing.Point(0, 0);
            this.picturebox_pactor_modem_panel.Name = "picturebox_pactor_modem_panel";
            this.picturebox_pactor_modem_panel.Size = new System.Drawing.Size(708, 202);
            this.picturebox_pactor_modem_panel.TabIndex = 341;
            this.picturebox_pactor_modem_panel.TabStop = false;
            this.picturebox_pactor_modem_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.picturebox_pactor_modem_panel_Paint);
            this.picturebox_pactor_modem_panel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picturebox_pactor_modem_panel_MouseClick);
            this.picturebox_pactor_modem_panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picturebox_pactor_modem_panel_MouseMove);
            // 
            // label_pactor_panel_connect_data
            // 
            this.label_pactor_panel_connect_data.BackColor = System.Drawing.Color.Transparent;
            this.label_pactor_panel_connect_data.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pactor_panel_connect_data.ForeColor = System.Drawing.Color.Lime;
            this.label_pactor_panel_connect_data.Location = new System.Drawing.Point(207, 87);
            this.label_pactor_panel_connect_data.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_panel_connect_data.Name = "label_pactor_panel_connect_data";
            this.label_pactor_panel_connect_data.Size = new System.Drawing.Size(307, 20);
            this.label_pactor_panel_connect_data.TabIndex = 342;
            this.label_pactor_panel_connect_data.Text = "MONITORING FREQUENCY";
            this.label_pactor_panel_connect_data.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_pactor_panel_monitor_channel_status
            // 
            this.label_pactor_panel_monitor_channel_status.BackColor = System.Drawing.Color.Transparent;
            this.label_pactor_panel_monitor_channel_status.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pactor_panel_monitor_channel_status.ForeColor = System.Drawing.Color.Lime;
            this.label_pactor_panel_monitor_channel_status.Location = new System.Drawing.Point(410, 27);
            this.label_pactor_panel_monitor_channel_status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_panel_monitor_channel_status.Name = "label_pactor_panel_monitor_channel_status";
            this.label_pactor_panel_monitor_channel_status.Size = new System.Drawing.Size(104, 24);
            this.label_pactor_panel_monitor_channel_status.TabIndex = 343;
            this.label_pactor_panel_monitor_channel_status.Text = "CH:FREE";
            this.label_pactor_panel_monitor_channel_status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_pactor_panel_monitor_connected
            // 
            this.label_pactor_panel_monitor_connected.BackColor = System.Drawing.Color.Transparent;
            this.label_pactor_panel_monitor_connected.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pactor_panel_monitor_connected.ForeColor = System.Drawing.Color.Lime;
            this.label_pactor_panel_monitor_connected.Location = new System.Drawing.Point(207, 27);
            this.label_pactor_panel_monitor_connected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pactor_panel_monitor_connected.Name = "label_pactor_panel_monitor_connected";
            this.label_pactor_panel_monitor_connected.Size = new System.Drawing.Size(199, 24);
            this.label_pactor_panel_monitor_connected.TabIndex = 344;
            this.label_pactor_panel_monitor_connected.Text = "NOT CONNECTED";
            this.label_pactor_panel_monitor_connected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richtextbox_pactor_panel_monitor_data
            // 
            this.richtextbox_pactor_panel_monitor_data.BackColor = System.Drawing.Color.Black;
            this.richtextbox_pactor_panel_monitor_data.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtextbox_pactor_panel_monitor_data.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.richtextbox_pactor_panel_monitor_data.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richtextbox_pactor_panel_monitor_data.ForeColor = System.Drawing.Color.DarkOrange;
            this.richtextbox_pactor_panel_monitor_data.Location = new System.Drawing.Point(211, 52);
            this.richtextbox_pactor_panel_monitor_data.Name = "richtextbox_pactor_panel_monitor_data";
            this.richtextbox_pactor_panel_monitor_data.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richtextbox_pactor_panel_monitor_data.Size = new System.Drawing.Size(300, 33);
            this.richtextbox_pactor_panel_monitor_data.TabIndex = 346;
            this.richtextbox_pactor_panel_monitor_data.Text = "INITIALIZING...";
            // 
            // Form57
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 202);
            this.Controls.Add(this.richtextbox_pactor_panel_monitor_data);
            this.Controls.Add(this.label_pactor_panel_monitor_connected);
            this.Controls.Add(this.label_pactor_panel_monitor_channel_status);
            this.Controls.Add(this.label_pactor_panel_connect_data);
            this.Controls.Add(this.picturebox_pactor_modem_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form57";
            this.Text = "Modem panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form57_FormClosing);
            this.Load += new System.EventHandler(this.Form57_Load);
            this.Resize += new System.EventHandler(this.Form57_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_pactor_modem_panel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox picturebox_pactor_modem_panel;
        private System.Windows.Forms.Label label_pactor_panel_connect_data;
        private System.Windows.Forms.Label label_pactor_panel_monitor_channel_status;
        private System.Windows.Forms.Label label_pactor_panel_monitor_connected;
        private System.Windows.Forms.RichTextBox richtextbox_pactor_panel_monitor_data;
    }
}
