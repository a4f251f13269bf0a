using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form57 : Form
    {
        //Software panel of the Pactor modem, drawn over the panel artwork.

        //features:
        // Sizable panel window (keeps its proportion and position). The LEDs, the channel status,
        // the monitor text, the connect data and the waterfall are drawn or scaled with the window.
        // The LED states are taken from the modem, the RCV/PTT blink rhythm is simulated
        // from the link direction.
        // One click on the waterfall switches between waterfall and spectrum view.

        public static int start_screen_position_x = 50; // used as start X position on user screen if set with commandline
        public static int start_screen_position_y = 50; // used as start Y position on user screen if set with commandline
        //position of each LED center on the panel artwork (fraction of panel width/height)
        static readonly float[] led_x = { 0.31762147f, 0.38361132f, 0.448876f, 0.51414067f, 0.57940537f, 0.6432197f, 0.70920956f, 0.90282816f };
        static readonly float[] led_y = { 0.7525f, 0.7525f, 0.7525f, 0.7525f, 0.7525f, 0.7525f, 0.7525f, 0.74f };

        //LED radius and waterfall area, fraction of the panel width/height
        const float led_radius = 0.009427121f;
        /// <summary>
        /// At the designer size this area is about 318 by 30 pixels, so the 256x60 bitmap is
        /// stretched wider and squeezed in height.
        /// </summary>
        const float wf_x = 0.2857143f, wf_y = 0.8225f, wf_w = 0.44960117f, wf_h = 0.1475f;
        const int wf_rows = 60;
        const int wf_gain = 2;

        // one click on the panel waterfall toggles the display between the waterfall and the spectrum trace
        bool wf_spectrum_mode = false;
        // the RCV/PTT blink cycle lasts a bit longer on a long path connection
        const int cycle_short_ms = 1250;
        const int cycle_long_path_ms = 1400;
        const int ptt_burst_ms = 350;
        const int WM_SIZING = 0x0214;
        const int WMSZ_TOP = 3, WMSZ_TOPLEFT = 4, WMSZ_TOPRIGHT = 5, WMSZ_BOTTOM = 6;
        System.Windows.Forms.Timer panel_refresh_timer;
        IniFile MyIni = new IniFile(VarAC.varac_ini_file);
        //window sizing
        System.Collections.Generic.Dictionary<Control, Rectangle> base_bounds = new System.Collections.Generic.Dictionary<Control, Rectangle>();
        System.Collections.Generic.Dictionary<Control, float> base_font_size = new System.Collections.Generic.Dictionary<Control, float>();
        Size base_client_size;
        string led_last_drawn = "";
        ToolTip led_tooltip = new ToolTip();
        string led_tooltip_last = "";
        //hide the caret (blinking text cursor) of the read only panel monitor text box,
        //it is the only control that can get the focus on this window
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool HideCaret(IntPtr hWnd);

        //scrolling waterfall: the bitmap grows one line downwards, the newest line on top
        Bitmap waterfall = new Bitmap(256, 60);
        int wf_sequence_drawn = -1;
        bool wf_paused_drawn = false;
        const string wf_paused_tooltip = "Waterfall paused\nThe modem does not provide waterfall data while transmitting or during an active link.\nIt resumes by itself when the link ends.";
        // one FFT window lasts about a quarter second, so this shows roughly the last 15 seconds
        static readonly System.Drawing.Color[] wf_palette =
        {
            System.Drawing.Color.FromArgb(0,0,0), System.Drawing.Color.FromArgb(0,0,40), System.Drawing.Color.FromArgb(0,0,80),
            System.Drawing.Color.FromArgb(0,0,130), System.Drawing.Color.FromArgb(0,30,180), System.Drawing.Color.FromArgb(0,80,220),
            System.Drawing.Color.FromArgb(0,140,255), System.Drawing.Color.FromArgb(0,200,255), System.Drawing.Color.FromArgb(0,255,230),
            System.Drawing.Color.FromArgb(60,255,150), System.Drawing.Color.FromArgb(150,255,60), System.Drawing.Color.FromArgb(230,255,0),
            System.Drawing.Color.FromArgb(255,210,0), System.Drawing.Color.FromArgb(255,140,0), System.Drawing.Color.FromArgb(255,60,0),
            System.Drawing.Color.FromArgb(255,255,255)
        };

        // LED meanings, shown as tooltips when hovering each LED
        static readonly string[] led_tooltip_text =
        {
            "P4 / P3 - Pactor level of the current link\nGreen: Pactor 4 (fastest mode)\nRed: Pactor 3\nOff: no link, or the link runs at Pactor 1 or 2",
            "P2 / P1 - Pactor level of the current link\nGreen: Pactor 2\nRed: Pactor 1 (slowest and most robust mode, also used for beacons and CQ)\nOff: no link, or the link runs at Pactor 3 or 4",
            "PX / RPR - reserved\nPX: reserved for future Pactor levels\nRPR: Robust Packet Radio\nThe modem does not report this LED, so it is always off here",
            "AUD / OVR - audio input (estimated)\nGreen: a signal is reaching the modem\nRed: audio overload (never shown here, not reported by the modem)\nEstimated: lit whenever the modem is not in standby",
            "TFC / ERR - link health\nGreen: traffic flowing, or the channel is busy with another signal\nRed: the link has errors, packets are being repeated\nOff: standby",
            "RCV / PTT - receive and transmit (estimated)\nGreen: the modem is receiving\nRed: the transmitter is keyed\nEstimated: the modem does not report this LED. The blink rhythm is simulated\nfrom the link direction, so it will not match the real panel exactly",
            "CON / SND - who is sending\nGreen: we are connected and the other station is sending\nRed: we are the sending side\nOff: no link",
            "POWER\nGreen: the modem is connected to the software\nOff: the modem is not connected"
        };

        /// <summary>
        /// The start position is kept in the statics and used in Load when no usable saved position
        /// exists.
        /// </summary>
        public Form57(int screen_position_x, int screen_position_y)
        {
            InitializeComponent();
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
        }
        private void Form57_Load(object sender, EventArgs e) //set self to started position on user screen and color
        {
            if (VarAC.software_id == 2) //SafecomLink
            {
                this.Icon = Properties.Resources.app_icon_SafecomLink;
            }
            //set panel position to last position on restart of varac, if that position is on screen
            int screen_position_x = start_screen_position_x;
            int screen_position_y = start_screen_position_y;
            try
            {
                if (MyIni.KeyExists("PactorModemPanelPositionX", "PACTOR_CONFIGS")) //check if entry is in ini file to determine if it is first start of VarAC
                {
                    int screen_position_x_temp = Convert.ToInt32(MyIni.Read("PactorModemPanelPositionX", "PACTOR_CONFIGS"));
                    int screen_position_y_temp = Convert.ToInt32(MyIni.Read("PactorModemPanelPositionY", "PACTOR_CONFIGS"));
                    // A saved position from a screen layout that no longer exists is ignored, and
                    // the command line or default position is used.
                    if (VarAC.position_is_on_screen(screen_position_x_temp, screen_position_y_temp))
                    {
                        screen_position_x = screen_position_x_temp;
                        screen_position_y = screen_position_y_temp;
                    }
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log("ERROR processing PactorModemPanelPosition parameters in " + VarAC.varac_ini_file + " file. Using default: " + ex.Message);
            }
            this.Location = new System.Drawing.Point(screen_position_x, screen_position_y);
            //write the position to the ini on every move, but not while minimized
            this.LocationChanged += new System.EventHandler((s, a) =>
            {
                // A minimized window reports a position far off screen, which must not become the
                // saved start position.
                if (this.WindowState == FormWindowState.Minimized)
                    return;
                MyIni.Write("PactorModemPanelPositionX", this.Location.X.ToString(), "PACTOR_CONFIGS");
                MyIni.Write("PactorModemPanelPositionY", this.Location.Y.ToString(), "PACTOR_CONFIGS");
            });
            this.TopMost = true;
            //status texts are drawn inside the panel background image so the whole panel scales on resize
            label_pactor_panel_connect_data.Parent = picturebox_pactor_modem_panel;
            label_pactor_panel_monitor_channel_status.Parent = picturebox_pactor_modem_panel;
            label_pactor_panel_monitor_connected.Parent = picturebox_pactor_modem_panel;
            richtextbox_pactor_panel_monitor_data.BringToFront();
            richtextbox_pactor_panel_monitor_data.BackColor = System.Drawing.Color.FromArgb(26, 16, 7);
            //measure the line distance of the monitor font with two test lines
            richtextbox_pactor_panel_monitor_data.Text = "X\nX";
            // Character index 2 is the first character of the second line, so the difference in Y
            // is one line distance.
            int text_start = richtextbox_pactor_panel_monitor_data.GetPositionFromCharIndex(0).Y;
            int line_distance = richtextbox_pactor_panel_monitor_data.GetPositionFromCharIndex(2).Y - text_start;
            //height of 2 lines plus the top margin above and below
            richtextbox_pactor_panel_monitor_data.Height = line_distance * 2 + text_start * 2;
            richtextbox_pactor_panel_monitor_data.Text = "";
            richtextbox_pactor_panel_monitor_data.GotFocus += (s, ev) => { try { HideCaret(richtextbox_pactor_panel_monitor_data.Handle); } catch (Exception) { } }; // no user32 (Mono)
            richtextbox_pactor_panel_monitor_data.MouseDown += (s, ev) => { try { HideCaret(richtextbox_pactor_panel_monitor_data.Handle); } catch (Exception) { } };
            // sizable panel: remember the designer layout, Form57_Resize scales the controls from it
            base_client_size = this.ClientSize;
            Control[] scaled_controls = { label_pactor_panel_connect_data, label_pactor_panel_monitor_channel_status, label_pactor_panel_monitor_connected, richtextbox_pactor_panel_monitor_data };
            foreach (Control c in scaled_controls)
            {
                base_bounds[c] = c.Bounds;
                base_font_size[c] = c.Font.Size;
            }
            // restore the last panel width; the height follows the panel proportion
            // because it holds the background image
            try
            {
                if (MyIni.KeyExists("PactorModemPanelWidth", "PACTOR_CONFIGS"))
                {
                    int width_temp = Convert.ToInt32(MyIni.Read("PactorModemPanelWidth", "PACTOR_CONFIGS"));
                    // Only the width is stored. Example: a saved width of 1062 gives 1062*202/708
                    // = 303 with the designer size. A non-numeric value throws and keeps the
                    // designer size.
                    int height_temp = width_temp * base_client_size.Height / base_client_size.Width;
                    this.ClientSize = new System.Drawing.Size(width_temp, height_temp);
                }
            }
            catch (Exception ex)
            {
                VarAC.write_log("ERROR processing PactorModemPanelWidth parameter in " + VarAC.varac_ini_file + " file. Using default: " + ex.Message);
            }
            //object oriented ui language localization for this form
            if (VarAC.ui_language_from_file)
            {
                IniFile ui_language_file_path = new IniFile(VarAC.ui_language_file_path);
                string temp_text = "";
                string obj_name = "pactor_modem_panel_";
                string text_direction = "ltr";
                temp_text = VarAC.get_localization_text(ui_language_file_path, obj_name + "form_title");
                if (temp_text != "")
                {
                    this.Text = temp_text;
                }
                temp_text = VarAC.get_localization_text(ui_language_file_path, obj_name + "direction");
                if (temp_text != "")
                {
                    text_direction = temp_text;
                }
            }
            panel_refresh_timer = new System.Windows.Forms.Timer();
            // This 250 ms poll also sets the time resolution of the RCV/PTT blink.
            panel_refresh_timer.Interval = 250;
            panel_refresh_timer.Tick += new EventHandler(panel_refresh_timer_Tick);
            panel_refresh_timer.Start();
        }
        private void Form57_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag tells the rest of the program that the panel is closed.
            VarAC.pactor_modem_panel_form_is_open = false;
            if (panel_refresh_timer != null)
            {
                // Stopping the timer keeps ticks from touching the controls of a closing form.
                panel_refresh_timer.Stop();
            }
        }
        private void panel_refresh_timer_Tick(object sender, EventArgs e) //polling the panel data
        {
            //controller data
            if (label_pactor_panel_connect_data.Text != VarAC.pactor_modem_panel_connect_data)
            {
                label_pactor_panel_connect_data.Text = VarAC.pactor_modem_panel_connect_data;
            }
            //monitor channel status and connected status, only shown with VARA registered
            string monitor_channel_status = VarAC.vara_registered ? VarAC.pactor_modem_panel_monitor_channel_status : "";
            string monitor_connected = VarAC.vara_registered ? VarAC.pactor_modem_panel_monitor_connected : "";
            if (label_pactor_panel_monitor_channel_status.Text != monitor_channel_status)
            {
                label_pactor_panel_monitor_channel_status.Text = monitor_channel_status;
            }
            if (label_pactor_panel_monitor_connected.Text != monitor_connected)
            {
                label_pactor_panel_monitor_connected.Text = monitor_connected;
            }
            //monitor data
            if (richtextbox_pactor_panel_monitor_data.Text != VarAC.pactor_modem_panel_monitor_data)
            {
                richtextbox_pactor_panel_monitor_data.Text = VarAC.pactor_modem_panel_monitor_data;
                // Moving the caret to the end scrolls the two line box to the newest monitor text.
                richtextbox_pactor_panel_monitor_data.SelectionStart = richtextbox_pactor_panel_monitor_data.TextLength;
                richtextbox_pactor_panel_monitor_data.ScrollToCaret();
            }
            //panel LEDs (the panel is drawn over the artwork in the paint events)
            string led_signature = string.Join(",", VarAC.pactor_panel_leds) + VarAC.vara_registered;
            // The blink is derived from the clock, so the signature does not change while RCV/PTT
            // is lit. The LED row must then be repainted on every tick, and with a 250 ms tick the
            // 350 ms burst shows for one or two ticks.
            bool ptt_blinking = VarAC.pactor_panel_leds[5] != 0; //RCV/PTT blinks as long as it is lit
            if (led_signature != led_last_drawn || ptt_blinking)
            {
                led_last_drawn = led_signature;
                //redraw only the LED row, its position depends on the window size
                int w0 = picturebox_pactor_modem_panel.Width;
                int h0 = picturebox_pactor_modem_panel.Height;
                // This rectangle must cover every LED including its radius. At the designer size
                // of 708x202, LEDs span about 0.31..0.91 of the width and 0.71..0.79 of the
                // height, inside 0.29..0.94 by 0.68..0.84. Moving LEDs in led_x/led_y means
                // checking this rectangle too.
                picturebox_pactor_modem_panel.Invalidate(new System.Drawing.Rectangle((int)(w0 * 0.29), (int)(h0 * 0.68), (int)(w0 * 0.65), (int)(h0 * 0.16)));
            }
            //waterfall spectrum sent by the modem, on every new spectrum
            //one bitmap line (60 pixels high) scrolls down
            if (VarAC.pactor_fft_sequence != wf_sequence_drawn)
            {
                // Only a changed sequence number adds a line. Several spectra arriving between two
                // ticks add only the latest one.
                wf_sequence_drawn = VarAC.pactor_fft_sequence;
                waterfall_add_line();
                int ww = picturebox_pactor_modem_panel.Width;
                int wh = picturebox_pactor_modem_panel.Height;
                // One pixel is added because the float area edges are truncated to whole pixels.
                picturebox_pactor_modem_panel.Invalidate(new System.Drawing.Rectangle((int)(ww * wf_x), (int)(wh * wf_y), (int)(ww * wf_w) + 1, (int)(wh * wf_h) + 1));
            }
            //pause overlay of the waterfall (transmit frames or an established link)
            if (VarAC.pactor_waterfall_paused != wf_paused_drawn)
            {
                wf_paused_drawn = VarAC.pactor_waterfall_paused;
                int ww = picturebox_pactor_modem_panel.Width;
                int wh = picturebox_pactor_modem_panel.Height;
                picturebox_pactor_modem_panel.Invalidate(new System.Drawing.Rectangle((int)(ww * wf_x), (int)(wh * wf_y), (int)(ww * wf_w) + 1, (int)(wh * wf_h) + 1));
            }
            // Replacing the text and scrolling move the caret, so it is hidden again on every
            // tick.
            try { HideCaret(richtextbox_pactor_panel_monitor_data.Handle); } catch (Exception) { } // no user32 (Mono)
        }

        // shift the waterfall one bitmap line down (newest line on row 0) and add the new row on top
        void waterfall_add_line()
        {
            // Rows 0..58 are copied one row down and row 59 falls off, so the bitmap always holds
            // the last 60 spectra. The copy is taken first because drawing a bitmap onto itself
            // would read rows already overwritten.
            using (Bitmap src = waterfall.Clone(new Rectangle(0, 0, 256, 59), waterfall.PixelFormat))
            using (Graphics g = Graphics.FromImage(waterfall))
            {
                g.DrawImageUnscaled(src, 0, 1);
            }
            //lowest level of this row is the noise floor (mean of all bins), so strong spots stand out
            int floor = waterfall_floor();
            for (int bin = 0; bin < 256; bin++)
            {
                waterfall.SetPixel(bin, 0, wf_palette[waterfall_level(bin, floor)]);
            }
        }
        // mean of all bins of the current spectrum, used as noise floor
        int waterfall_floor()
        {
            int floor = 0;
            for (int bin = 0; bin < 256; bin++)
            {
                // Only the low 4 bits of each bin count, so every bin is 0..15. The mean is
                // truncated by integer division. The spectrum must hold at least 256 bins.
                floor += VarAC.pactor_fft_bins[bin] & 15;
            }
            return floor / 256;
        }
        // spectrum level of one bin, 0 (floor) ... 15 (palette maximum), two steps per unit
        int waterfall_level(int bin, int floor)
        {
            // Example: floor 5 and bin value 9 give (9-5)*2 = 8. Bin value 13 gives 16, clamped to
            // 15 (the last palette entry). Values below the floor give 0 (black). The clamp keeps
            // the result a valid index into the 16 entry palette.
            int level = ((VarAC.pactor_fft_bins[bin] & 15) - floor) * 2;
            if (level < 0) level = 0;
            if (level > 15) level = 15;
            return level;
        }

        // resize keeps one proportion of the panel (the background image has a fixed ratio)
        protected override void WndProc(ref Message m)
        {
            // base_client_size is still zero until Load has run, so the ratio would divide by
            // zero.
            if (m.Msg == WM_SIZING && base_client_size.Width > 0)
            {
                // WM_SIZING passes the proposed window rectangle in screen coordinates. Changing
                // it in place is what makes Windows use the corrected size.
                RECT r = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));
                int frame_w = Width - ClientSize.Width;
                int frame_h = Height - ClientSize.Height;
                float ratio = (float)base_client_size.Height / base_client_size.Width;
                // The edge being dragged decides which side follows. Top and bottom edges change
                // the width from the new height. Left, right and corner drags change the height
                // from the new width.
                int edge = m.WParam.ToInt32();
                if (edge == WMSZ_TOP || edge == WMSZ_BOTTOM)
                {
                    int client_h = r.Bottom - r.Top - frame_h;
                    // Example with the designer ratio 202/708: a client height of 285 gives a
                    // client width of 285/0.2853 = 998 plus the frame.
                    r.Right = r.Left + (int)(client_h / ratio) + frame_w;
                }
                else
                {
                    int client_w = r.Right - r.Left - frame_w;
                    int client_h = (int)(client_w * ratio) + frame_h;
                    if (edge == WMSZ_TOPLEFT || edge == WMSZ_TOPRIGHT)
                        r.Top = r.Bottom - client_h;
                    else
                        r.Bottom = r.Top + client_h;
                }
                Marshal.StructureToPtr(r, m.LParam, true);
            }
            base.WndProc(ref m);
        }
        private void Form57_Resize(object sender, EventArgs e)
        {
            if (base_client_size.Width == 0) return; //first resize runs in the constructor
            if (this.WindowState == FormWindowState.Minimized) return;
            MyIni.Write("PactorModemPanelWidth", this.ClientSize.Width.ToString(), "PACTOR_CONFIGS");
            float scale = (float)this.ClientSize.Width / base_client_size.Width;
            foreach (Control c in base_bounds.Keys)
            {
                Rectangle r = base_bounds[c];
                // Bounds and font are always computed from the designer values, not the current
                // ones, so repeated resizing does not add rounding errors.
                c.Bounds = new Rectangle((int)(r.X * scale), (int)(r.Y * scale), (int)(r.Width * scale), (int)(r.Height * scale));
                Font f = c.Font;
                // The font size must stay positive for the Font constructor, hence the minimum of
                // 1. The old font is disposed only after the control holds the new one.
                c.Font = new Font(f.FontFamily, Math.Max(1f, base_font_size[c] * scale));
                f.Dispose();
            }
        }
        private void picturebox_pactor_modem_panel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int w = picturebox_pactor_modem_panel.Width;
            int h = picturebox_pactor_modem_panel.Height;
            float d = led_radius * w;
            // waterfall area (dark area in the artwork)
            if (VarAC.vara_registered)
            {
                RectangleF wf_rect = new RectangleF(wf_x * w, wf_y * h, wf_w * w, wf_h * h);
                if (wf_spectrum_mode)
                {
                    //spectrum: 256 bins across, level above the noise floor
                    int floor = waterfall_floor();
                    PointF[] points = new PointF[256];
                    for (int bin = 0; bin < 256; bin++)
                    {
                        // Dividing by 255 puts bin 0 on the left edge and bin 255 on the right
                        // edge.
                        float px = wf_rect.X + wf_rect.Width * bin / 255f;
                        //bottom line stays inside the area so the trace is always fully visible
                        float py = wf_rect.Bottom - 1 - (wf_rect.Height - 2) * waterfall_level(bin, floor) / 15f;
                        points[bin] = new PointF(px, py);
                    }
                    e.Graphics.SmoothingMode = SmoothingMode.None; //antialiased line bleeds onto the black area
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(wf_palette[6], 1.0f))
                    {
                        e.Graphics.DrawLines(pen, points);
                    }
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                }
                else
                {
                    //waterfall, newest line on top, stretched over the waterfall area
                    e.Graphics.DrawImage(waterfall, wf_rect);
                }
                // pause symbol while transmitting or connected: two bars over the waterfall
                if (VarAC.pactor_waterfall_paused)
                {
                    // The bars are 40 % of the area height and 30 % of that wide. The gap and the
                    // right and top margins equal one bar width. Example: height 30 gives bars 12
                    // high and 3.6 wide.
                    float bar_h = wf_rect.Height * 0.4f;
                    float bar_w = bar_h * 0.3f;
                    float right = wf_rect.Right - bar_w;
                    float top = wf_rect.Y + bar_w;
                    using (SolidBrush bar = new SolidBrush(Color.FromArgb(200, 255, 255, 255)))
                    {
                        e.Graphics.FillRectangle(bar, right - bar_w * 3, top, bar_w, bar_h);
                        e.Graphics.FillRectangle(bar, right - bar_w, top, bar_w, bar_h);
                    }
                }
            }
            //green and red LEDs
            for (int i = 0; i < 8; i++)
            {
                int state = VarAC.pactor_panel_leds[i];
                // Without registration all LEDs are drawn off, whatever the modem reports.
                if (!VarAC.vara_registered)
                {
                    state = 0;
                }
                if (state != 0)
                {
                    bool lit = true;
                    // RCV/PTT blinks while lit: short red burst in each cycle, the rest green
                    if (i == 5 && state != 3) //3 stays steadily lit
                    {
                        int cycle = (VarAC.pactor_long_path_connect == 1) ? cycle_long_path_ms : cycle_short_ms;
                        // Blink phase comes from the wall clock, not from a counter, so every
                        // repaint in the same millisecond of a cycle shows the same colour. With
                        // the 1250 ms cycle and state 2, the LED is red for 0..349 ms and green
                        // for 350..1249 ms. State 1 inverts this: green for the first 350 ms, then
                        // red.
                        int phase = (int)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond % cycle);
                        bool ptt_burst = (state == 1) ? (phase >= ptt_burst_ms) : (phase < ptt_burst_ms);
                        state = ptt_burst ? 1 : 2;
                        if (VarAC.disable_ptt)
                            state = 2; //PTT off: receive cycle only
                    }
                    Color lit_color = Color.Lime;
                    // States 1 and 3 are red. Any other non zero state is green.
                    if (state == 1 || state == 3)
                    {
                        lit_color = Color.Red;
                    }
                    float x = led_x[i] * w;
                    float y = led_y[i] * h;
                    using (SolidBrush brush = new SolidBrush(lit_color))
                    {
                        e.Graphics.FillEllipse(brush, x - d, y - d, 2 * d, 2 * d);
                    }
                }
            }
        }
        private void picturebox_pactor_modem_panel_MouseMove(object sender, MouseEventArgs e)
        {
            int w = picturebox_pactor_modem_panel.Width;
            int h = picturebox_pactor_modem_panel.Height;
            float r = led_radius * w * 1.5f; //a bit larger than the drawn LED, scales with the panel
            string text = "";
            for (int i = 0; i < 8; i++)
            {
                float dx = e.X - led_x[i] * w;
                float dy = e.Y - led_y[i] * h;
                // When hit areas overlap, the later LED wins. The waterfall pause text below
                // overrides any LED text.
                if (dx * dx + dy * dy <= r * r)
                    text = led_tooltip_text[i];
            }
            Rectangle wf_rect = new Rectangle((int)(w * wf_x), (int)(h * wf_y), (int)(w * wf_w), (int)(h * wf_h));
            if (VarAC.pactor_waterfall_paused && wf_rect.Contains(e.Location))
                text = wf_paused_tooltip;
            if (text != led_tooltip_last) //ToolTip resets itself when the same text is set again
            {
                led_tooltip_last = text;
                led_tooltip.SetToolTip(picturebox_pactor_modem_panel, text);
            }
        }
        private void picturebox_pactor_modem_panel_MouseClick(object sender, MouseEventArgs e)
        {
            int w = picturebox_pactor_modem_panel.Width;
            int h = picturebox_pactor_modem_panel.Height;
            //waterfall area, same scaling as in the paint event
            Rectangle wf_rect = new Rectangle((int)(w * wf_x), (int)(h * wf_y), (int)(w * wf_w), (int)(h * wf_h));
            // This toggles even without registration, when the area is not drawn; the chosen mode
            // then shows once it is drawn again.
            if (wf_rect.Contains(e.Location))
            {
                wf_spectrum_mode = !wf_spectrum_mode;
                picturebox_pactor_modem_panel.Invalidate(wf_rect);
            }
        }

        /// <summary>
        /// The field order must stay Left, Top, Right, Bottom to match the Win32 RECT that
        /// WM_SIZING points to.
        /// </summary>
        struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
}
