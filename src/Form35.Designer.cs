using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VarAC
{
    partial class Form35
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button00;
        private System.Windows.Forms.Button button01;
        private System.Windows.Forms.Button button02;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Label label_vs;
        private System.Windows.Forms.Label label_game_status;
        private System.Windows.Forms.Button button_rematch;
        private System.Windows.Forms.Button button_accept;
        private System.Windows.Forms.Label label_goal;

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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form35));
            button_close = new Button();
            button00 = new Button();
            button01 = new Button();
            button02 = new Button();
            button12 = new Button();
            button11 = new Button();
            button10 = new Button();
            button22 = new Button();
            button21 = new Button();
            button20 = new Button();
            label_vs = new Label();
            label_game_status = new Label();
            button_rematch = new Button();
            button_accept = new Button();
            label_goal = new Label();
            SuspendLayout();
            // 
            // button_close
            // 
            button_close.BackColor = Color.PowderBlue;
            button_close.Location = new Point(2, 433);
            button_close.Margin = new Padding(2);
            button_close.Name = "button_close";
            button_close.Size = new Size(97, 37);
            button_close.TabIndex = 408;
            button_close.Text = "CLOSE";
            button_close.UseVisualStyleBackColor = false;
            button_close.Click += this.button_close_Click;
            // 
            // button00
            // 
            button00.BackColor = Color.White;
            button00.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button00.Location = new Point(2, 69);
            button00.Margin = new Padding(2);
            button00.Name = "button00";
            button00.Size = new Size(100, 100);
            button00.TabIndex = 409;
            button00.UseVisualStyleBackColor = false;
            button00.Click += this.Button_Click;
            // 
            // button01
            // 
            button01.BackColor = Color.White;
            button01.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button01.Location = new Point(106, 69);
            button01.Margin = new Padding(2);
            button01.Name = "button01";
            button01.Size = new Size(100, 100);
            button01.TabIndex = 410;
            button01.UseVisualStyleBackColor = false;
            button01.Click += this.Button_Click;
            // 
            // button02
            // 
            button02.BackColor = Color.White;
            button02.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button02.Location = new Point(210, 69);
            button02.Margin = new Padding(2);
            button02.Name = "button02";
            button02.Size = new Size(100, 100);
            button02.TabIndex = 411;
            button02.UseVisualStyleBackColor = false;
            button02.Click += this.Button_Click;
            // 
            // button12
            // 
            button12.BackColor = Color.White;
            button12.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button12.Location = new Point(210, 173);
            button12.Margin = new Padding(2);
            button12.Name = "button12";
            button12.Size = new Size(100, 100);
            button12.TabIndex = 414;
            button12.UseVisualStyleBackColor = false;
            button12.Click += this.Button_Click;
            // 
            // button11
            // 
            button11.BackColor = Color.White;
            button11.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button11.Location = new Point(106, 173);
            button11.Margin = new Padding(2);
            button11.Name = "button11";
            button11.Size = new Size(100, 100);
            button11.TabIndex = 413;
            button11.UseVisualStyleBackColor = false;
            button11.Click += this.Button_Click;
            // 
            // button10
            // 
            button10.BackColor = Color.White;
            button10.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button10.Location = new Point(2, 173);
            button10.Margin = new Padding(2);
            button10.Name = "button10";
            button10.Size = new Size(100, 100);
            button10.TabIndex = 412;
            button10.UseVisualStyleBackColor = false;
            button10.Click += this.Button_Click;
            // 
            // button22
            // 
            button22.BackColor = Color.White;
            button22.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button22.Location = new Point(210, 277);
            button22.Margin = new Padding(2);
            button22.Name = "button22";
            button22.Size = new Size(100, 100);
            button22.TabIndex = 417;
            button22.UseVisualStyleBackColor = false;
            button22.Click += this.Button_Click;
            // 
            // button21
            // 
            button21.BackColor = Color.White;
            button21.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button21.Location = new Point(106, 277);
            button21.Margin = new Padding(2);
            button21.Name = "button21";
            button21.Size = new Size(100, 100);
            button21.TabIndex = 416;
            button21.UseVisualStyleBackColor = false;
            button21.Click += this.Button_Click;
            // 
            // button20
            // 
            button20.BackColor = Color.White;
            button20.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button20.Location = new Point(2, 277);
            button20.Margin = new Padding(2);
            button20.Name = "button20";
            button20.Size = new Size(100, 100);
            button20.TabIndex = 415;
            button20.UseVisualStyleBackColor = false;
            button20.Click += this.Button_Click;
            // 
            // label_vs
            // 
            label_vs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label_vs.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label_vs.Location = new Point(2, 7);
            label_vs.Margin = new Padding(2, 0, 2, 0);
            label_vs.Name = "label_vs";
            label_vs.Size = new Size(308, 25);
            label_vs.TabIndex = 419;
            label_vs.Text = "X vs. O";
            label_vs.TextAlign = ContentAlignment.TopCenter;
            // 
            // label_game_status
            // 
            label_game_status.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label_game_status.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_game_status.Location = new Point(2, 384);
            label_game_status.Margin = new Padding(2, 0, 2, 0);
            label_game_status.Name = "label_game_status";
            label_game_status.Size = new Size(308, 40);
            label_game_status.TabIndex = 420;
            label_game_status.Text = "...\r\n...\r\n";
            label_game_status.TextAlign = ContentAlignment.TopCenter;
            // 
            // button_rematch
            // 
            button_rematch.BackColor = Color.PowderBlue;
            button_rematch.Enabled = false;
            button_rematch.Location = new Point(210, 433);
            button_rematch.Margin = new Padding(2);
            button_rematch.Name = "button_rematch";
            button_rematch.Size = new Size(100, 37);
            button_rematch.TabIndex = 421;
            button_rematch.Text = "REMATCH";
            button_rematch.UseVisualStyleBackColor = false;
            button_rematch.Click += this.button_rematch_Click;
            // 
            // button_accept
            // 
            button_accept.BackColor = Color.PowderBlue;
            button_accept.Enabled = false;
            button_accept.Location = new Point(106, 433);
            button_accept.Margin = new Padding(2);
            button_accept.Name = "button_accept";
            button_accept.Size = new Size(100, 37);
            button_accept.TabIndex = 422;
            button_accept.Text = "ACCEPT\r\nINVITATION";
            button_accept.UseVisualStyleBackColor = false;
            button_accept.Click += this.button_accept_Click;
            // 
            // label_goal
            // 
            label_goal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label_goal.Location = new Point(5, 30);
            label_goal.Margin = new Padding(2, 0, 2, 0);
            label_goal.Name = "label_goal";
            label_goal.Size = new Size(305, 34);
            label_goal.TabIndex = 514;
            label_goal.Text = "Goal: Be the first to create a horizontal, vertical, or diagonal line of three marks.";
            label_goal.TextAlign = ContentAlignment.TopCenter;
            // 
            // Form35
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(313, 479);
            Controls.Add(label_goal);
            Controls.Add(button_accept);
            Controls.Add(button_rematch);
            Controls.Add(label_game_status);
            Controls.Add(label_vs);
            Controls.Add(button22);
            Controls.Add(button21);
            Controls.Add(button20);
            Controls.Add(button12);
            Controls.Add(button11);
            Controls.Add(button10);
            Controls.Add(button02);
            Controls.Add(button01);
            Controls.Add(button00);
            Controls.Add(button_close);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form35";
            Text = "Tic-Tac-Toe (3X3)";
            FormClosing += this.Form35_FormClosing;
            Load += this.Form35_Load;
            ResumeLayout(false);
        }
    }
}
