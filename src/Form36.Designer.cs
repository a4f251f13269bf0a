namespace VarAC
{
    partial class Form36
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form36));
            this.datagridview_hamplay_game_list = new System.Windows.Forms.DataGridView();
            this.hamplay_game_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hamplay_game = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hamplay_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_close = new System.Windows.Forms.Button();
            this.label_double_click_to_play = new System.Windows.Forms.Label();
            this.label_intro = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_hamplay_game_list)).BeginInit();
            this.SuspendLayout();
            // 
            // datagridview_hamplay_game_list
            // 
            this.datagridview_hamplay_game_list.AllowUserToAddRows = false;
            this.datagridview_hamplay_game_list.AllowUserToDeleteRows = false;
            this.datagridview_hamplay_game_list.AllowUserToResizeColumns = false;
            this.datagridview_hamplay_game_list.AllowUserToResizeRows = false;
            this.datagridview_hamplay_game_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.datagridview_hamplay_game_list.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
            this.datagridview_hamplay_game_list.BackgroundColor = System.Drawing.Color.White;
            this.datagridview_hamplay_game_list.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridview_hamplay_game_list.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.datagridview_hamplay_game_list.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.datagridview_hamplay_game_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.datagridview_hamplay_game_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridview_hamplay_game_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.hamplay_game_id,
            this.hamplay_game,
            this.hamplay_description});
            this.datagridview_hamplay_game_list.EnableHeadersVisualStyles = false;
            this.datagridview_hamplay_game_list.GridColor = System.Drawing.SystemColors.Control;
            this.datagridview_hamplay_game_list.Location = new System.Drawing.Point(1, -1);
            this.datagridview_hamplay_game_list.Margin = new System.Windows.Forms.Padding(2);
            this.datagridview_hamplay_game_list.MultiSelect = false;
            this.datagridview_hamplay_game_list.Name = "datagridview_hamplay_game_list";
            this.datagridview_hamplay_game_list.ReadOnly = true;
            this.datagridview_hamplay_game_list.RowHeadersVisible = false;
            this.datagridview_hamplay_game_list.RowHeadersWidth = 62;
            this.datagridview_hamplay_game_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridview_hamplay_game_list.Size = new System.Drawing.Size(518, 167);
            this.datagridview_hamplay_game_list.TabIndex = 372;
            this.datagridview_hamplay_game_list.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.datagridview_hamplay_game_list_CellDoubleClick);
            // 
            // hamplay_game_id
            // 
            this.hamplay_game_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hamplay_game_id.FillWeight = 2F;
            this.hamplay_game_id.HeaderText = "#";
            this.hamplay_game_id.MinimumWidth = 8;
            this.hamplay_game_id.Name = "hamplay_game_id";
            this.hamplay_game_id.ReadOnly = true;
            this.hamplay_game_id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // hamplay_game
            // 
            this.hamplay_game.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hamplay_game.FillWeight = 15F;
            this.hamplay_game.HeaderText = "Game";
            this.hamplay_game.MinimumWidth = 8;
            this.hamplay_game.Name = "hamplay_game";
            this.hamplay_game.ReadOnly = true;
            this.hamplay_game.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // hamplay_description
            // 
            this.hamplay_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hamplay_description.FillWeight = 20F;
            this.hamplay_description.HeaderText = "Description";
            this.hamplay_description.MinimumWidth = 8;
            this.hamplay_description.Name = "hamplay_description";
            this.hamplay_description.ReadOnly = true;
            this.hamplay_description.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.button_close.BackColor = System.Drawing.Color.PowderBlue;
            this.button_close.Location = new System.Drawing.Point(196, 261);
            this.button_close.Margin = new System.Windows.Forms.Padding(2);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(119, 37);
            this.button_close.TabIndex = 409;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // label_double_click_to_play
            // 
            this.label_double_click_to_play.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_double_click_to_play.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_double_click_to_play.Location = new System.Drawing.Point(1, 172);
            this.label_double_click_to_play.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_double_click_to_play.Name = "label_double_click_to_play";
            this.label_double_click_to_play.Size = new System.Drawing.Size(518, 20);
            this.label_double_click_to_play.TabIndex = 410;
            this.label_double_click_to_play.Text = "Double-Click a game to play";
            this.label_double_click_to_play.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_intro
            // 
            this.label_intro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_intro.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_intro.Location = new System.Drawing.Point(1, 192);
            this.label_intro.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_intro.Name = "label_intro";
            this.label_intro.Size = new System.Drawing.Size(518, 67);
            this.label_intro.TabIndex = 411;
            this.label_intro.Text = resources.GetString("label_intro.Text");
            this.label_intro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form36
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(519, 309);
            this.Controls.Add(this.label_intro);
            this.Controls.Add(this.label_double_click_to_play);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.datagridview_hamplay_game_list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form36";
            this.Text = "HamPlay game center";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form36_FormClosing);
            this.Load += new System.EventHandler(this.Form36_Load);
            ((System.ComponentModel.ISupportInitialize)(this.datagridview_hamplay_game_list)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView datagridview_hamplay_game_list;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_double_click_to_play;
        private System.Windows.Forms.Label label_intro;
        private System.Windows.Forms.DataGridViewTextBoxColumn hamplay_game_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn hamplay_game;
        private System.Windows.Forms.DataGridViewTextBoxColumn hamplay_description;
    }
}
