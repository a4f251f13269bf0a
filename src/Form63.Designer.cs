namespace VarAC
{
    partial class Form63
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form63));
            this.button_accept = new System.Windows.Forms.Button();
            this.button_rematch = new System.Windows.Forms.Button();
            this.button_shuffle = new System.Windows.Forms.Button();
            this.button_ready = new System.Windows.Forms.Button();
            this.label_game_status = new System.Windows.Forms.Label();
            this.label_vs = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.label_goal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_close.BackColor = System.Drawing.Color.PowderBlue;
            this.button_close.Location = new System.Drawing.Point(19, 551);
            this.button_close.Margin = new System.Windows.Forms.Padding(2);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(119, 37);
            this.button_close.TabIndex = 443;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_shuffle
            // 
            this.button_shuffle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_shuffle.BackColor = System.Drawing.Color.PowderBlue;
            this.button_shuffle.Enabled = false;
            this.button_shuffle.Location = new System.Drawing.Point(160, 551);
            this.button_shuffle.Margin = new System.Windows.Forms.Padding(2);
            this.button_shuffle.Name = "button_shuffle";
            this.button_shuffle.Size = new System.Drawing.Size(119, 37);
            this.button_shuffle.TabIndex = 464;
            this.button_shuffle.Text = "SHUFFLE\r\nFLEET";
            this.button_shuffle.UseVisualStyleBackColor = false;
            this.button_shuffle.Click += new System.EventHandler(this.button_shuffle_Click);
            // 
            // button_ready
            // 
            this.button_ready.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_ready.BackColor = System.Drawing.Color.PowderBlue;
            this.button_ready.Enabled = false;
            this.button_ready.Location = new System.Drawing.Point(301, 551);
            this.button_ready.Margin = new System.Windows.Forms.Padding(2);
            this.button_ready.Name = "button_ready";
            this.button_ready.Size = new System.Drawing.Size(119, 37);
            this.button_ready.TabIndex = 465;
            this.button_ready.Text = "READY";
            this.button_ready.UseVisualStyleBackColor = false;
            this.button_ready.Click += new System.EventHandler(this.button_ready_Click);
            // 
            // button_accept
            // 
            this.button_accept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_accept.BackColor = System.Drawing.Color.PowderBlue;
            this.button_accept.Enabled = false;
            this.button_accept.Location = new System.Drawing.Point(442, 551);
            this.button_accept.Margin = new System.Windows.Forms.Padding(2);
            this.button_accept.Name = "button_accept";
            this.button_accept.Size = new System.Drawing.Size(119, 37);
            this.button_accept.TabIndex = 463;
            this.button_accept.Text = "ACCEPT\r\nINVITATION";
            this.button_accept.UseVisualStyleBackColor = false;
            this.button_accept.Click += new System.EventHandler(this.button_accept_Click);
            // 
            // button_rematch
            // 
            this.button_rematch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_rematch.BackColor = System.Drawing.Color.PowderBlue;
            this.button_rematch.Enabled = false;
            this.button_rematch.Location = new System.Drawing.Point(583, 551);
            this.button_rematch.Margin = new System.Windows.Forms.Padding(2);
            this.button_rematch.Name = "button_rematch";
            this.button_rematch.Size = new System.Drawing.Size(119, 37);
            this.button_rematch.TabIndex = 455;
            this.button_rematch.Text = "REMATCH";
            this.button_rematch.UseVisualStyleBackColor = false;
            this.button_rematch.Click += new System.EventHandler(this.button_rematch_Click);
            // 
            // label_game_status
            // 
            this.label_game_status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_game_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_game_status.Location = new System.Drawing.Point(19, 502);
            this.label_game_status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_game_status.Name = "label_game_status";
            this.label_game_status.Size = new System.Drawing.Size(683, 40);
            this.label_game_status.TabIndex = 454;
            this.label_game_status.Text = "...\r\n...\r\n";
            this.label_game_status.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_vs
            // 
            this.label_vs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_vs.Location = new System.Drawing.Point(19, 10);
            this.label_vs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_vs.Name = "label_vs";
            this.label_vs.Size = new System.Drawing.Size(683, 25);
            this.label_vs.TabIndex = 453;
            this.label_vs.Text = "ME vs. THEM";
            this.label_vs.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_goal
            // 
            this.label_goal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_goal.Location = new System.Drawing.Point(19, 35);
            this.label_goal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_goal.Name = "label_goal";
            this.label_goal.Size = new System.Drawing.Size(683, 34);
            this.label_goal.TabIndex = 512;
            this.label_goal.Text = "Goal: Sink all five enemy ships. Shuffle your fleet, press READY, then click a sq" +
    "uare in THEIR WATERS to fire. Closing the window pauses the game; it resumes on " +
    "your next connection.";
            this.label_goal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Form63
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(721, 600);
            this.Controls.Add(this.button_shuffle);
            this.Controls.Add(this.button_ready);
            this.Controls.Add(this.button_accept);
            this.Controls.Add(this.button_rematch);
            this.Controls.Add(this.label_game_status);
            this.Controls.Add(this.label_vs);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_goal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form63";
            this.Text = "Battleship";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form63_FormClosing);
            this.Load += new System.EventHandler(this.Form63_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form63_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form63_MouseClick);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button_accept;
        private System.Windows.Forms.Button button_rematch;
        private System.Windows.Forms.Button button_shuffle;
        private System.Windows.Forms.Button button_ready;
        private System.Windows.Forms.Label label_game_status;
        private System.Windows.Forms.Label label_vs;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_goal;
    }
}
