using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    partial class Form33
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox richtextbox_ds_message;
        private System.Windows.Forms.Label label_select_text;
        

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form33));
            this.richtextbox_ds_message = new System.Windows.Forms.RichTextBox();
            this.label_select_text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // richtextbox_ds_message
            // 
            this.richtextbox_ds_message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richtextbox_ds_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richtextbox_ds_message.Location = new System.Drawing.Point(12, 43);
            this.richtextbox_ds_message.Name = "richtextbox_ds_message";
            this.richtextbox_ds_message.ReadOnly = true;
            this.richtextbox_ds_message.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richtextbox_ds_message.Size = new System.Drawing.Size(560, 169);
            this.richtextbox_ds_message.TabIndex = 0;
            this.richtextbox_ds_message.Text = "";
            this.richtextbox_ds_message.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richtextbox_ds_message_LinkClicked);
            this.richtextbox_ds_message.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richtextbox_ds_message_MouseClick);
            this.richtextbox_ds_message.MouseMove += new System.Windows.Forms.MouseEventHandler(this.richtextbox_ds_message_MouseMove);
            // 
            // label_select_text
            // 
            this.label_select_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_select_text.Location = new System.Drawing.Point(12, 6);
            this.label_select_text.Name = "label_select_text";
            this.label_select_text.Size = new System.Drawing.Size(560, 34);
            this.label_select_text.TabIndex = 1;
            this.label_select_text.Text = "Highlight a text using your mouse, right-click it, and choose the log entry where" +
    " you want to insert this text";
            // 
            // Form33
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(584, 221);
            this.Controls.Add(this.label_select_text);
            this.Controls.Add(this.richtextbox_ds_message);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form33";
            this.Text = "Message viewer";
            this.Load += new System.EventHandler(this.Form33_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
