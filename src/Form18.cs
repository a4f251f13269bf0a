/*
 * Shows a small always-on-top prompt asking whether to call CQ although the frequency seems busy,
 * and reports the choice through the static flag VarAC.cq_while_freq_is_busy: true for continue,
 * false for cancel. The constructor stores the requested screen position in static fields that the
 * Load handler applies, then overlays any localized texts. Cancel also aborts the thread held in
 * make_form_on_top, so that field has to be set before the dialog is shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace VarAC {
    public class Form18 : Form {
        /// <summary>
        /// Static, so Form18_Load uses the position given to the last constructed instance; 50,50
        /// holds only before any construction.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;
        public Thread make_form_on_top;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_continue;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Label label_frequency_is_busy_info;
        public Form18(int screen_position_x, int screen_position_y) {
            InitializeComponent();
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;

            // Each localized value replaces the designer text only when non-empty, so a missing
            // key keeps the English default.
            if (VarAC.ui_language_from_file)
            {
                IniFile lang_file = new IniFile(VarAC.ui_language_file_path);
                string value = "";

                String section = "frequency_is_busy_";

                String localized_direction = "ltr";

                value = VarAC.get_localization_text(lang_file, section + "form_title");
                if (value != "") { this.Text = value; }

                value = VarAC.get_localization_text(lang_file, section + "direction");
                if (value != "") { localized_direction = value; }

                // Only the info label switches to right-to-left; the buttons keep their layout.
                if (localized_direction == "rtl")
                {
                    label_frequency_is_busy_info.RightToLeft = RightToLeft.Yes;
                }

                value = VarAC.get_localization_text(lang_file, section + "label_frequency_is_busy_info");
                if (value != "") { label_frequency_is_busy_info.Text = value; }

                value = VarAC.get_localization_text(lang_file, section + "button_continue");
                if (value != "") { button_continue.Text = value; }

                value = VarAC.get_localization_text(lang_file, section + "button_cancel");
                if (value != "") { button_cancel.Text = value; }
            }
        }

        private void Form18_Load(object sender, EventArgs e) {
            if (VarAC.software_id == 2) {
                this.Icon = Properties.Resources.app_icon_SafecomLink;
            }

            // Load runs after the constructor, so the position stored there is in place by now.
            this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);

            DialogResult = System.Windows.Forms.DialogResult.None;
        }

        private void button_close_Click(object sender, EventArgs e) {
            VarAC.cq_while_freq_is_busy = false;
            make_form_on_top.Abort();
            this.Close();
        }

        private void button_continue_Click(object sender, EventArgs e) {
            VarAC.cq_while_freq_is_busy = true;
            this.Close();
        }

        private delegate void form_focus_callback();
        private void form_focus() {
            // Can be called from a non-UI thread: it re-invokes itself on the form's thread
            // through Invoke, which blocks until Activate has run there.
            if (this.InvokeRequired) {
                form_focus_callback d = new form_focus_callback(form_focus);
                this.Invoke(d, new object[] { });
            }
            else {
                Activate();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form18));
            this.button_continue = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.label_frequency_is_busy_info = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.button_continue.Location = new System.Drawing.Point(16, 80);
            this.button_continue.Name = "button_continue";
            this.button_continue.Size = new System.Drawing.Size(116, 27);
            this.button_continue.TabIndex = 0;
            this.button_continue.Text = "CONTINUE";
            this.button_continue.UseVisualStyleBackColor = true;
            this.button_continue.Click += new System.EventHandler(this.button_continue_Click);

            this.button_cancel.Location = new System.Drawing.Point(138, 80);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(115, 27);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "CANCEL";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_close_Click);

            this.label_frequency_is_busy_info.Location = new System.Drawing.Point(14, 12);
            this.label_frequency_is_busy_info.Name = "label_frequency_is_busy_info";
            this.label_frequency_is_busy_info.Size = new System.Drawing.Size(250, 52);
            this.label_frequency_is_busy_info.TabIndex = 2;
            this.label_frequency_is_busy_info.Text = "The frequency appears to be busy.\r\nPlease wait until the frequency is cleared.\r\n\r\nDo you still wish to continue and call CQ now ?";

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(276, 123);
            this.Controls.Add(this.label_frequency_is_busy_info);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_continue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form18";
            this.Text = "Frequenct is busy!";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form18_Load);
            this.ResumeLayout(false);
        }
    }
}
