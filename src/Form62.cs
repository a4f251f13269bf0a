/*
 * Shows a dialog with a QR code for pairing a phone, and closes it when pairing is reported or
 * after two minutes. On load it applies any localized text from the language file, builds the QR
 * image from VarAC.api_pairing_text and starts a one-second timer. Each tick reads the shared
 * VarAC.api_paired_from. Once that is non-empty, the QR is removed, a green paired message shows
 * and a short close delay starts; otherwise the countdown drops by one. Closing stops the timer,
 * clears the shared pairing fields and disposes the QR image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QRCoder;
using VarAC.Properties;

namespace VarAC;

public class Form62 : Form
{
    private const int open_seconds = 120;

    private string lan_port = "";

    /// <summary>
    /// Counts down from open_seconds while no pairing is seen, and the form closes when it reaches
    /// zero.
    /// </summary>
    private int seconds_left = open_seconds;

    private Timer second_timer;

    /// <summary>
    /// Ticks left before closing after pairing. Zero means no pairing has been seen yet, which
    /// sends each tick down the countdown path.
    /// </summary>
    private int close_in;

    /// <summary>
    /// countdown_text replaces {{time}} in this template, and the load handler may swap in
    /// localized text, so any translation must keep that placeholder.
    /// </summary>
    private string text_closes_in = "Closes in {{time}}, or when the phone connects";

    private string text_paired = "Paired with {{address}}";

    private System.ComponentModel.IContainer components;

    private Label label_qr_explained;

    private PictureBox picture_qr;

    private Label label_qr_station;

    private Label label_qr_addresses;

    private Label label_qr_warning;

    private Label label_qr_countdown;

    private Button button_close;

    public Form62(string lan_port_running)
    {
        InitializeComponent();
        lan_port = lan_port_running;
    }

    private void Form62_Load(object sender, EventArgs e)
    {
        this.Icon = Resources.app_icon_SafecomLink;
        // Each localized key carries the api_qr_ prefix, and an empty result leaves the designer
        // default in place. Only "rtl" changes direction, and only for the two explanatory labels.
        if (VarAC.ui_language_from_file)
        {
            IniFile iniFile = new IniFile(VarAC.ui_language_file_path);
            string text = "";
            string direction = "ltr";
            string prefix = "api_qr_";
            text = VarAC.get_localization_text(iniFile, prefix + "form_title");
            if (text != "")
            {
                this.Text = text;
            }
            text = VarAC.get_localization_text(iniFile, prefix + "direction");
            if (text != "")
            {
                direction = text;
            }
            if (direction == "rtl")
            {
                this.label_qr_explained.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.label_qr_warning.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
            text = VarAC.get_localization_text(iniFile, prefix + "label_qr_explained");
            if (text != "")
            {
                this.label_qr_explained.Text = text;
            }
            text = VarAC.get_localization_text(iniFile, prefix + "label_qr_warning");
            if (text != "")
            {
                this.label_qr_warning.Text = text;
            }
            text = VarAC.get_localization_text(iniFile, prefix + "text_closes_in");
            if (text != "")
            {
                this.text_closes_in = text;
            }
            text = VarAC.get_localization_text(iniFile, prefix + "text_paired");
            if (text != "")
            {
                this.text_paired = text;
            }
            text = VarAC.get_localization_text(iniFile, prefix + "button_close");
            if (text != "")
            {
                this.button_close.Text = text;
            }
        }
        List<string> hosts = VarAC.api_pairing_hosts();
        this.show_qr(VarAC.api_pairing_text(hosts));
        this.label_qr_station.Text = VarAC.myfullcallsign + "  ·  " + Environment.MachineName;
        List<string> addresses = new List<string>();
        // Every host except the last is shown with the LAN port. If that yields nothing, as with
        // one host or none, the machine name is shown instead.
        for (int i = 0; i < hosts.Count - 1; i++)
        {
            addresses.Add(hosts[i] + ":" + this.lan_port);
        }
        if (addresses.Count == 0)
        {
            addresses.Add(Environment.MachineName + ":" + this.lan_port);
        }
        this.label_qr_addresses.Text = string.Join("  ·  ", addresses);
        this.label_qr_countdown.Text = this.countdown_text();
        this.second_timer = new Timer();
        this.second_timer.Interval = 1000;
        this.second_timer.Tick += this.second_timer_Tick;
        this.second_timer.Start();
        ui_uplift.skip(this.picture_qr);
        ui_uplift.apply(this);
    }

    private void show_qr(string text)
    {
        using QRCodeData qr_data = QRCodeGenerator.GenerateQrCode(text, QRCodeGenerator.ECCLevel.M);
        using PngByteQRCode png_qr = new PngByteQRCode(qr_data);
        int modules = qr_data.ModuleMatrix.Count;
        // Pixels per module are the box width divided by the module count, with a floor of 2. A
        // 264 px box with a 33-module matrix gives 8, so the image is 264 px wide.
        int size = this.picture_qr.ClientSize.Width / modules;
        if (size < 2)
        {
            size = 2;
        }
        byte[] graphic = png_qr.GetGraphic(size);
        using MemoryStream stream = new MemoryStream(graphic);
        using Image image = Image.FromStream(stream);
        // Image.FromStream needs its stream kept open. Copying into a separate Bitmap lets both
        // the stream and the decoded image be disposed.
        this.picture_qr.Image = new Bitmap(image);
    }

    private void second_timer_Tick(object sender, EventArgs e)
    {
        // After pairing, close_in counts the remaining ticks. Set to 2, it closes the form on the
        // second tick after that, and seconds_left is not touched.
        if (this.close_in > 0)
        {
            this.close_in--;
            if (this.close_in == 0)
            {
                this.Close();
            }
            return;
        }
        string text = VarAC.api_paired_from;
        if (text != "")
        {
            this.clear_qr();
            this.label_qr_countdown.Text = this.text_paired.Replace("{{address}}", text);
            this.label_qr_countdown.ForeColor = System.Drawing.Color.ForestGreen;
            this.close_in = 2;
            return;
        }
        // This is reached only while unpaired. Starting at 120, the label shows 2:00, and the form
        // closes after 120 ticks.
        this.seconds_left--;
        if (this.seconds_left <= 0)
        {
            this.Close();
        }
        else
        {
            this.label_qr_countdown.Text = this.countdown_text();
        }
    }

    private string countdown_text()
    {
        // Whole minutes and zero-padded seconds, so 65 becomes "1:05".
        string arg = this.seconds_left / 60 + ":" + (this.seconds_left % 60).ToString("00");
        return this.text_closes_in.Replace("{{time}}", arg);
    }

    private void clear_qr()
    {
        // The image is detached before disposal so the PictureBox never paints a disposed image. A
        // second call finds null and does nothing.
        if (this.picture_qr.Image != null)
        {
            Image image = this.picture_qr.Image;
            this.picture_qr.Image = null;
            image.Dispose();
        }
    }

    private void button_close_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void Form62_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (this.second_timer != null)
        {
            this.second_timer.Stop();
            this.second_timer.Dispose();
        }
        // Clearing the shared fields keeps a later dialog from seeing this session's pairing and
        // closing at once.
        VarAC.api_pairing_code = "";
        VarAC.api_paired_from = "";
        this.clear_qr();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.label_qr_explained = new System.Windows.Forms.Label();
        this.picture_qr = new System.Windows.Forms.PictureBox();
        this.label_qr_station = new System.Windows.Forms.Label();
        this.label_qr_addresses = new System.Windows.Forms.Label();
        this.label_qr_warning = new System.Windows.Forms.Label();
        this.label_qr_countdown = new System.Windows.Forms.Label();
        this.button_close = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)this.picture_qr).BeginInit();
        this.SuspendLayout();
        this.label_qr_explained.Location = new System.Drawing.Point(12, 10);
        this.label_qr_explained.Name = "label_qr_explained";
        this.label_qr_explained.Size = new System.Drawing.Size(296, 32);
        this.label_qr_explained.TabIndex = 0;
        this.label_qr_explained.Text = "In the SafecomLink app on your phone: Station connection > Scan the station's QR code.";
        this.label_qr_explained.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.picture_qr.BackColor = System.Drawing.Color.White;
        this.picture_qr.Location = new System.Drawing.Point(28, 46);
        this.picture_qr.Name = "picture_qr";
        this.picture_qr.Size = new System.Drawing.Size(264, 264);
        this.picture_qr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.picture_qr.TabIndex = 1;
        this.picture_qr.TabStop = false;
        this.label_qr_station.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold);
        this.label_qr_station.Location = new System.Drawing.Point(12, 318);
        this.label_qr_station.Name = "label_qr_station";
        this.label_qr_station.Size = new System.Drawing.Size(296, 18);
        this.label_qr_station.TabIndex = 2;
        this.label_qr_station.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.label_qr_addresses.Location = new System.Drawing.Point(12, 338);
        this.label_qr_addresses.Name = "label_qr_addresses";
        this.label_qr_addresses.Size = new System.Drawing.Size(296, 30);
        this.label_qr_addresses.TabIndex = 3;
        this.label_qr_addresses.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.label_qr_warning.ForeColor = System.Drawing.Color.FromArgb(192, 80, 0);
        this.label_qr_warning.Location = new System.Drawing.Point(12, 372);
        this.label_qr_warning.Name = "label_qr_warning";
        this.label_qr_warning.Size = new System.Drawing.Size(296, 30);
        this.label_qr_warning.TabIndex = 4;
        this.label_qr_warning.Text = "Anyone who scans this code can control this station. Don't share screenshots of it.";
        this.label_qr_warning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.label_qr_countdown.Location = new System.Drawing.Point(12, 406);
        this.label_qr_countdown.Name = "label_qr_countdown";
        this.label_qr_countdown.Size = new System.Drawing.Size(296, 18);
        this.label_qr_countdown.TabIndex = 5;
        this.label_qr_countdown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.button_close.Location = new System.Drawing.Point(115, 432);
        this.button_close.Name = "button_close";
        this.button_close.Size = new System.Drawing.Size(90, 27);
        this.button_close.TabIndex = 6;
        this.button_close.Text = "CLOSE";
        this.button_close.UseVisualStyleBackColor = true;
        this.button_close.Click += this.button_close_Click;
        base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        base.CancelButton = this.button_close;
        base.ClientSize = new System.Drawing.Size(320, 471);
        base.Controls.Add(this.label_qr_explained);
        base.Controls.Add(this.picture_qr);
        base.Controls.Add(this.label_qr_station);
        base.Controls.Add(this.label_qr_addresses);
        base.Controls.Add(this.label_qr_warning);
        base.Controls.Add(this.label_qr_countdown);
        base.Controls.Add(this.button_close);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "Form62";
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Pair a phone";
        base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Form62_FormClosed);
        base.Load += new System.EventHandler(Form62_Load);
        ((System.ComponentModel.ISupportInitialize)this.picture_qr).EndInit();
        this.ResumeLayout(false);
    }
}
