// Stand-in for System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart control),
// whose Mono build is an empty shell: the chart's elements (areas, axes, strip lines, series,
// data points, legends, titles, hit-test results) and their collections, with only the members
// that the SNR chart (Form21) and the path analyzer (Form48) use. Chart.cs draws them.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn; only lines are used.</summary>
    public enum SeriesChartType { Line }

    /// <summary>The kind of X values a series holds; DateTime and Time values are OLE Automation dates.</summary>
    public enum ChartValueType { Auto, Double, DateTime, Time }

    /// <summary>The unit of an axis interval.</summary>
    public enum DateTimeIntervalType { Auto, Number, Hours }

    /// <summary>The side of the chart a legend sits on.</summary>
    public enum Docking { Top, Right, Bottom, Left }

    /// <summary>The shape drawn on each data point.</summary>
    public enum MarkerStyle { None, Square, Circle, Diamond }

    /// <summary>What HitTest found under a position.</summary>
    public enum ChartElementType { Nothing, DataPoint }

    /// <summary>
    /// A list of chart elements that tells its chart to redraw whenever an element is added or
    /// removed.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Action changed;

        /// <summary>Called for each element as it enters the collection.</summary>
        internal virtual void on_insert(T item) { }

        protected override void InsertItem(int index, T item)
        {
            on_insert(item);
            base.InsertItem(index, item);
            changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            on_insert(item);
            base.SetItem(index, item);
            changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed?.Invoke();
        }
    }

    /// <summary>An element known by a name that is unique within its collection.</summary>
    public abstract class ChartNamedElement
    {
        public virtual string Name { get; set; } = "";
    }

    /// <summary>
    /// A collection of named elements: an element added without a name gets the next free
    /// "&lt;prefix&gt;N" name, a name already present is refused, and elements can be looked up by name.
    /// </summary>
    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        readonly string name_prefix;

        internal ChartNamedElementCollection(string prefix)
        {
            name_prefix = prefix;
        }

        public T this[string name]
        {
            get
            {
                T element = this.FirstOrDefault(e => e.Name == name);
                if (element == null) throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the '" + GetType().Name + "'.");
                return element;
            }
        }

        internal override void on_insert(T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            if (string.IsNullOrEmpty(item.Name))
            {
                int n = 1;
                while (this.Any(e => e.Name == name_prefix + n)) n++;
                item.Name = name_prefix + n;
            }
            else if (this.Any(e => e.Name == item.Name && !ReferenceEquals(e, item)))
            {
                throw new ArgumentException("A chart element with the name '" + item.Name + "' already exists in the '" + GetType().Name + "'.");
            }
        }
    }

    /// <summary>The chart's plotting areas (the first one holds every series).</summary>
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection() : base("ChartArea") { }
    }

    /// <summary>The chart's series.</summary>
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection() : base("Series") { }
    }

    /// <summary>The chart's legends (the first one is drawn).</summary>
    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection() : base("Legend") { }
    }

    /// <summary>The chart's titles, drawn one under the other above the plotting area.</summary>
    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection() : base("Title") { }

        /// <summary>Adds a title with the given text and returns it.</summary>
        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }

    /// <summary>An axis's strip lines.</summary>
    public class StripLinesCollection : ChartElementCollection<StripLine> { }

    /// <summary>A series's points; each point takes its unset looks from the series.</summary>
    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        readonly Series series;

        internal DataPointCollection(Series owner)
        {
            series = owner;
        }

        internal override void on_insert(DataPoint item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            item.parent_properties = series;
        }

        /// <summary>Adds a point at x, y and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>Adds a point whose X is a DateTime (stored as an OLE Automation date) or a number, and returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is DateTime date ? date.ToOADate() : Convert.ToDouble(xValue);
            double y = (yValue != null && yValue.Length > 0) ? Convert.ToDouble(yValue[0]) : 0.0;
            return AddXY(x, y);
        }
    }

    /// <summary>
    /// The looks shared by a series and its points: a point's unset value falls back to its series,
    /// the series's to the chart's defaults.
    /// </summary>
    public class DataPointCustomProperties : ChartNamedElement
    {
        internal DataPointCustomProperties parent_properties;
        Color? color, border_color, marker_color, label_fore_color;
        int? border_width, marker_size;
        MarkerStyle? marker_style;
        Font font, own_default_font;
        string label, tool_tip;

        public Color Color { get { return color ?? parent_properties?.Color ?? Color.Empty; } set { color = value; } }
        public Color BorderColor { get { return border_color ?? parent_properties?.BorderColor ?? Color.Empty; } set { border_color = value; } }
        public int BorderWidth { get { return border_width ?? parent_properties?.BorderWidth ?? 1; } set { border_width = value; } }
        public Color MarkerColor { get { return marker_color ?? parent_properties?.MarkerColor ?? Color.Empty; } set { marker_color = value; } }
        public int MarkerSize { get { return marker_size ?? parent_properties?.MarkerSize ?? 5; } set { marker_size = value; } }
        public MarkerStyle MarkerStyle { get { return marker_style ?? parent_properties?.MarkerStyle ?? MarkerStyle.None; } set { marker_style = value; } }
        public string Label { get { return label ?? parent_properties?.Label ?? ""; } set { label = value; } }
        public Color LabelForeColor { get { return label_fore_color ?? parent_properties?.LabelForeColor ?? Color.Black; } set { label_fore_color = value; } }
        public string ToolTip { get { return tool_tip ?? parent_properties?.ToolTip ?? ""; } set { tool_tip = value; } }

        public Font Font
        {
            get
            {
                if (font != null) return font;
                if (parent_properties != null) return parent_properties.Font;
                if (own_default_font == null) own_default_font = new Font(FontFamily.GenericSansSerif, 8f);
                return own_default_font;
            }
            set { font = value; }
        }
    }

    /// <summary>One point of a series: an X value (a number or an OLE Automation date) and one Y value.</summary>
    public class DataPoint : DataPointCustomProperties
    {
        public DataPoint() { }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues[0] = yValue;
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        /// <summary>An empty point has no value: the line breaks there and nothing is drawn for it.</summary>
        public bool IsEmpty { get; set; }
    }

    /// <summary>A named line of points with its looks.</summary>
    public class Series : DataPointCustomProperties
    {
        internal Chart chart;

        public Series() : this("") { }

        public Series(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            Name = name;
            Points = new DataPointCollection(this);
            Points.changed = () => chart?.invalidate_chart();
        }

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;
        public DataPointCollection Points { get; }
    }

    /// <summary>A plotting area with its two axes.</summary>
    public class ChartArea : ChartNamedElement
    {
        internal Chart chart;

        public ChartArea() : this("") { }

        public ChartArea(string name)
        {
            Name = name;
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Color BackColor { get; set; } = Color.Empty;
        public Axis AxisX { get; }
        public Axis AxisY { get; }

        /// <summary>The scales are worked out again on every drawing, so this only asks for a redraw.</summary>
        public void RecalculateAxesScale()
        {
            chart?.invalidate_chart();
        }
    }

    /// <summary>
    /// An axis: its range (NaN means worked out from the data), label interval (0 means automatic),
    /// labels, line, grid, strip lines and title.
    /// </summary>
    public class Axis
    {
        internal Axis(ChartArea area)
        {
            StripLines = new StripLinesCollection();
            StripLines.changed = () => area.chart?.invalidate_chart();
        }

        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; set; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; set; } = new Grid { Enabled = false };
        public StripLinesCollection StripLines { get; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public Color TitleForeColor { get; set; } = Color.Black;
    }

    /// <summary>The look of an axis's labels; Format is a .NET format string (a date format on a date axis).</summary>
    public class LabelStyle
    {
        public Color ForeColor { get; set; } = Color.Black;
        public string Format { get; set; } = "";
    }

    /// <summary>Grid lines drawn across the plotting area at an axis's labels.</summary>
    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
    }

    /// <summary>
    /// A band across the plotting area from IntervalOffset, StripWidth wide (axis units), repeated
    /// every Interval when Interval is above 0.
    /// </summary>
    public class StripLine
    {
        public Color BackColor { get; set; } = Color.Empty;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public double StripWidth { get; set; }
    }

    /// <summary>A box naming each series with its colour and marker.</summary>
    public class Legend : ChartNamedElement
    {
        public Legend() { }

        public Legend(string name)
        {
            Name = name;
        }

        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Black;
        public Docking Docking { get; set; } = Docking.Right;
        internal Font font = new Font(FontFamily.GenericSansSerif, 8f);
    }

    /// <summary>A line of text above the plotting area.</summary>
    public class Title : ChartNamedElement
    {
        public Title() { }

        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Empty;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
    }

    /// <summary>What lies under a position of the chart: a data point (its series and index) or nothing.</summary>
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; } = ChartElementType.Nothing;
        public Series Series { get; internal set; }
        public int PointIndex { get; internal set; } = -1;
    }
}
