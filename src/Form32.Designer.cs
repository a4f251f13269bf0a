using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    partial class Form32
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picturebox_image;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form32));
            this.picturebox_image = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_image)).BeginInit();
            this.SuspendLayout();
            // 
            // picturebox_image
            // 
            this.picturebox_image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picturebox_image.Location = new System.Drawing.Point(0, 0);
            this.picturebox_image.Name = "picturebox_image";
            this.picturebox_image.Size = new System.Drawing.Size(432, 297);
            this.picturebox_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picturebox_image.TabIndex = 0;
            this.picturebox_image.TabStop = false;
            // 
            // Form32
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(432, 297);
            this.Controls.Add(this.picturebox_image);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form32";
            this.Text = "Image viewer";
            this.Load += new System.EventHandler(this.Form32_Load);
            this.SizeChanged += new System.EventHandler(this.Form32_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_image)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
