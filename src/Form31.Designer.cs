using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace VarAC
{
    partial class Form31
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_path_finder_explained;
        private System.Windows.Forms.Label label_callsign;
        private System.Windows.Forms.Button button_find_path;
        private System.Windows.Forms.Button button_cancel;
        private ComboBox combobox_callsign;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form31));
            this.label_path_finder_explained = new System.Windows.Forms.Label();
            this.label_callsign = new System.Windows.Forms.Label();
            this.button_find_path = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.combobox_callsign = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label_path_finder_explained
            // 
            this.label_path_finder_explained.Location = new System.Drawing.Point(10, 9);
            this.label_path_finder_explained.Name = "label_path_finder_explained";
            this.label_path_finder_explained.Size = new System.Drawing.Size(374, 177);
            this.label_path_finder_explained.TabIndex = 0;
            this.label_path_finder_explained.Text = resources.GetString("label_path_finder_explained.Text");
            // 
            // label_callsign
            // 
            this.label_callsign.Location = new System.Drawing.Point(13, 200);
            this.label_callsign.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_callsign.Name = "label_callsign";
            this.label_callsign.Size = new System.Drawing.Size(150, 13);
            this.label_callsign.TabIndex = 19; 
            this.label_callsign.Text = "Find path to:";
            this.label_callsign.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
            // 
            // button_find_path
            // 
            this.button_find_path.BackColor = System.Drawing.Color.PowderBlue;
            this.button_find_path.Location = new System.Drawing.Point(98, 232);
            this.button_find_path.Name = "button_find_path";
            this.button_find_path.Size = new System.Drawing.Size(117, 38);
            this.button_find_path.TabIndex = 365;
            this.button_find_path.Text = "FIND PATH";
            this.button_find_path.UseVisualStyleBackColor = false;
            this.button_find_path.Click += new System.EventHandler(this.button_find_path_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.PeachPuff;
            this.button_cancel.Location = new System.Drawing.Point(221, 232);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(74, 38);
            this.button_cancel.TabIndex = 364;
            this.button_cancel.Text = "CANCEL";
            this.button_cancel.UseVisualStyleBackColor = false;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // combobox_callsign
            // 
            this.combobox_callsign.FormattingEnabled = true;
            this.combobox_callsign.Location = new System.Drawing.Point(171, 197);
            this.combobox_callsign.Margin = new System.Windows.Forms.Padding(2);
            this.combobox_callsign.Name = "combobox_callsign";
            this.combobox_callsign.Size = new System.Drawing.Size(123, 21);
            this.combobox_callsign.TabIndex = 366;
            this.combobox_callsign.DropDown += new System.EventHandler(this.combobox_callsign_DropDown);
            this.combobox_callsign.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combobox_callsign_KeyPress);
            // 
            // Form31
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(395, 281);
            this.Controls.Add(this.combobox_callsign);
            this.Controls.Add(this.button_find_path);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.label_callsign);
            this.Controls.Add(this.label_path_finder_explained);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form31";
            this.Text = "Path finder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form31_FormClosing);
            this.Load += new System.EventHandler(this.Form31_Load);
            this.Shown += new System.EventHandler(this.Form31_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
