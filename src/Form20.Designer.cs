using System.Windows.Forms;

namespace VarAC
{
    partial class Form20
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form20));
            this.button_close = new System.Windows.Forms.Button();
            this.datagridview_relay_notifications = new System.Windows.Forms.DataGridView();
            this.last_notification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.last_notification_raw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callsign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.last_heard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.urgent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_about_vmail_relay_notifications = new System.Windows.Forms.Label();
            this.button_delete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_relay_notifications)).BeginInit();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.Color.PeachPuff;
            this.button_close.Location = new System.Drawing.Point(310, 339);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(99, 27);
            this.button_close.TabIndex = 327;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // datagridview_relay_notifications
            // 
            this.datagridview_relay_notifications.AllowUserToAddRows = false;
            this.datagridview_relay_notifications.AllowUserToDeleteRows = false;
            this.datagridview_relay_notifications.AllowUserToOrderColumns = true;
            this.datagridview_relay_notifications.AllowUserToResizeRows = false;
            this.datagridview_relay_notifications.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_relay_notifications.BackgroundColor = System.Drawing.SystemColors.Control;
            this.datagridview_relay_notifications.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_relay_notifications.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_relay_notifications.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_relay_notifications.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.datagridview_relay_notifications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_relay_notifications.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.last_notification,
            this.last_notification_raw,
            this.frequency,
            this.callsign,
            this.last_heard,
            this.urgent});
            this.datagridview_relay_notifications.EnableHeadersVisualStyles = false;
            this.datagridview_relay_notifications.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_relay_notifications.Location = new System.Drawing.Point(11, 168);
            this.datagridview_relay_notifications.Margin = new System.Windows.Forms.Padding(2);
            this.datagridview_relay_notifications.MultiSelect = false;
            this.datagridview_relay_notifications.Name = "datagridview_relay_notifications";
            this.datagridview_relay_notifications.ReadOnly = true;
            this.datagridview_relay_notifications.RowHeadersVisible = false;
            this.datagridview_relay_notifications.RowHeadersWidth = 62;
            this.datagridview_relay_notifications.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_relay_notifications.Size = new System.Drawing.Size(533, 154);
            this.datagridview_relay_notifications.TabIndex = 328;
            this.datagridview_relay_notifications.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_relay_notifications_CellDoubleClick);
            this.datagridview_relay_notifications.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.datagridview_relay_notifications_ColumnHeaderMouseClick);
            // 
            // last_notification
            // 
            this.last_notification.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.last_notification.FillWeight = 10F;
            this.last_notification.HeaderText = "Last notification";
            this.last_notification.MinimumWidth = 8;
            this.last_notification.Name = "last_notification";
            this.last_notification.ReadOnly = true;
            this.last_notification.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.last_notification.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // last_notification_raw
            // 
            this.last_notification_raw.HeaderText = "Last notification raw";
            this.last_notification_raw.Name = "last_notification_raw";
            this.last_notification_raw.ReadOnly = true;
            this.last_notification_raw.Visible = false;
            this.last_notification_raw.Width = 5;
            // 
            // frequency
            // 
            this.frequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.frequency.FillWeight = 7F;
            this.frequency.HeaderText = "Frequency";
            this.frequency.MinimumWidth = 8;
            this.frequency.Name = "frequency";
            this.frequency.ReadOnly = true;
            this.frequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // callsign
            // 
            this.callsign.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.callsign.FillWeight = 7F;
            this.callsign.HeaderText = "Callsign";
            this.callsign.MinimumWidth = 8;
            this.callsign.Name = "callsign";
            this.callsign.ReadOnly = true;
            this.callsign.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // last_heard
            // 
            this.last_heard.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.last_heard.FillWeight = 12F;
            this.last_heard.HeaderText = "Last heard Beacon/CQ";
            this.last_heard.MinimumWidth = 8;
            this.last_heard.Name = "last_heard";
            this.last_heard.ReadOnly = true;
            // 
            // urgent
            // 
            this.urgent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.urgent.DefaultCellStyle = dataGridViewCellStyle2;
            this.urgent.FillWeight = 3F;
            this.urgent.HeaderText = "Urgent";
            this.urgent.Name = "urgent";
            this.urgent.ReadOnly = true;
            // 
            // label_about_vmail_relay_notifications
            // 
            this.label_about_vmail_relay_notifications.Location = new System.Drawing.Point(8, 9);
            this.label_about_vmail_relay_notifications.Name = "label_about_vmail_relay_notifications";
            this.label_about_vmail_relay_notifications.Size = new System.Drawing.Size(536, 146);
            this.label_about_vmail_relay_notifications.TabIndex = 329;
            this.label_about_vmail_relay_notifications.Text = resources.GetString("label_about_vmail_relay_notifications.Text");
            // 
            // button_delete
            // 
            this.button_delete.BackColor = System.Drawing.Color.PeachPuff;
            this.button_delete.Location = new System.Drawing.Point(146, 339);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(99, 27);
            this.button_delete.TabIndex = 330;
            this.button_delete.Text = "DELETE";
            this.button_delete.UseVisualStyleBackColor = false;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // Form20
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(555, 378);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.label_about_vmail_relay_notifications);
            this.Controls.Add(this.datagridview_relay_notifications);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form20";
            this.Text = "VMail Relay notifications";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form20_FormClosing);
            this.Load += new System.EventHandler(this.Form20_Load);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_relay_notifications)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button button_close;
        private DataGridView datagridview_relay_notifications;
        private Label label_about_vmail_relay_notifications;
        private DataGridViewTextBoxColumn last_notification;
        private DataGridViewTextBoxColumn last_notification_raw;
        private DataGridViewTextBoxColumn frequency;
        private DataGridViewTextBoxColumn callsign;
        private DataGridViewTextBoxColumn last_heard;
        private DataGridViewTextBoxColumn urgent;
        private Button button_delete;
    }
}
