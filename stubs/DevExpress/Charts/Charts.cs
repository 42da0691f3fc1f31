// Stand-in for DevExpress.XtraCharts: a chart control that draws its series with GDI+ on an XY
// diagram (bars, stacked bars, lines, points, areas), with titles, a legend, hit testing of the
// drawn points and export to an image.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, Point, Line, StepLine, Spline, Area, StackedArea, Pie, Doughnut, SideBySideStackedBar }
    public enum ChartAnimationMode { OnLoad, OnDataChanged, OnLoadAndDataChanged, Never }
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum ChartTitleDockStyle { Top, Bottom, Left, Right }
    public enum ScaleMode { Automatic, Continuous, Manual, Interval }
    public enum DateTimeMeasureUnit { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
    public enum DateTimeGridAlignment { Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }

    public class ChartElement { public object Tag { get; set; } }

    public class ChartTitle : ChartElement
    {
        public string Text { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
        public ChartTitleDockStyle Dock { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; } = DefaultBoolean.Default;
        public Font Font { get; set; } = new Font("Tahoma", 12f);
        public Color TextColor { get; set; } = Color.Gray;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.True;
        public bool Visible { get => Visibility != DefaultBoolean.False; set => Visibility = value ? DefaultBoolean.True : DefaultBoolean.False; }
    }

    public class AxisTitle : ChartTitle { public AxisTitle() { Visibility = DefaultBoolean.False; Font = new Font("Tahoma", 10f); } }

    public class ChartTitleCollection : List<ChartTitle>
    {
        public new void AddRange(IEnumerable<ChartTitle> items) => base.AddRange(items);
    }

    public class Legend : ChartElement
    {
        public string Name { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.True;
        public bool Visible { get => Visibility != DefaultBoolean.False; set => Visibility = value ? DefaultBoolean.True : DefaultBoolean.False; }
    }

    public class GridLines { public bool Visible { get; set; } public Color Color { get; set; } = Color.FromArgb(225, 225, 225); }
    public class ResolveOverlappingOptions { public bool AllowRotate { get; set; } public bool AllowStagger { get; set; } public bool AllowHide { get; set; } }

    public class AxisLabel
    {
        public string TextPattern { get; set; } = "";
        public bool Staggered { get; set; }
        public int Angle { get; set; }
        public bool Visible { get; set; } = true;
        public ResolveOverlappingOptions ResolveOverlappingOptions { get; } = new ResolveOverlappingOptions();
        public Font Font { get; set; } = new Font("Tahoma", 8f);
        public Color TextColor { get; set; } = Color.DimGray;
    }

    public class RangeOptions
    {
        public bool Auto { get; set; } = true;
        public double SideMarginsValue { get; set; }
        public bool AlwaysShowZeroLevel { get; set; } = true;
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public void SetMinMaxValues(object min, object max) { MinValue = min; MaxValue = max; Auto = false; }
    }

    public class DateTimeScaleOptions
    {
        public ScaleMode ScaleMode { get; set; }
        public DateTimeMeasureUnit MeasureUnit { get; set; } = DateTimeMeasureUnit.Day;
        public DateTimeGridAlignment GridAlignment { get; set; } = DateTimeGridAlignment.Day;
        public double GridSpacing { get; set; } = 1;
    }

    public class Axis : ChartElement
    {
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabel Label { get; } = new AxisLabel();
        public GridLines GridLines { get; } = new GridLines();
        public RangeOptions VisualRange { get; } = new RangeOptions();
        public RangeOptions WholeRange { get; } = new RangeOptions();
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
        public string VisibleInPanesSerializable { get; set; }
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Gray;
        public AxisLabelVisibilityMode LabelVisibilityMode { get; set; }
    }

    public class AxisX : Axis { }
    public class AxisY : Axis { }

    public abstract class Diagram : ChartElement, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XYDiagram : Diagram
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public Color DefaultPaneBackColor { get; set; } = Color.White;
    }

    public enum MarkerKind { Square, Diamond, Triangle, InvertedTriangle, Circle, Plus, Cross, Star, Pentagon, Hexagon }
    public enum AxisLabelVisibilityMode { Default, AutoGeneratedAndCustom }
    public class MarkerOptions { public MarkerKind Kind { get; set; } = MarkerKind.Circle; public int Size { get; set; } = 8; public Color Color { get; set; } }

    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public class LineStyle { public int Thickness { get; set; } = 2; public LineJoin LineJoin { get; set; } public DashStyle DashStyle { get; set; } = DashStyle.Solid; }

    public class SeriesViewBase : ChartElement, ISupportInitialize
    {
        public Color Color { get; set; } = Color.Empty;
        internal virtual ViewType Kind => ViewType.Bar;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An animation set on a series view; the stand-in draws the series without animating and keeps what is set.</summary>
    public class SeriesAnimationBase { }
    public class BarGrowUpAnimation : SeriesAnimationBase { }
    public class XYSeriesUnwindAnimation : SeriesAnimationBase { }

    public class XYDiagram2DSeriesViewBase : SeriesViewBase
    {
        public SeriesAnimationBase SeriesAnimation { get; set; }
    }

    public class BarSeriesView : XYDiagram2DSeriesViewBase { internal override ViewType Kind => ViewType.Bar; }
    public class SideBySideBarSeriesView : BarSeriesView { }
    public class StackedBarSeriesView : BarSeriesView { internal override ViewType Kind => ViewType.StackedBar; }
    /// <summary>
    /// A full-stacked view is handled here like a stacked one and stacks raw values, while
    /// DevExpress scales each stack to 100 percent.
    /// </summary>
    public class FullStackedBarSeriesView : StackedBarSeriesView { internal override ViewType Kind => ViewType.FullStackedBar; }
    public class PointSeriesView : XYDiagram2DSeriesViewBase { internal override ViewType Kind => ViewType.Point; }
    public class LineSeriesView : PointSeriesView { public LineStyle LineStyle { get; } = new LineStyle(); public MarkerOptions LineMarkerOptions { get; } = new MarkerOptions(); public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default; internal override ViewType Kind => ViewType.Line; }
    public class SplineSeriesView : LineSeriesView { }
    public class AreaSeriesView : LineSeriesView { internal override ViewType Kind => ViewType.Area; }
    public class StackedAreaSeriesView : AreaSeriesView { internal override ViewType Kind => ViewType.StackedArea; }
    public class PieSeriesView : SeriesViewBase { internal override ViewType Kind => ViewType.Pie; }

    public class SeriesPoint : ChartElement
    {
        public SeriesPoint() { }
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
        public SeriesPoint(object argument, params object[] values) { Argument = argument; Values = values.Select(v => Convert.ToDouble(v ?? 0, CultureInfo.InvariantCulture)).ToArray(); }
        public object Argument { get; set; }
        public double[] Values { get; set; } = new double[] { 0 };
        public double Value => Values.Length > 0 ? Values[0] : 0;
        public DateTime DateTimeArgument => Argument is DateTime d ? d : DateTime.MinValue;
        public double NumericalArgument => Convert.ToDouble(Argument, CultureInfo.InvariantCulture);
        public Color Color { get; set; }
        internal Series Series;
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        private readonly Series owner;
        internal SeriesPointCollection(Series owner) { this.owner = owner; }
        public new void Add(SeriesPoint p) { p.Series = owner; base.Add(p); owner.Changed(); }
        public new void AddRange(IEnumerable<SeriesPoint> points) { foreach (var p in points) p.Series = owner; base.AddRange(points); owner.Changed(); }
        public new void Clear() { base.Clear(); owner.Changed(); }
        public new void RemoveAt(int i) { base.RemoveAt(i); owner.Changed(); }
    }

    public class ValueDataMemberCollection
    {
        private readonly string[] members = new string[1];
        private readonly Series owner;
        internal ValueDataMemberCollection(Series owner) { this.owner = owner; }
        public string this[int index] { get => members[index]; set { members[index] = value; owner.Changed(); } }
        /// <summary>
        /// Only one value member is kept, and AddRange uses the first name alone. DevExpress keeps
        /// one member per value level, such as the two of a range bar series.
        /// </summary>
        public void AddRange(params string[] values) { if (values.Length > 0) this[0] = values[0]; }
        public int Count => members.Length;
    }

    /// <summary>A series: its points come from Points, or from DataSource through ArgumentDataMember and ValueDataMembers.</summary>
    public class Series : ChartElement, ISupportInitialize
    {
        private object dataSource;
        private string argumentDataMember;
        private SeriesViewBase view;
        internal ChartControl Chart;

        public Series() : this("", ViewType.Bar) { }
        public Series(string name, ViewType viewType)
        {
            Name = name;
            Points = new SeriesPointCollection(this);
            ValueDataMembers = new ValueDataMemberCollection(this);
            view = CreateView(viewType);
        }

        public string Name { get; set; }
        public string LegendText { get; set; }
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean CrosshairLabelVisibility { get; set; } = DefaultBoolean.Default;
        public bool Visible { get; set; } = true;
        public SeriesPointCollection Points { get; }
        public ValueDataMemberCollection ValueDataMembers { get; }
        public SeriesViewBase View { get => view; set { view = value ?? CreateView(ViewType.Bar); Changed(); } }
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= DataSource_ListChanged;
                dataSource = value;
                if (dataSource is IBindingList now) now.ListChanged += DataSource_ListChanged;
                Changed();
            }
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e) => Changed();
        public string ArgumentDataMember { get => argumentDataMember; set { argumentDataMember = value; Changed(); } }
        public void BeginInit() { }
        public void EndInit() { }

        internal void Changed() => Chart?.Invalidate();

        internal static SeriesViewBase CreateView(ViewType t)
        {
            switch (t)
            {
                // Several view types map to simpler ones here: side-by-side stacked bars form one
                // stack, step lines and splines are drawn as straight segments, and doughnuts get
                // a pie view. DevExpress draws each of these types in its own way.
                case ViewType.StackedBar: case ViewType.SideBySideStackedBar: return new StackedBarSeriesView();
                case ViewType.FullStackedBar: return new FullStackedBarSeriesView();
                case ViewType.Point: return new PointSeriesView();
                case ViewType.Line: case ViewType.StepLine: return new LineSeriesView();
                case ViewType.Spline: return new SplineSeriesView();
                case ViewType.Area: return new AreaSeriesView();
                case ViewType.StackedArea: return new StackedAreaSeriesView();
                case ViewType.Pie: case ViewType.Doughnut: return new PieSeriesView();
                default: return new SideBySideBarSeriesView();
            }
        }

        /// <summary>The points to draw: the bound data source's rows (with the row as Tag) or Points.</summary>
        internal List<SeriesPoint> ActualPoints()
        {
            if (dataSource == null || string.IsNullOrEmpty(argumentDataMember) || string.IsNullOrEmpty(ValueDataMembers[0])) return Points.ToList();
            var result = new List<SeriesPoint>();
            var rows = DevExpress.Data.ListSource.GetList(dataSource);
            foreach (var row in rows)
            {
                if (row == null) continue;
                var props = TypeDescriptor.GetProperties(row);
                var arg = props.Find(argumentDataMember, true)?.GetValue(row);
                var val = props.Find(ValueDataMembers[0], true)?.GetValue(row);
                double v = 0;
                try { v = val == null ? 0 : Convert.ToDouble(val, CultureInfo.InvariantCulture); } catch (FormatException) { } catch (InvalidCastException) { }
                result.Add(new SeriesPoint(arg, v) { Tag = row, Series = this });
            }
            return result;
        }
    }

    public class SeriesCollection : List<Series>
    {
        private readonly ChartControl owner;
        internal SeriesCollection(ChartControl owner) { this.owner = owner; }
        public new void Add(Series s) { s.Chart = owner; base.Add(s); owner.Invalidate(); }
        public new void AddRange(IEnumerable<Series> s) { foreach (var x in s) Add(x); }
        public new void Clear() { base.Clear(); owner.Invalidate(); }
        public new bool Remove(Series s) { bool r = base.Remove(s); owner.Invalidate(); return r; }
        public Series this[string name] => this.FirstOrDefault(s => s.Name == name);
    }

    public class CrosshairOptions { public string GroupHeaderPattern { get; set; } public bool ShowValueLabels { get; set; } public bool ShowArgumentLine { get; set; } }
    public class BorderOptions { public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default; public Color Color { get; set; } = Color.Gray; }
    public class ChartOptionsPrint { public Printing.PrintSizeMode SizeMode { get; set; } }

    public class ChartHitInfo
    {
        public bool InSeries => Series != null;
        public bool InSeriesPoint => SeriesPoint != null;
        public bool InDiagram { get; internal set; }
        public bool InLegend { get; internal set; }
        public bool InChartTitle { get; internal set; }
        public Series Series { get; internal set; }
        public SeriesPoint SeriesPoint { get; internal set; }
        public Point HitPoint { get; internal set; }
        public object HitObject => (object)SeriesPoint ?? Series;
    }

    public class ChartControl : Control, ISupportInitialize
    {
        private Diagram diagram;
        private readonly List<(RectangleF bounds, SeriesPoint point, Series series)> drawn = new List<(RectangleF, SeriesPoint, Series)>();
        private readonly List<(RectangleF bounds, Series series)> legendRects = new List<(RectangleF, Series)>();

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Series = new SeriesCollection(this);
            BackColor = Color.White;
        }

        public SeriesCollection Series { get; }
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); if (value != null) Series.AddRange(value); } }
        public Series SeriesTemplate { get; } = new Series();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public Legend Legend { get; } = new Legend();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public BorderOptions BorderOptions { get; } = new BorderOptions();
        public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();
        public ChartAnimationMode AnimationStartMode { get; set; }
        public bool RuntimeHitTesting { get; set; }
        /// <summary>
        /// The chart's own DataSource is stored but never read, so series draw only from their own
        /// DataSource or from Points. DevExpress binds series that have no data source to the
        /// chart's.
        /// </summary>
        public object DataSource { get; set; }
        public new object DataBindings { get; set; }

        public Diagram Diagram
        {
            get => diagram ?? (diagram = new XYDiagram());
            set { diagram = value; Invalidate(); }
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void RefreshData() => Invalidate();

        private static readonly Color[] Palette =
        {
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162),
            Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70), Color.FromArgb(127, 127, 127)
        };

        internal Color ColorOf(Series s)
        {
            if (!s.View.Color.IsEmpty) return s.View.Color;
            int i = Series.IndexOf(s);
            return Palette[(i < 0 ? 0 : i) % Palette.Length];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>Draws titles, legend, axes and the series in the bounds.</summary>
        internal void Draw(Graphics g, Rectangle bounds)
        {
            drawn.Clear();
            legendRects.Clear();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, bounds);
            if (BorderOptions.Visibility == DefaultBoolean.True) using (var p = new Pen(BorderOptions.Color)) g.DrawRectangle(p, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            var area = Rectangle.Inflate(bounds, -8, -8);

            foreach (var t in Titles.Where(t => t.Visible && !string.IsNullOrEmpty(t.Text)))
            {
                var size = g.MeasureString(t.Text, t.Font);
                // Titles docked Left or Right are placed at the top here, while DevExpress puts
                // them beside the chart.
                var r = new RectangleF(area.X, t.Dock == ChartTitleDockStyle.Bottom ? area.Bottom - size.Height : area.Y, area.Width, size.Height);
                using (var br = new SolidBrush(t.TextColor))
                using (var sf = new StringFormat { Alignment = t.Alignment })
                    g.DrawString(t.Text, t.Font, br, r, sf);
                if (t.Dock == ChartTitleDockStyle.Bottom) area.Height -= (int)size.Height + 4;
                else { area.Y += (int)size.Height + 4; area.Height -= (int)size.Height + 4; }
            }

            var visible = Series.Where(s => s.Visible).ToList();
            var pointsBySeries = visible.ToDictionary(s => s, s => s.ActualPoints());

            if (Legend.Visible && visible.Count > 0)
            {
                var font = Font;
                int lw = (int)visible.Max(s => g.MeasureString(s.LegendText ?? s.Name ?? "", font).Width) + 26;
                var lr = new Rectangle(area.Right - lw, area.Y, lw, visible.Count * 18 + 6);
                g.FillRectangle(Brushes.White, lr);
                g.DrawRectangle(Pens.LightGray, lr);
                int y = lr.Y + 4;
                foreach (var s in visible)
                {
                    using (var b = new SolidBrush(ColorOf(s))) g.FillRectangle(b, lr.X + 5, y + 2, 12, 12);
                    g.DrawString(s.LegendText ?? s.Name ?? "", font, Brushes.Black, lr.X + 21, y);
                    legendRects.Add((new RectangleF(lr.X, y, lr.Width, 18), s));
                    y += 18;
                }
                // Only RightOutside takes space from the plot here. Every legend is drawn at the
                // top right, so other alignments overlap the plot, unlike DevExpress, which places
                // the legend as aligned.
                if (Legend.AlignmentHorizontal == LegendAlignmentHorizontal.RightOutside) area.Width -= lw + 8;
            }

            if (Diagram is XYDiagram xy) DrawXY(g, area, xy, visible, pointsBySeries);
        }

        private static double ArgKey(object a)
        {
            if (a is DateTime d) return d.Ticks;
            if (a is IConvertible c && !(a is string)) try { return c.ToDouble(CultureInfo.InvariantCulture); } catch (FormatException) { } catch (InvalidCastException) { }
            return double.NaN;
        }

        private void DrawXY(Graphics g, Rectangle area, XYDiagram xy, List<Series> visible, Dictionary<Series, List<SeriesPoint>> pts)
        {
            // Arguments along X: ordered by value when numeric or dates, else in the order met.
            var args = new List<object>();
            foreach (var s in visible) foreach (var p in pts[s]) if (!args.Any(a => Equals(a, p.Argument))) args.Add(p.Argument);
            bool numericArgs = args.Count > 0 && args.All(a => !double.IsNaN(ArgKey(a)));
            if (numericArgs) args = args.OrderBy(ArgKey).ToList();

            bool stacked = visible.Any(s => s.View.Kind == ViewType.StackedBar || s.View.Kind == ViewType.StackedArea || s.View.Kind == ViewType.FullStackedBar);
            // The Y range is never read from VisualRange, WholeRange or AlwaysShowZeroLevel.
            // Instead, min and max start at zero and the top is rounded up by NiceCeiling, so a
            // largest value of 37 gives 50. DevExpress honours ranges set with SetMinMaxValues.
            double max = 0, min = 0;
            foreach (var a in args)
            {
                double pos = 0, neg = 0;
                foreach (var s in visible)
                    foreach (var p in pts[s].Where(p => Equals(p.Argument, a)))
                    {
                        bool st = s.View.Kind == ViewType.StackedBar || s.View.Kind == ViewType.StackedArea || s.View.Kind == ViewType.FullStackedBar;
                        if (st) { if (p.Value >= 0) pos += p.Value; else neg += p.Value; }
                        else { max = Math.Max(max, p.Value); min = Math.Min(min, p.Value); }
                    }
                max = Math.Max(max, pos); min = Math.Min(min, neg);
            }
            if (max <= min) max = min + 1;
            max = NiceCeiling(max);

            var font = xy.AxisX.Label.Font;
            int leftMargin = (int)g.MeasureString(max.ToString("0.##", CultureInfo.CurrentCulture), font).Width + 10;
            int bottomMargin = 22;
            if (xy.AxisY.Title.Visible && !string.IsNullOrEmpty(xy.AxisY.Title.Text)) leftMargin += 20;
            if (xy.AxisX.Title.Visible && !string.IsNullOrEmpty(xy.AxisX.Title.Text)) bottomMargin += 22;
            var plot = new Rectangle(area.X + leftMargin, area.Y + 4, Math.Max(10, area.Width - leftMargin - 6), Math.Max(10, area.Height - bottomMargin - 4));
            using (var b = new SolidBrush(xy.DefaultPaneBackColor)) g.FillRectangle(b, plot);

            Func<double, float> yOf = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
            int ticks = 5;
            for (int i = 0; i <= ticks; i++)
            {
                double v = min + (max - min) * i / ticks;
                float y = yOf(v);
                if (xy.AxisY.GridLines.Visible || i == 0) using (var p = new Pen(i == 0 ? xy.AxisY.Color : xy.AxisY.GridLines.Color)) g.DrawLine(p, plot.Left, y, plot.Right, y);
                string label = v.ToString("0.##", CultureInfo.CurrentCulture);
                var sz = g.MeasureString(label, font);
                using (var br = new SolidBrush(xy.AxisY.Label.TextColor)) g.DrawString(label, font, br, plot.Left - sz.Width - 3, y - sz.Height / 2);
            }
            using (var p = new Pen(xy.AxisX.Color)) g.DrawLine(p, plot.Left, plot.Top, plot.Left, plot.Bottom);

            int n = Math.Max(1, args.Count);
            float slot = plot.Width / (float)n;
            Func<object, float> xOf = a => plot.Left + slot * (args.IndexOf(a) + 0.5f);
            // Every how many arguments a label is written, so that the widest label has room.
            float labelWidth = args.Count == 0 ? 0 : args.Max(a => g.MeasureString(FormatArgument(a, xy.AxisX), font).Width) + 10;
            // Crowded argument labels are thinned by writing only every n-th one. Angle, Staggered
            // and ResolveOverlappingOptions are not read, whereas DevExpress can rotate or stagger
            // labels.
            int every = Math.Max(1, (int)Math.Ceiling(n * labelWidth / plot.Width));
            for (int i = 0; i < args.Count; i++)
            {
                float x = xOf(args[i]);
                if (xy.AxisX.GridLines.Visible) using (var p = new Pen(xy.AxisX.GridLines.Color)) g.DrawLine(p, x, plot.Top, x, plot.Bottom);
                if (i % every != 0) continue;
                string label = FormatArgument(args[i], xy.AxisX);
                var sz = g.MeasureString(label, font);
                using (var br = new SolidBrush(xy.AxisX.Label.TextColor)) g.DrawString(label, font, br, x - sz.Width / 2, plot.Bottom + 3);
            }
            if (xy.AxisX.Title.Visible && !string.IsNullOrEmpty(xy.AxisX.Title.Text))
                using (var br = new SolidBrush(xy.AxisX.Title.TextColor)) using (var sf = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(xy.AxisX.Title.Text, xy.AxisX.Title.Font, br, new RectangleF(plot.Left, plot.Bottom + 20, plot.Width, 22), sf);
            if (xy.AxisY.Title.Visible && !string.IsNullOrEmpty(xy.AxisY.Title.Text))
            {
                var state = g.Save();
                g.TranslateTransform(area.X + 2, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                using (var br = new SolidBrush(xy.AxisY.Title.TextColor)) using (var sf = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(xy.AxisY.Title.Text, xy.AxisY.Title.Font, br, new RectangleF(-plot.Height / 2f, 0, plot.Height, 20), sf);
                g.Restore(state);
            }

            // Bars: side by side for plain bars, one column per argument for stacked ones.
            var barSeries = visible.Where(s => s.View is BarSeriesView).ToList();
            var sideBySide = barSeries.Where(s => !(s.View is StackedBarSeriesView)).ToList();
            var stackBase = new Dictionary<object, double>();
            var stackNeg = new Dictionary<object, double>();
            float groupWidth = slot * 0.7f;
            int columns = sideBySide.Count + (barSeries.Any(s => s.View is StackedBarSeriesView) ? 1 : 0);
            float barWidth = columns == 0 ? 0 : groupWidth / columns;
            foreach (var s in barSeries)
            {
                int col = s.View is StackedBarSeriesView ? sideBySide.Count : sideBySide.IndexOf(s);
                var color = ColorOf(s);
                foreach (var p in pts[s])
                {
                    double baseV = 0;
                    if (s.View is StackedBarSeriesView)
                    {
                        var dict = p.Value >= 0 ? stackBase : stackNeg;
                        dict.TryGetValue(p.Argument ?? "", out baseV);
                        dict[p.Argument ?? ""] = baseV + p.Value;
                    }
                    float x = xOf(p.Argument) - groupWidth / 2 + col * barWidth;
                    float y1 = yOf(baseV + p.Value), y0 = yOf(baseV);
                    var r = new RectangleF(x, Math.Min(y0, y1), Math.Max(1, barWidth - 1), Math.Max(1, Math.Abs(y0 - y1)));
                    using (var b = new SolidBrush(p.Color.IsEmpty ? color : p.Color)) g.FillRectangle(b, r);
                    drawn.Add((r, p, s));
                    // Point labels are drawn only on bars, in white inside bars taller than 12
                    // pixels, while DevExpress shows them for other view types too.
                    if (s.LabelsVisibility == DefaultBoolean.True && p.Value != 0 && r.Height > 12)
                        using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                            g.DrawString(p.Value.ToString("0.##", CultureInfo.CurrentCulture), font, Brushes.White, r, sf);
                }
            }

            // Pie views are skipped here and nothing else draws them, since Diagram defaults to an
            // XY diagram. DevExpress draws pie series on a diagram of their own.
            foreach (var s in visible.Where(s => !(s.View is BarSeriesView) && !(s.View is PieSeriesView)))
            {
                var color = ColorOf(s);
                var list = pts[s].OrderBy(p => args.IndexOf(p.Argument)).Select(p => (p, pt: new PointF(xOf(p.Argument), yOf(p.Value)))).ToList();
                int thickness = s.View is LineSeriesView lv ? Math.Max(1, lv.LineStyle.Thickness) : 2;
                // Stacked areas count toward the stacked maximum above but are drawn at their own
                // values, not on top of one another as in DevExpress.
                if (s.View is AreaSeriesView && list.Count > 1)
                {
                    var poly = new List<PointF> { new PointF(list[0].pt.X, yOf(0)) };
                    poly.AddRange(list.Select(l => l.pt));
                    poly.Add(new PointF(list[list.Count - 1].pt.X, yOf(0)));
                    using (var b = new SolidBrush(Color.FromArgb(120, color))) g.FillPolygon(b, poly.ToArray());
                }
                if (s.View is LineSeriesView line && list.Count > 1)
                    using (var pen = new Pen(color, thickness))
                    {
                        var ds = line.LineStyle.DashStyle;
                        pen.DashStyle = ds == DashStyle.Dash ? System.Drawing.Drawing2D.DashStyle.Dash : ds == DashStyle.Dot ? System.Drawing.Drawing2D.DashStyle.Dot
                            : ds == DashStyle.DashDot ? System.Drawing.Drawing2D.DashStyle.DashDot : ds == DashStyle.DashDotDot ? System.Drawing.Drawing2D.DashStyle.DashDotDot : System.Drawing.Drawing2D.DashStyle.Solid;
                        pen.LineJoin = line.LineStyle.LineJoin;
                        g.DrawLines(pen, list.Select(l => l.pt).ToArray());
                    }
                foreach (var (p, pt) in list)
                {
                    var r = new RectangleF(pt.X - 4, pt.Y - 4, 8, 8);
                    using (var b = new SolidBrush(color)) g.FillEllipse(b, r);
                    drawn.Add((RectangleF.Inflate(r, 3, 3), p, s));
                }
            }
        }

        private static double NiceCeiling(double v)
        {
            if (v <= 0) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(v)));
            foreach (var m in new[] { 1, 2, 2.5, 5, 10 }) if (m * mag >= v) return m * mag;
            return 10 * mag;
        }

        private static string FormatArgument(object a, Axis axis)
        {
            if (a is DateTime d)
            {
                string pattern = axis.Label.TextPattern;
                // Label.TextPattern applies only to date arguments, and only as one whole
                // {A:format} placeholder. DevExpress patterns also format other arguments and may
                // hold text around placeholders.
                if (!string.IsNullOrEmpty(pattern) && pattern.StartsWith("{A:") && pattern.EndsWith("}")) return d.ToString(pattern.Substring(3, pattern.Length - 4));
                switch (axis.DateTimeScaleOptions.MeasureUnit)
                {
                    case DateTimeMeasureUnit.Hour: case DateTimeMeasureUnit.Minute: case DateTimeMeasureUnit.Second: return d.ToString("g");
                    case DateTimeMeasureUnit.Month: return d.ToString("MMM yyyy");
                    case DateTimeMeasureUnit.Year: return d.ToString("yyyy");
                    default: return d.ToString("d");
                }
            }
            return Convert.ToString(a, CultureInfo.CurrentCulture);
        }

        /// <summary>The series point or series drawn under a point of the control.</summary>
        public ChartHitInfo CalcHitInfo(Point pt) => CalcHitInfo(pt, false);

        public ChartHitInfo CalcHitInfo(Point pt, bool useFullHitTest)
        {
            var hit = new ChartHitInfo { HitPoint = pt };
            foreach (var (bounds, point, series) in drawn)
                if (bounds.Contains(pt)) { hit.SeriesPoint = point; hit.Series = series; }
            foreach (var (bounds, series) in legendRects)
                if (bounds.Contains(pt)) { hit.InLegend = true; if (hit.Series == null) hit.Series = series; }
            // InChartTitle is never set and useFullHitTest is ignored, so hits come only from the
            // rectangles of the last drawing. DevExpress also reports hits on titles.
            hit.InDiagram = hit.Series != null || ClientRectangle.Contains(pt);
            return hit;
        }

        public ChartHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        public void ExportToImage(string path, System.Drawing.Imaging.ImageFormat format)
        {
            using (var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (var g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(path, format);
            }
        }

        public void ExportToImage(string path, DevExpress.Drawing.DXImageFormat format) => ExportToImage(path, format.ToImageFormat());
        public void ExportToImage(System.IO.Stream stream, System.Drawing.Imaging.ImageFormat format)
        {
            using (var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (var g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(stream, format);
            }
        }

        /// <summary>Writes the points of every series as a table (one line a point).</summary>
        public void ExportToXlsx(string path) => ExportTable(path, "\t");
        public void ExportToXls(string path) => ExportTable(path, "\t");

        /// <summary>
        /// ExportToXlsx and ExportToXls both write tab-separated text with one line per point, not
        /// an Excel workbook as DevExpress produces.
        /// </summary>
        private void ExportTable(string path, string sep)
        {
            using (var w = new System.IO.StreamWriter(path))
            {
                w.WriteLine(string.Join(sep, "Series", "Argument", "Value"));
                foreach (var s in Series) foreach (var p in s.ActualPoints()) w.WriteLine(string.Join(sep, s.Name, Convert.ToString(p.Argument, CultureInfo.InvariantCulture), p.Value.ToString(CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>Writes the chart as a one-page PDF document holding its image.</summary>
        public void ExportToPdf(string path)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                ExportToImage(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                DevExpress.XtraPrinting.PdfWriter.WriteImagePage(path, ms.ToArray(), Math.Max(1, Width), Math.Max(1, Height));
            }
        }

        public void ShowPrintPreview() => new DevExpress.XtraPrinting.ControlPrinter(this, (g, r) => Draw(g, r)).ShowPreview();
        public void Print() => new DevExpress.XtraPrinting.ControlPrinter(this, (g, r) => Draw(g, r)).Print();
    }
}

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintSizeMode { None, Stretch, Zoom }
}

namespace DevExpress.Drawing
{
    /// <summary>An image format by name, as the exporting methods take it.</summary>
    public sealed class DXImageFormat
    {
        private readonly System.Drawing.Imaging.ImageFormat format;
        private DXImageFormat(System.Drawing.Imaging.ImageFormat format) { this.format = format; }
        public static DXImageFormat Png { get; } = new DXImageFormat(System.Drawing.Imaging.ImageFormat.Png);
        public static DXImageFormat Jpeg { get; } = new DXImageFormat(System.Drawing.Imaging.ImageFormat.Jpeg);
        public static DXImageFormat Bmp { get; } = new DXImageFormat(System.Drawing.Imaging.ImageFormat.Bmp);
        public static DXImageFormat Gif { get; } = new DXImageFormat(System.Drawing.Imaging.ImageFormat.Gif);
        public static DXImageFormat Tiff { get; } = new DXImageFormat(System.Drawing.Imaging.ImageFormat.Tiff);
        public System.Drawing.Imaging.ImageFormat ToImageFormat() => format;
    }
}
