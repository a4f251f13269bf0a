/*
 * Shows a window that charts two SNR time series: the local station's and the connected partner's.
 * It also lets the user copy the chart image or the raw readings to the clipboard. The constructor
 * stores the window position and the override values, and Load then applies localized text and the
 * shared VarAC colors. In REALTIME mode Load starts a background thread that polls VarAC.my_sn_arr
 * and his_sn_arr once a second and redraws when they grow or the frequency changes; in HISTORICAL
 * mode it draws once from the history arrays, labelled with the override frequency, callsign and
 * time. Updates from the thread reach the controls through refresh_sn_series and
 * hide_no_data_to_show_message, which hop onto the UI thread with Invoke. The start position and
 * the thread field are static, so they are shared by every instance of the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VarAC
{
    public class Form21 : Form
    {
        /// <summary>
        /// Static, so the constructor's values stay here after the form closes, and the next form
        /// reads whatever the last constructor stored.
        /// </summary>
        public static int start_screen_position_x = 50;
        public static int start_screen_position_y = 50;

        /// <summary>
        /// Frequency used in the chart title; the REALTIME loop compares it with the VarAC
        /// frequency values to tell when a redraw is needed.
        /// </summary>
        public long freq_to_show_on_chart;
        /// <summary>
        /// The three override values are read only in HISTORICAL mode, for the title, the partner
        /// series name and the copied data text.
        /// </summary>
        public long freq_override_to_show_on_chart;
        public string with_callsign_override_to_show_on_chart;
        public string qso_time_override_to_show_on_chart;
        /// <summary>
        /// Static and shared across instances; the polling loop checks the stop signal at the top
        /// of each pass and breaks out when it is true.
        /// </summary>
        public static Thread refresh_chart_thread;
        public static bool refresh_chart_thread_stop_signal;

        private IContainer components = null;
        private Chart chart1;
        private BackgroundWorker backgroundWorker1;
        private Label label_about_this_graph;
        private Label label_no_data_to_show;
        private Button button_copy_graph_to_clipboard;
        private Button button_copy_data_to_clipboard;

        /// <summary>
        /// Selects the Load branch and the data-copy branch; a value other than "REALTIME" or
        /// "HISTORICAL" matches neither, so the chart stays hidden behind the no-data label.
        /// </summary>
        public string graph_type = "REALTIME";
        /// <summary>
        /// The arguments are stored before InitializeComponent, and Load reads them later, once the
        /// form is shown.
        /// </summary>
        public Form21(int screen_position_x, int screen_position_y, string type, long freq_overide, string with_callsign_override, string qso_time_override)
        {
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            graph_type = type;
            freq_override_to_show_on_chart = freq_overide;
            with_callsign_override_to_show_on_chart = with_callsign_override;
            qso_time_override_to_show_on_chart = qso_time_override;
            InitializeComponent();
        }

        private void Form21_Load(object sender, EventArgs e)
        {
            // Only software_id 2 swaps the icon; every other id keeps the icon set by
            // InitializeComponent from the form's resources.
            if (VarAC.software_id == 2) { this.Icon = global::VarAC.Properties.Resources.app_icon_SylaRio; }
            this.Location = new Point(start_screen_position_x, start_screen_position_y);
            this.TopMost = true;

            // Localization START
            if (VarAC.ui_language_from_file == true)
            {
                IniFile ini_lang = new IniFile(VarAC.ui_language_file_path);
                string txt = "";
                string section = "snr_chart_";

                txt = VarAC.get_localization_text(ini_lang, section + "form_title");
                // Each localized string replaces the default only when non-empty; the title also
                // gets the mode appended, e.g. "X" becomes "X (REALTIME)".
                if (txt != "") { this.Text = txt + " (" + graph_type + ")"; }
                txt = VarAC.get_localization_text(ini_lang, section + "label_no_data_to_show");
                if (txt != "") { label_no_data_to_show.Text = txt; }
                txt = VarAC.get_localization_text(ini_lang, section + "button_copy_data_to_clipboard");
                if (txt != "") { button_copy_data_to_clipboard.Text = txt; }
                txt = VarAC.get_localization_text(ini_lang, section + "button_copy_graph_to_clipboard");
                if (txt != "") { button_copy_graph_to_clipboard.Text = txt; }
                txt = VarAC.get_localization_text(ini_lang, section + "label_about_this_graph");
                if (txt != "") { label_about_this_graph.Text = txt; }

                this.DialogResult = DialogResult.None; // To continue "program flow" regardless of this form being loaded
            }
            // Localization END

            this.BackColor = VarAC.color_background;
            label_no_data_to_show.ForeColor = VarAC.color_foreground;
            label_no_data_to_show.BackColor = VarAC.color_background;
            label_about_this_graph.BackColor = VarAC.color_background;
            button_copy_graph_to_clipboard.ForeColor = VarAC.color_button_enabled_foreground;
            button_copy_graph_to_clipboard.BackColor = VarAC.color_button_set1_background;
            button_copy_graph_to_clipboard.FlatStyle = VarAC.button_style;
            button_copy_data_to_clipboard.ForeColor = VarAC.color_button_enabled_foreground;
            button_copy_data_to_clipboard.BackColor = VarAC.color_button_set1_background;
            button_copy_data_to_clipboard.FlatStyle = VarAC.button_style;

            chart1.ForeColor = VarAC.color_foreground;
            chart1.BackColor = VarAC.color_background;
            chart1.Legends[0].ForeColor = VarAC.color_foreground;
            chart1.Legends[0].BackColor = VarAC.color_background;
            this.chart1.ChartAreas[0].BackColor = VarAC.color_background;
            this.chart1.ChartAreas[0].AxisX.LineColor = VarAC.color_foreground;
            this.chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = VarAC.color_foreground;
            this.chart1.ChartAreas[0].AxisX.TitleForeColor = VarAC.color_foreground;
            this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Gray;
            this.chart1.ChartAreas[0].AxisY.LineColor = VarAC.color_foreground;
            this.chart1.ChartAreas[0].AxisY.TitleForeColor = VarAC.color_foreground;
            this.chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = VarAC.color_foreground;
            this.chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;

            // When this flag is false, neither mode runs and the form only shows the unavailable
            // message.
            if (VarAC.feature_link_performance_analyzer == true)
            {
                // X values are stored as OLE Automation dates (days as a double), so the axis
                // format renders them as clock times.
                this.chart1.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";
                this.chart1.ChartAreas[0].AxisY.Title = "SNR";
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                this.chart1.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
                this.chart1.Legends[0].Docking = Docking.Bottom;

                switch (graph_type)
                {
                    case "REALTIME":
                        // The thread keeps the array sizes from its last redraw in locals, so it
                        // rebuilds the series only when something actually changed.
                        refresh_chart_thread = new Thread(() =>
                        {
                            int old_my_sn_arr_size = 0;
                            int old_his_sn_arr_size = 0;
                            while (true)
                            {
                                if (refresh_chart_thread_stop_signal == true) { break; }
                                int cur_my_sn_arr_size = VarAC.my_sn_arr.Count();
                                int cur_his_sn_arr_size = VarAC.his_sn_arr.Count();
                                // Runs on every pass that has data, not only the first; hiding an
                                // already hidden label and showing a visible chart again changes
                                // nothing.
                                if (cur_my_sn_arr_size > 0 || cur_his_sn_arr_size > 0)
                                {
                                    hide_no_data_to_show_message();
                                }
                                // Redraw when either array grew, or the shown frequency differs
                                // from the relevant one: current_freq while
                                // freq_upon_disconnection is 0, otherwise the disconnection
                                // frequency. The sizes are compared only for growth, so if old is
                                // 3 and an array shrinks to 2, no redraw happens until it passes
                                // 3.
                                if (cur_my_sn_arr_size > old_my_sn_arr_size || cur_his_sn_arr_size > old_his_sn_arr_size ||
                                   (freq_to_show_on_chart != VarAC.current_freq && VarAC.freq_upon_disconnection == 0) ||
                                   (freq_to_show_on_chart != VarAC.freq_upon_disconnection && VarAC.freq_upon_disconnection != 0)) // Changed frequency or at least one of the arrays changed
                                {
                                    // Choosing the frequency here makes the next pass's comparison
                                    // equal, so a frequency change triggers one redraw, not one
                                    // per second.
                                    if (VarAC.freq_upon_disconnection == 0) { freq_to_show_on_chart = VarAC.current_freq; }
                                    else { freq_to_show_on_chart = VarAC.freq_upon_disconnection; }

                                    // Fresh Series objects are built on each redraw, because
                                    // refresh_sn_series clears the chart and adds whatever it is
                                    // given.
                                    Series series_my_sn = new Series("");
                                    series_my_sn.Name = "Mine (" + VarAC.myfullcallsign + ")";
                                    series_my_sn.ChartType = SeriesChartType.Line;
                                    series_my_sn.Color = System.Drawing.Color.DodgerBlue;
                                    series_my_sn.BorderWidth = 2;
                                    series_my_sn.XValueType = ChartValueType.Time;
                                    series_my_sn.MarkerStyle = MarkerStyle.Circle;
                                    Series series_his_sn = new Series("");
                                    series_his_sn.Name = VarAC.connected_to_fullcallsign;
                                    series_his_sn.ChartType = SeriesChartType.Line;
                                    series_his_sn.Color = System.Drawing.Color.DarkOrange;
                                    series_his_sn.BorderWidth = 2;
                                    series_his_sn.XValueType = ChartValueType.Time;
                                    series_his_sn.MarkerStyle = MarkerStyle.Diamond;

                                    foreach (var entry in VarAC.my_sn_arr)
                                    {
                                        // Item1 is converted with ToOADate to match the Time X
                                        // axis; Item2 is plotted as the SNR value.
                                        series_my_sn.Points.AddXY(entry.Item1.ToOADate(), entry.Item2);
                                    }
                                    foreach (var entry in VarAC.his_sn_arr)
                                    {
                                        series_his_sn.Points.AddXY(entry.Item1.ToOADate(), entry.Item2);
                                    }

                                    // The title reads "QSO" for software_id 1 and "Link" for 2;
                                    // for any other id nothing is drawn, but the sizes below are
                                    // still recorded, so those readings will not trigger a redraw
                                    // again.
                                    if (VarAC.software_id == 1)
                                    {
                                        refresh_sn_series(series_my_sn, series_his_sn, VarAC.software_name + " QSO on " + VarAC.convert_freq_long_to_string(freq_to_show_on_chart) + " at " + VarAC.qso_starttime.ToString("yyyy-MM-dd HH:mm:ss"));
                                    }
                                    else
                                    {
                                        if (VarAC.software_id == 2)
                                        {
                                            refresh_sn_series(series_my_sn, series_his_sn, VarAC.software_name + " Link on " + VarAC.convert_freq_long_to_string(freq_to_show_on_chart) + " at " + VarAC.qso_starttime.ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                    }

                                    // Recorded only after a redraw, so the growth test always
                                    // compares against what the chart last showed.
                                    old_my_sn_arr_size = cur_my_sn_arr_size;
                                    old_his_sn_arr_size = cur_his_sn_arr_size;
                                } // If at least one of the arrays changed
                                // Polling interval of one second; the stop signal is therefore
                                // seen within about a second of being set.
                                Thread.Sleep(1000);
                            } // while
                        });
                        // The thread is set to single-threaded apartment before Start, since the
                        // apartment state cannot be set once the thread is running.
                        refresh_chart_thread.SetApartmentState(ApartmentState.STA);
                        refresh_chart_thread.Start();
                        break;

                    case "HISTORICAL":
                        // HISTORICAL draws once, synchronously inside Load, with no polling
                        // thread.
                        int cur_my_sn_arr_size = VarAC.history_my_sn_arr.Count();
                        int cur_his_sn_arr_size = VarAC.history_his_sn_arr.Count();

                        if (cur_my_sn_arr_size > 0 || cur_his_sn_arr_size > 0)
                        {
                            hide_no_data_to_show_message();
                        }

                        // The override frequency is used as given, with no check against current
                        // or disconnection frequencies.
                        freq_to_show_on_chart = freq_override_to_show_on_chart;

                        Series series_my_sn = new Series("");
                        series_my_sn.Name = "Mine (" + VarAC.myfullcallsign + ")";
                        series_my_sn.ChartType = SeriesChartType.Line;
                        series_my_sn.Color = System.Drawing.Color.DodgerBlue;
                        series_my_sn.BorderWidth = 2;
                        series_my_sn.XValueType = ChartValueType.Time;
                        series_my_sn.MarkerStyle = MarkerStyle.Circle;
                        Series series_his_sn = new Series("");
                        // The partner series is named from the override callsign, not from
                        // VarAC.connected_to_fullcallsign.
                        series_his_sn.Name = with_callsign_override_to_show_on_chart;
                        series_his_sn.ChartType = SeriesChartType.Line;
                        series_his_sn.Color = System.Drawing.Color.DarkOrange;
                        series_his_sn.BorderWidth = 2;
                        series_his_sn.XValueType = ChartValueType.Time;
                        series_his_sn.MarkerStyle = MarkerStyle.Diamond;

                        foreach (var entry in VarAC.history_my_sn_arr)
                        {
                            series_my_sn.Points.AddXY(entry.Item1.ToOADate(), entry.Item2);
                        }
                        foreach (var entry in VarAC.history_his_sn_arr)
                        {
                            series_his_sn.Points.AddXY(entry.Item1.ToOADate(), entry.Item2);
                        }

                        // Called on the UI thread during Load, so refresh_sn_series takes its
                        // direct branch; the title always says "Link" here, whatever the
                        // software_id.
                        refresh_sn_series(series_my_sn, series_his_sn, VarAC.software_name + " Link on " + VarAC.convert_freq_long_to_string(freq_to_show_on_chart) + " at " + qso_time_override_to_show_on_chart);

                        break;
                } // switch (graph_type)
            } // If Link Performance Analyzer (aka Chart) is available
            else
            {
                // hide_no_data_to_show_message is never reached on this path, so the chart stays
                // hidden and the label shows this text; both copy buttons are removed from the
                // form.
                label_no_data_to_show.Text = "THIS FEATURE IS UNAVAILABLE\r\n\r\nUpgrade to unlock this feature";
                this.Controls.Remove(button_copy_data_to_clipboard);
                this.Controls.Remove(button_copy_graph_to_clipboard);
            }

            ui_uplift.apply(this, null);
        } // Form21_Load

        /// <summary>
        /// Runs before the form closes, so the background thread is stopped while the form's
        /// controls still exist.
        /// </summary>
        private void Form21_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (refresh_chart_thread != null)
            {
                // Abort stops the polling loop; the static field still holds the ended thread
                // until another REALTIME form replaces it.
                refresh_chart_thread.Abort();
            }
            // Clears the shared flag that records whether this chart window is open.
            VarAC.snr_chart_is_open = false;
        }

        private void label_about_this_graph_Click(object sender, EventArgs e)
        {
            string caption = "About this graph";
            // The default English text is replaced piece by piece by the localized caption,
            // message and direction whenever each is non-empty.
            string message = "Here you can track the SNR reports during the link.\n\n" +
            "There are more reports of your partner as " + VarAC.software_name + " tracks\nthe SNR every time a message is received while your SNR\n" +
            "is reported by your chat partner only occasionally.\n\n" +
            "Use the SNR button on the main screen if you wish to get\na an updated SNR report.";

            string direction = "ltr"; // Text alighment and reading direction.
            if (VarAC.ui_language_from_file == true)
            {
                IniFile ini_lang = new IniFile(VarAC.ui_language_file_path);
                string txt = "";
                string section = "snr_chart_";
                txt = VarAC.get_localization_text(ini_lang, section + "label_about_this_graph");
                if (txt != "") { caption = txt; }
                txt = VarAC.get_localization_text(ini_lang, section + "label_about_this_graph_info");
                if (txt != "") { message = txt; }
                txt = VarAC.get_localization_text(ini_lang, section + "direction");
                if (txt != "") { direction = txt; }
            }

            // Only the exact string "rtl" switches the message box to right-aligned, right-to-left
            // reading; any other value gives the plain box.
            if (direction == "rtl")
            {
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(message, caption);
            }
        }

        /// <summary>
        /// Can be called from any thread; off the UI thread it re-invokes itself through
        /// chart1.Invoke, which blocks until the UI thread has run the direct branch.
        /// </summary>
        public void refresh_sn_series(Series sn_my_series, Series sn_his_series, string title)
        {
            if (this.chart1.InvokeRequired)
            {
                var d = new refresh_sn_series_callback(refresh_sn_series);
                chart1.Invoke(d, new object[] { sn_my_series, sn_his_series, title });
            }
            else
            {
                // Clearing first makes each call a full replacement, so the chart holds exactly
                // these two series and one title.
                chart1.Series.Clear();
                chart1.Series.Add(sn_my_series);
                chart1.Series.Add(sn_his_series);
                chart1.Titles.Clear();
                Title chart_title = chart1.Titles.Add(title);
                chart_title.ForeColor = VarAC.color_foreground;
                chart_title.BackColor = VarAC.color_background;
            }
        }
        public void hide_no_data_to_show_message()
        {
            if (label_no_data_to_show.InvokeRequired)
            {
                var d = new hide_no_data_to_show_message_callback(hide_no_data_to_show_message);
                // Marshals through chart1 although it tested the label; both controls belong to
                // this form and share its UI thread.
                chart1.Invoke(d, new object[] { });
            }
            else
            {
                label_no_data_to_show.Hide();
                // The chart starts with Visible false from InitializeComponent, so this is the
                // point where it first appears.
                chart1.Visible = true;
            }
        }

        /// <summary>
        /// The bitmap matches the chart's current on-screen size, so a resized window yields a
        /// matching image.
        /// </summary>
        private void button_copy_to_clipboard_Click(object sender, EventArgs e)
        {
            Image chart_image = new Bitmap(chart1.Width, chart1.Height);
            chart1.DrawToBitmap((Bitmap)chart_image, new Rectangle(0, 0, chart1.Width, chart1.Height));
            Clipboard.SetImage(chart_image);
        }

        /// <summary>
        /// Builds a text report: a header with both callsigns, the frequency and the time, then one
        /// "timestamp,SNR" line per reading for each side. A reading with SNR -3 becomes its
        /// DateTime.ToString() text, a comma, then -3; that timestamp text follows the current
        /// culture.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string settings_to_clipboard = "";
            long use_freq = 0;
            switch (graph_type)
            {
                case "REALTIME":
                    // Uses the same frequency rule as the polling loop, so the copied frequency
                    // matches the chart title.
                    if (VarAC.freq_upon_disconnection == 0)
                    {
                        use_freq = VarAC.current_freq;
                    }
                    else
                    {
                        use_freq = VarAC.freq_upon_disconnection;
                    }
                    settings_to_clipboard += "Link between: " + VarAC.myfullcallsign + " and " + VarAC.connected_to_fullcallsign + System.Environment.NewLine;
                    settings_to_clipboard += "Frequency: " + VarAC.convert_freq_long_to_string(use_freq) + System.Environment.NewLine;
                    settings_to_clipboard += "Time: " + VarAC.qso_starttime.ToString("yyyy-MM-dd HH:mm:ss") + System.Environment.NewLine + System.Environment.NewLine;
                    settings_to_clipboard += "My SNR report:" + System.Environment.NewLine;
                    foreach (var entry in VarAC.my_sn_arr)
                    {
                        settings_to_clipboard += entry.Item1.ToString() + "," + entry.Item2.ToString() + System.Environment.NewLine;
                    }
                    settings_to_clipboard += System.Environment.NewLine;
                    settings_to_clipboard += "Partner SNR report:" + System.Environment.NewLine;
                    foreach (var entry in VarAC.his_sn_arr)
                    {
                        settings_to_clipboard += entry.Item1.ToString() + "," + entry.Item2.ToString() + System.Environment.NewLine;
                    }
                    Clipboard.SetText(settings_to_clipboard);
                    break;

                case "HISTORICAL":
                    // HISTORICAL takes every header value from the overrides except the local
                    // callsign.
                    use_freq = freq_override_to_show_on_chart;
                    settings_to_clipboard = "";
                    settings_to_clipboard += "Link between: " + VarAC.myfullcallsign + " and " + with_callsign_override_to_show_on_chart + System.Environment.NewLine;
                    settings_to_clipboard += "Frequency: " + VarAC.convert_freq_long_to_string(use_freq) + System.Environment.NewLine;
                    settings_to_clipboard += "Time: " + qso_time_override_to_show_on_chart + System.Environment.NewLine + System.Environment.NewLine;
                    settings_to_clipboard += "My SNR report:" + System.Environment.NewLine;
                    foreach (var entry in VarAC.history_my_sn_arr)
                    {
                        settings_to_clipboard += entry.Item1.ToString() + "," + entry.Item2.ToString() + System.Environment.NewLine;
                    }
                    settings_to_clipboard += System.Environment.NewLine;
                    settings_to_clipboard += "Partner SNR report:" + System.Environment.NewLine;
                    foreach (var entry in VarAC.history_his_sn_arr)
                    {
                        settings_to_clipboard += entry.Item1.ToString() + "," + entry.Item2.ToString() + System.Environment.NewLine;
                    }
                    break;
            }
            // Final copy, shared by both cases; HISTORICAL relies on it, since its case does not
            // call SetText itself.
            Clipboard.SetText(settings_to_clipboard);
        }

        /// <summary>
        /// Sets a tooltip when the pointer is over a data point, showing that point's time and SNR.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            Chart chart = sender as Chart;

            HitTestResult result = chart.HitTest(e.X, e.Y);
            if (result.ChartElementType == ChartElementType.DataPoint)
            {
                // Reads the hovered point through the hit-test's series name and point index.
                DataPoint dataPoint = chart.Series[result.Series.Name].Points[result.PointIndex];

                // The tooltip is set on the whole series, so it always shows the values of the
                // point hovered most recently.
                chart.Series[result.Series.Name].ToolTip = string.Format("{0}, SNR: {1}", DateTime.FromOADate(dataPoint.XValue),
                                                                  dataPoint.YValues[0]);
            }
        }

        /// <summary>
        /// Disposes designer-created components when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the chart fills the window and starts hidden, the no-data label sits
        /// on top until data arrives, and the buttons and about-label are anchored bottom-right.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form21));
            this.chart1 = new Chart();
            this.backgroundWorker1 = new BackgroundWorker();
            this.label_about_this_graph = new Label();
            this.label_no_data_to_show = new Label();
            this.button_copy_graph_to_clipboard = new Button();
            this.button_copy_data_to_clipboard = new Button();
            ((ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(0, -2);
            this.chart1.Name = "chart1";
            this.chart1.Size = new Size(485, 294);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            this.chart1.Visible = false;
            this.chart1.MouseMove += new MouseEventHandler(this.chart1_MouseMove);
            // 
            // label_about_this_graph
            // 
            this.label_about_this_graph.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.label_about_this_graph.AutoSize = true;
            this.label_about_this_graph.BackColor = SystemColors.Control;
            this.label_about_this_graph.ForeColor = SystemColors.HotTrack;
            this.label_about_this_graph.Location = new Point(396, 276);
            this.label_about_this_graph.Name = "label_about_this_graph";
            this.label_about_this_graph.Size = new Size(84, 13);
            this.label_about_this_graph.TabIndex = 1;
            this.label_about_this_graph.Text = "About this graph";
            this.label_about_this_graph.Click += new EventHandler(this.label_about_this_graph_Click);
            // 
            // label_no_data_to_show
            // 
            this.label_no_data_to_show.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label_no_data_to_show.AutoSize = true;
            this.label_no_data_to_show.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_no_data_to_show.Location = new Point(130, 114);
            this.label_no_data_to_show.Name = "label_no_data_to_show";
            this.label_no_data_to_show.Padding = new Padding(10);
            this.label_no_data_to_show.Size = new Size(234, 59);
            this.label_no_data_to_show.TabIndex = 2;
            this.label_no_data_to_show.Text = "NO DATA TO SHOW\r\n\r\nWaiting for SNR data to be received";
            this.label_no_data_to_show.TextAlign = ContentAlignment.TopCenter;
            // 
            // button_copy_graph_to_clipboard
            // 
            this.button_copy_graph_to_clipboard.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_copy_graph_to_clipboard.BackColor = Color.PowderBlue;
            this.button_copy_graph_to_clipboard.Location = new Point(253, 297);
            this.button_copy_graph_to_clipboard.Margin = new Padding(2);
            this.button_copy_graph_to_clipboard.Name = "button_copy_graph_to_clipboard";
            this.button_copy_graph_to_clipboard.Size = new Size(182, 21);
            this.button_copy_graph_to_clipboard.TabIndex = 303;
            this.button_copy_graph_to_clipboard.Text = "COPY GRAPH TO CLIPBOARD";
            this.button_copy_graph_to_clipboard.UseVisualStyleBackColor = false;
            this.button_copy_graph_to_clipboard.Click += new EventHandler(this.button_copy_to_clipboard_Click);
            // 
            // button_copy_data_to_clipboard
            // 
            this.button_copy_data_to_clipboard.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_copy_data_to_clipboard.BackColor = Color.PowderBlue;
            this.button_copy_data_to_clipboard.Location = new Point(56, 297);
            this.button_copy_data_to_clipboard.Margin = new Padding(2);
            this.button_copy_data_to_clipboard.Name = "button_copy_data_to_clipboard";
            this.button_copy_data_to_clipboard.Size = new Size(182, 21);
            this.button_copy_data_to_clipboard.TabIndex = 304;
            this.button_copy_data_to_clipboard.Text = "COPY DATA TO CLIPBOARD";
            this.button_copy_data_to_clipboard.UseVisualStyleBackColor = false;
            this.button_copy_data_to_clipboard.Click += new EventHandler(this.button1_Click);
            // 
            // Form21
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(484, 323);
            this.Controls.Add(this.button_copy_data_to_clipboard);
            this.Controls.Add(this.button_copy_graph_to_clipboard);
            this.Controls.Add(this.label_no_data_to_show);
            this.Controls.Add(this.label_about_this_graph);
            this.Controls.Add(this.chart1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form21";
            this.Text = "SNR history chart";
            this.FormClosing += new FormClosingEventHandler(this.Form21_FormClosing);
            this.Load += new EventHandler(this.Form21_Load);
            ((ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Delegate types with the same signatures as the two methods, so they can re-enter
        /// themselves through Control.Invoke.
        /// </summary>
        private delegate void refresh_sn_series_callback(Series sn_my_series, Series sn_his_series, string title);
        private delegate void hide_no_data_to_show_message_callback();
    }
}
