// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (the .NET Framework chart
// control), whose Mono build is an empty shell. It draws the line charts of the SNR chart (Form21)
// and the path analyzer (Form48): titles, a legend, axes with labels, tick marks and titles (date/time
// labels when a series holds date or time X values), grid, strip lines, one line with markers and
// point labels per series, tooltips on points, and a copy of itself into a bitmap.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A chart control: every series is drawn in the first chart area, the first legend names the
    /// series, the titles stand above. The scales are worked out on every drawing.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>Colours given in turn to series that have none of their own.</summary>
        static readonly Color[] palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105) };

        /// <summary>A point as last drawn on screen, for HitTest.</summary>
        class drawn_point
        {
            public Series series;
            public int index;
            public PointF at;
            public float radius;
        }

        /// <summary>An axis's scale as worked out for one drawing (date axes count in days).</summary>
        class axis_scale
        {
            public double min, max, interval;
            public bool is_date;
            public string format;
        }

        List<drawn_point> drawn_points = new List<drawn_point>();
        readonly ToolTip tool_tip_window = new ToolTip();
        readonly Font label_font = new Font(FontFamily.GenericSansSerif, 8f);
        string shown_tool_tip = "";
        bool initializing;
        Control handle_parent;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection();
            ChartAreas.changed = () => { foreach (ChartArea area in ChartAreas) area.chart = this; invalidate_chart(); };
            Series = new SeriesCollection();
            Series.changed = () => { foreach (Series series in Series) series.chart = this; drawn_points = new List<drawn_point>(); invalidate_chart(); };
            Legends = new LegendCollection();
            Legends.changed = invalidate_chart;
            Titles = new TitleCollection();
            Titles.changed = invalidate_chart;
        }

        /// <summary>
        /// Under Mono a hidden control gets no window handle, and Invoke from another thread then
        /// runs on that thread; so the chart makes its handle together with its parent's.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (handle_parent != null) handle_parent.HandleCreated -= parent_handle_created;
            handle_parent = Parent;
            if (handle_parent == null) return;
            handle_parent.HandleCreated += parent_handle_created;
            if (handle_parent.IsHandleCreated) parent_handle_created(handle_parent, EventArgs.Empty);
        }

        void parent_handle_created(object sender, EventArgs e)
        {
            if (!IsHandleCreated && !IsDisposed) CreateHandle();
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public LegendCollection Legends { get; }
        public TitleCollection Titles { get; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            invalidate_chart();
        }

        /// <summary>Asks for a redraw, from any thread.</summary>
        internal void invalidate_chart()
        {
            if (initializing || IsDisposed || !IsHandleCreated) return;
            try
            {
                if (InvokeRequired) BeginInvoke((Action)Invalidate);
                else Invalidate();
            }
            catch (Exception) { }
        }

        /// <summary>The data point drawn under x, y (within its marker or a few pixels of it), or nothing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only data points are found here, whereas the .NET chart's HitTest also reports axes,
            // titles, legend items and the plotting area under the mouse.
            HitTestResult result = new HitTestResult();
            float best = float.MaxValue;
            foreach (drawn_point p in drawn_points)
            {
                float dx = p.at.X - x, dy = p.at.Y - y;
                float d = dx * dx + dy * dy;
                if (d <= p.radius * p.radius && d < best)
                {
                    best = d;
                    result.ChartElementType = ChartElementType.DataPoint;
                    result.Series = p.series;
                    result.PointIndex = p.index;
                }
            }
            return result;
        }

        /// <summary>After the MouseMove handlers ran, shows the tooltip of the point under the mouse.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string text = "";
            HitTestResult hit = HitTest(e.X, e.Y);
            if (hit.ChartElementType == ChartElementType.DataPoint && hit.PointIndex < hit.Series.Points.Count)
            {
                text = hit.Series.Points[hit.PointIndex].ToolTip;
            }
            if (text != shown_tool_tip)
            {
                shown_tool_tip = text;
                if (text == "") tool_tip_window.Hide(this);
                else tool_tip_window.Show(text, this, e.X + 12, e.Y + 18);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            render(e.Graphics, ClientRectangle, true);
        }

        /// <summary>Draws the chart, at its present size, into bitmap at targetBounds.</summary>
        public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SetClip(targetBounds);
                g.TranslateTransform(targetBounds.X, targetBounds.Y);
                render(g, new Rectangle(0, 0, Width, Height), false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tool_tip_window.Dispose();
                label_font.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Draws background, titles, legend and the first chart area; record keeps the point positions for HitTest.</summary>
        void render(Graphics g, Rectangle bounds, bool record)
        {
            List<drawn_point> points = new List<drawn_point>();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            fill(g, BackColor, bounds);
            RectangleF rest = RectangleF.Inflate(bounds, -6, -4);

            // Each title is stacked along the top in collection order, whatever its docking,
            // whereas the .NET chart places a title by its Docking, which can put it at the bottom
            // or on a side.
            foreach (Title title in Titles)
            {
                if (string.IsNullOrEmpty(title.Text)) continue;
                SizeF size = g.MeasureString(title.Text, title.Font, Math.Max(1, (int)rest.Width));
                RectangleF r = new RectangleF(rest.Left, rest.Top, rest.Width, size.Height + 4);
                fill(g, title.BackColor, r);
                using (SolidBrush brush = new SolidBrush(title.ForeColor))
                using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(title.Text, title.Font, brush, r, centre);
                }
                rest.Y += r.Height;
                rest.Height -= r.Height;
            }

            List<Series> series_list = Series.ToList();
            // Only the first legend is drawn, and it lists every series in the collection, whereas
            // the .NET chart draws each of its legends and leaves out series whose
            // IsVisibleInLegend is false.
            if (Legends.Count > 0 && series_list.Count > 0) rest = draw_legend(g, Legends[0], series_list, rest);
            // Only the first chart area is drawn, and only when more than 40 pixels remain each
            // way. In the .NET chart each chart area is laid out, and each series goes to the area
            // named by its ChartArea.
            if (ChartAreas.Count > 0 && rest.Width > 40 && rest.Height > 40) draw_area(g, ChartAreas[0], series_list, rest, points);
            if (record) drawn_points = points;
        }

        /// <summary>The colour a series is drawn in: its own, or the next one of the palette.</summary>
        static Color series_color(Series series, int index)
        {
            return series.Color.IsEmpty ? palette[index % palette.Length] : series.Color;
        }

        /// <summary>Draws the legend on its docking side and returns what is left of rest.</summary>
        RectangleF draw_legend(Graphics g, Legend legend, List<Series> series_list, RectangleF rest)
        {
            const float sample_width = 24f;
            Font font = legend.font;
            float line_height = font.GetHeight(g) + 4;
            List<float> widths = series_list.Select(s => sample_width + 4 + g.MeasureString(s.Name, font).Width + 10).ToList();
            List<PointF> places = new List<PointF>();
            RectangleF box;

            if (legend.Docking == Docking.Top || legend.Docking == Docking.Bottom)
            {
                List<List<int>> rows = new List<List<int>> { new List<int>() };
                float row_width = 0;
                for (int i = 0; i < widths.Count; i++)
                {
                    if (rows[rows.Count - 1].Count > 0 && row_width + widths[i] > rest.Width - 8)
                    {
                        rows.Add(new List<int>());
                        row_width = 0;
                    }
                    rows[rows.Count - 1].Add(i);
                    row_width += widths[i];
                }
                float height = rows.Count * line_height + 6;
                float top = legend.Docking == Docking.Top ? rest.Top : rest.Bottom - height;
                float box_width = rows.Max(row => row.Sum(i => widths[i])) + 8;
                box = new RectangleF(rest.Left + (rest.Width - box_width) / 2, top, box_width, height);
                for (int r = 0; r < rows.Count; r++)
                {
                    float x = rest.Left + (rest.Width - rows[r].Sum(i => widths[i])) / 2;
                    foreach (int i in rows[r])
                    {
                        places.Add(new PointF(x, top + 3 + r * line_height));
                        x += widths[i];
                    }
                }
                if (legend.Docking == Docking.Top) rest.Y += height;
                rest.Height -= height;
            }
            else
            {
                float width = Math.Min(widths.Max() + 8, rest.Width / 3);
                float height = widths.Count * line_height + 6;
                float left = legend.Docking == Docking.Left ? rest.Left : rest.Right - width;
                box = new RectangleF(left, rest.Top, width, height);
                for (int i = 0; i < widths.Count; i++) places.Add(new PointF(left + 4, rest.Top + 3 + i * line_height));
                if (legend.Docking == Docking.Left) rest.X += width;
                rest.Width -= width;
            }

            fill(g, legend.BackColor, box);
            using (SolidBrush text_brush = new SolidBrush(legend.ForeColor))
            {
                for (int i = 0; i < series_list.Count; i++)
                {
                    Series series = series_list[i];
                    Color color = series_color(series, i);
                    PointF at = places[i];
                    float mid = at.Y + line_height / 2 - 2;
                    using (Pen pen = new Pen(color, Math.Min(Math.Max(1, series.BorderWidth), 4)))
                    {
                        g.DrawLine(pen, at.X, mid, at.X + sample_width, mid);
                    }
                    draw_marker(g, series.MarkerStyle, new PointF(at.X + sample_width / 2, mid), Math.Min(series.MarkerSize, 8), series.MarkerColor.IsEmpty ? color : series.MarkerColor, series.BorderColor);
                    g.DrawString(series.Name, font, text_brush, at.X + sample_width + 4, at.Y);
                }
            }
            return rest;
        }

        /// <summary>Draws a chart area into rest: back colour, strip lines, grid, axes with labels and titles, then the series.</summary>
        void draw_area(Graphics g, ChartArea area, List<Series> series_list, RectangleF rest, List<drawn_point> points)
        {
            Font font = label_font;
            float font_height = font.GetHeight(g);
            Axis axis_x = area.AxisX, axis_y = area.AxisY;
            bool x_is_date = series_list.Any(s => s.XValueType == ChartValueType.DateTime || s.XValueType == ChartValueType.Time);

            List<DataPoint> all_points = series_list.SelectMany(s => s.Points).ToList();
            List<double> y_values = all_points.Where(p => !p.IsEmpty).Select(p => p.YValues[0]).ToList();
            double x_min = all_points.Count > 0 ? all_points.Min(p => p.XValue) : double.NaN;
            double x_max = all_points.Count > 0 ? all_points.Max(p => p.XValue) : double.NaN;
            double y_min = y_values.Count > 0 ? y_values.Min() : double.NaN;
            double y_max = y_values.Count > 0 ? y_values.Max() : double.NaN;

            float x_title_height = string.IsNullOrEmpty(axis_x.Title) ? 0 : axis_x.TitleFont.GetHeight(g) + 4;
            float y_title_width = string.IsNullOrEmpty(axis_y.Title) ? 0 : axis_y.TitleFont.GetHeight(g) + 4;
            float top = rest.Top + font_height / 2 + 2;
            float bottom = rest.Bottom - font_height - 8 - x_title_height;
            if (bottom - top < 10) return;

            axis_scale scale_y = make_scale(axis_y, y_min, y_max, false, bottom - top, font_height * 2.2f);
            List<double> ticks_y = ticks(scale_y, scale_y.interval);
            float y_label_width = ticks_y.Count == 0 ? 0 : ticks_y.Max(v => g.MeasureString(format_value(v, scale_y), font).Width);
            string sample = x_is_date ? (axis_x.LabelStyle.Format == "" ? "00:00:00" : DateTime.Today.ToString(axis_x.LabelStyle.Format)) : format_value(double.IsNaN(x_max) ? 1 : x_max, new axis_scale { format = axis_x.LabelStyle.Format });
            float sample_width = g.MeasureString(sample, font).Width;
            float left = rest.Left + y_title_width + y_label_width + 6;
            float right = rest.Right - Math.Max(14, sample_width / 2 + 2);
            if (right - left < 10) return;

            axis_scale scale_x = make_scale(axis_x, x_min, x_max, x_is_date, right - left, sample_width + 14);
            List<double> ticks_x = ticks(scale_x, scale_x.interval);
            RectangleF plot = RectangleF.FromLTRB(left, top, right, bottom);
            Func<double, float> to_x = v => (float)(left + (v - scale_x.min) / (scale_x.max - scale_x.min) * (right - left));
            Func<double, float> to_y = v => (float)(bottom - (v - scale_y.min) / (scale_y.max - scale_y.min) * (bottom - top));

            fill(g, area.BackColor, plot);
            draw_strips(g, axis_x, scale_x, plot, to_x, true);
            draw_strips(g, axis_y, scale_y, plot, to_y, false);

            if (axis_x.MinorGrid.Enabled) draw_grid(g, axis_x.MinorGrid.LineColor, ticks(scale_x, scale_x.interval / 5), to_x, plot, true);
            if (axis_y.MinorGrid.Enabled) draw_grid(g, axis_y.MinorGrid.LineColor, ticks(scale_y, scale_y.interval / 5), to_y, plot, false);
            if (axis_x.MajorGrid.Enabled) draw_grid(g, axis_x.MajorGrid.LineColor, ticks_x, to_x, plot, true);
            if (axis_y.MajorGrid.Enabled) draw_grid(g, axis_y.MajorGrid.LineColor, ticks_y, to_y, plot, false);

            // X axis: line, tick marks, labels (a label that would overlap the previous one is left out), title.
            using (Pen pen = new Pen(axis_x.LineColor))
            using (SolidBrush brush = new SolidBrush(axis_x.LabelStyle.ForeColor))
            {
                g.DrawLine(pen, left, bottom, right, bottom);
                float last_label_right = float.MinValue;
                foreach (double v in ticks_x)
                {
                    float x = to_x(v);
                    g.DrawLine(pen, x, bottom, x, bottom + 4);
                    string text = format_value(v, scale_x);
                    SizeF size = g.MeasureString(text, font);
                    float label_left = x - size.Width / 2;
                    // The .NET chart fits crowded axis labels by staggering them, turning them or
                    // shrinking the font. Here a crowded label is simply dropped.
                    if (label_left < last_label_right + 2) continue;
                    g.DrawString(text, font, brush, label_left, bottom + 5);
                    last_label_right = label_left + size.Width;
                }
            }
            if (x_title_height > 0)
            {
                using (SolidBrush brush = new SolidBrush(axis_x.TitleForeColor))
                using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
                {
                    g.DrawString(axis_x.Title, axis_x.TitleFont, brush, (left + right) / 2, bottom + font_height + 7, centre);
                }
            }

            // Y axis: line, tick marks, labels, title turned a quarter to the left.
            using (Pen pen = new Pen(axis_y.LineColor))
            using (SolidBrush brush = new SolidBrush(axis_y.LabelStyle.ForeColor))
            {
                g.DrawLine(pen, left, top, left, bottom);
                foreach (double v in ticks_y)
                {
                    float y = to_y(v);
                    g.DrawLine(pen, left - 4, y, left, y);
                    string text = format_value(v, scale_y);
                    SizeF size = g.MeasureString(text, font);
                    g.DrawString(text, font, brush, left - 5 - size.Width, y - size.Height / 2);
                }
            }
            if (y_title_width > 0)
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(rest.Left + y_title_width / 2, (top + bottom) / 2);
                g.RotateTransform(-90);
                using (SolidBrush brush = new SolidBrush(axis_y.TitleForeColor))
                using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(axis_y.Title, axis_y.TitleFont, brush, 0, 0, centre);
                }
                g.Restore(state);
            }

            // Lines, clipped to the plot; an empty point breaks the line.
            GraphicsState before_lines = g.Save();
            g.SetClip(plot, CombineMode.Intersect);
            // Every series is drawn as a line with markers, whatever its chart type, whereas the
            // .NET chart draws columns, bars, areas, points and so on according to each series's
            // ChartType.
            for (int s = 0; s < series_list.Count; s++)
            {
                Series series = series_list[s];
                Color color = series_color(series, s);
                PointF? previous = null;
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    if (point.IsEmpty) { previous = null; continue; }
                    PointF at = new PointF(to_x(point.XValue), to_y(point.YValues[0]));
                    if (previous != null)
                    {
                        using (Pen pen = new Pen(point.Color.IsEmpty ? color : point.Color, Math.Max(1, point.BorderWidth)) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                        {
                            g.DrawLine(pen, previous.Value, at);
                        }
                    }
                    previous = at;
                }
            }
            g.Restore(before_lines);

            // Markers and point labels, allowed a little past the plot's edges.
            RectangleF marker_room = RectangleF.Inflate(plot, 8, 8);
            GraphicsState before_markers = g.Save();
            g.SetClip(marker_room, CombineMode.Intersect);
            for (int s = 0; s < series_list.Count; s++)
            {
                Series series = series_list[s];
                Color color = series_color(series, s);
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    if (point.IsEmpty) continue;
                    PointF at = new PointF(to_x(point.XValue), to_y(point.YValues[0]));
                    if (!marker_room.Contains(at)) continue;
                    Color point_color = point.Color.IsEmpty ? color : point.Color;
                    int size = point.MarkerSize;
                    draw_marker(g, point.MarkerStyle, at, size, point.MarkerColor.IsEmpty ? point_color : point.MarkerColor, point.BorderColor);
                    if (!string.IsNullOrEmpty(point.Label))
                    {
                        SizeF label_size = g.MeasureString(point.Label, point.Font);
                        float label_y = at.Y - size / 2f - label_size.Height - 1;
                        if (label_y < top) label_y = at.Y + size / 2f + 1;
                        float label_x = Math.Max(left, Math.Min(at.X - label_size.Width / 2, right - label_size.Width));
                        using (SolidBrush brush = new SolidBrush(point.LabelForeColor))
                        {
                            g.DrawString(point.Label, point.Font, brush, label_x, label_y);
                        }
                    }
                    points.Add(new drawn_point { series = series, index = i, at = at, radius = Math.Max(size / 2f, 3) + 3 });
                }
            }
            g.Restore(before_markers);
        }

        /// <summary>
        /// Works out an axis's range and label interval: the axis's own Minimum/Maximum/Interval where
        /// set, otherwise from the data, rounded out to whole intervals, with as many labels as fit
        /// (label_size pixels each) along length pixels.
        /// </summary>
        static axis_scale make_scale(Axis axis, double data_min, double data_max, bool is_date, float length, float label_size)
        {
            axis_scale scale = new axis_scale { is_date = is_date };
            double min = axis.Minimum, max = axis.Maximum;
            bool auto_min = double.IsNaN(min), auto_max = double.IsNaN(max);
            if (double.IsNaN(data_min))
            {
                data_min = 0;
                data_max = 1;
            }
            // With no Minimum set, the range starts at the lowest data value, rounded down to a
            // whole interval below. For example, values 12 to 37 with interval 5 give a range of
            // 10 to 40. By default the .NET chart's value axis starts from zero when all values
            // are positive.
            if (auto_min) min = auto_max ? data_min : Math.Min(data_min, max);
            if (auto_max) max = Math.Max(data_max, min);
            if (max <= min)
            {
                double pad = is_date ? 30.0 / 86400 : (min == 0 ? 1 : Math.Abs(min) * 0.1);
                if (auto_min) min -= pad;
                if (auto_max) max += pad;
                if (max <= min) max = min + 2 * pad;
            }

            if (axis.Interval > 0)
            {
                // On a date axis only an IntervalType of Hours is converted. Any other type takes
                // Interval as a count of days here, so Interval 15 with Minutes gives ticks 15
                // days apart. The .NET chart counts Interval in whatever unit IntervalType names.
                scale.interval = (is_date && axis.IntervalType == DateTimeIntervalType.Hours) ? axis.Interval / 24.0 : axis.Interval;
            }
            else
            {
                int labels = Math.Max(2, (int)(length / Math.Max(label_size, 1)));
                double raw = (max - min) / labels;
                scale.interval = is_date ? nice_time_interval(raw) : nice_interval(raw);
            }
            if (auto_min) min = Math.Floor(min / scale.interval + 1e-6) * scale.interval;
            if (auto_max) max = Math.Ceiling(max / scale.interval - 1e-6) * scale.interval;
            if (max <= min) max = min + scale.interval;
            scale.min = min;
            scale.max = max;

            scale.format = axis.LabelStyle.Format ?? "";
            if (scale.format == "" && is_date)
            {
                if (scale.interval < 1.0 / 1440 - 1e-12) scale.format = "HH:mm:ss";
                else if (scale.interval < 1.0 - 1e-12) scale.format = "HH:mm";
                else scale.format = "d";
            }
            return scale;
        }

        /// <summary>1, 2 or 5 times a power of ten, at least raw.</summary>
        static double nice_interval(double raw)
        {
            if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw)) return 1;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / power;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * power;
        }

        /// <summary>A clock-friendly interval (seconds, minutes, hours, days), at least raw days.</summary>
        static double nice_time_interval(double raw)
        {
            int[] seconds = { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400 };
            foreach (int s in seconds)
            {
                if (s / 86400.0 >= raw) return s / 86400.0;
            }
            return Math.Max(1, nice_interval(raw));
        }

        /// <summary>The multiples of interval within the scale's range.</summary>
        static List<double> ticks(axis_scale scale, double interval)
        {
            List<double> values = new List<double>();
            if (interval <= 0) return values;
            double first = Math.Ceiling(scale.min / interval - 1e-6);
            for (int i = 0; i < 1000; i++)
            {
                double v = (first + i) * interval;
                if (v > scale.max + interval * 1e-6) break;
                values.Add(v);
            }
            return values;
        }

        /// <summary>An axis label: a date/time in the scale's format on a date axis, else the number in it.</summary>
        static string format_value(double v, axis_scale scale)
        {
            try
            {
                if (scale.is_date) return DateTime.FromOADate(v).ToString(scale.format);
                if (!string.IsNullOrEmpty(scale.format)) return v.ToString(scale.format);
                return Math.Round(v, 10).ToString("G");
            }
            catch (FormatException)
            {
                return v.ToString();
            }
            catch (ArgumentException)
            {
                return "";
            }
        }

        /// <summary>Grid lines across the plot at values.</summary>
        static void draw_grid(Graphics g, Color color, List<double> values, Func<double, float> to_pixel, RectangleF plot, bool vertical)
        {
            using (Pen pen = new Pen(color))
            {
                foreach (double v in values)
                {
                    float p = to_pixel(v);
                    if (vertical) g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                    else g.DrawLine(pen, plot.Left, p, plot.Right, p);
                }
            }
        }

        /// <summary>An axis's strip lines as bands across the plot, cut to the axis's range.</summary>
        static void draw_strips(Graphics g, Axis axis, axis_scale scale, RectangleF plot, Func<double, float> to_pixel, bool vertical)
        {
            foreach (StripLine strip in axis.StripLines)
            {
                if (strip.StripWidth <= 0) continue;
                List<double> starts = new List<double>();
                if (strip.Interval > 0)
                {
                    double k = Math.Floor((scale.min - strip.IntervalOffset - strip.StripWidth) / strip.Interval);
                    for (int i = 0; i < 1000; i++)
                    {
                        double start = strip.IntervalOffset + (k + i) * strip.Interval;
                        if (start > scale.max) break;
                        starts.Add(start);
                    }
                }
                else
                {
                    starts.Add(strip.IntervalOffset);
                }
                foreach (double start in starts)
                {
                    double low = Math.Max(start, scale.min), high = Math.Min(start + strip.StripWidth, scale.max);
                    if (high <= low) continue;
                    RectangleF band = vertical
                        ? RectangleF.FromLTRB(to_pixel(low), plot.Top, to_pixel(high), plot.Bottom)
                        : RectangleF.FromLTRB(plot.Left, to_pixel(high), plot.Right, to_pixel(low));
                    // Only the strip's back colour is filled. Its text, border and hatching, which
                    // the .NET chart draws, are left out here.
                    fill(g, strip.BackColor, band);
                }
            }
        }

        /// <summary>A marker of style and size (pixels) centred at at, with a thin border when border is set.</summary>
        static void draw_marker(Graphics g, MarkerStyle style, PointF at, float size, Color color, Color border)
        {
            if (style == MarkerStyle.None || size <= 0) return;
            float h = size / 2f;
            using (SolidBrush brush = new SolidBrush(color))
            using (Pen pen = new Pen(border.IsEmpty ? Color.Transparent : border))
            {
                // Only Circle, Square and Diamond are drawn. Any other style, such as Triangle,
                // Cross or the stars, draws nothing here, whereas the .NET chart draws every
                // MarkerStyle.
                switch (style)
                {
                    case MarkerStyle.Circle:
                        g.FillEllipse(brush, at.X - h, at.Y - h, size, size);
                        if (!border.IsEmpty) g.DrawEllipse(pen, at.X - h, at.Y - h, size, size);
                        break;
                    case MarkerStyle.Square:
                        g.FillRectangle(brush, at.X - h, at.Y - h, size, size);
                        if (!border.IsEmpty) g.DrawRectangle(pen, at.X - h, at.Y - h, size, size);
                        break;
                    case MarkerStyle.Diamond:
                        PointF[] corners = { new PointF(at.X, at.Y - h - 1), new PointF(at.X + h + 1, at.Y), new PointF(at.X, at.Y + h + 1), new PointF(at.X - h - 1, at.Y) };
                        g.FillPolygon(brush, corners);
                        if (!border.IsEmpty) g.DrawPolygon(pen, corners);
                        break;
                }
            }
        }

        /// <summary>Fills r with color unless the colour is unset or fully transparent.</summary>
        static void fill(Graphics g, Color color, RectangleF r)
        {
            if (color.IsEmpty || color.A == 0) return;
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, r);
            }
        }
    }
}
