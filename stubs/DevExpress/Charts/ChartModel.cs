// Stand-in for DevExpress (DevExpress.XtraCharts): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, Point, Line, StepLine, Spline, Area, Pie }
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum MarkerKind { Square, Diamond, Triangle, InvertedTriangle, Circle, Plus, Cross, Star, Pentagon, Hexagon }
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum AxisAlignment { Near, Zero, Far }
    public enum ConstantLineTitleAlignment { Near, Far, Center }
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { Top, TopOutside, Center, Bottom, BottomOutside }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum NumericFormat { General, Scientific, FixedPoint, Currency, Percent, Number }
    public enum PaneLayoutDirection { Vertical, Horizontal }
    public enum PaneSizeMode { UseWeight, UseSizeInPixels }
    public enum PieExplodeMode { None, All, MinValue, MaxValue, UsePoints, UseFilters }
    public enum ResolveOverlappingMode { None, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }

    /// <summary>A point: an argument (text, number or date) and its values.</summary>
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            RawArgument = argument;
            Values = values ?? new double[0];
        }

        internal object RawArgument { get; private set; }

        public string Argument
        {
            get
            {
                if (RawArgument is DateTime) return ((DateTime)RawArgument).ToString(CultureInfo.CurrentCulture);
                return Convert.ToString(RawArgument, CultureInfo.CurrentCulture) ?? string.Empty;
            }
            set { RawArgument = value; }
        }

        public double NumericalArgument
        {
            get
            {
                if (RawArgument is DateTime) return ((DateTime)RawArgument).ToOADate();
                double d;
                return RawArgument is IConvertible && double.TryParse(Convert.ToString(RawArgument, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
        }

        public DateTime DateTimeArgument
        {
            get { return RawArgument is DateTime ? (DateTime)RawArgument : DateTime.MinValue; }
        }

        public double[] Values { get; set; }

        public object Tag { get; set; }
    }

    public class SeriesPointCollection : IEnumerable<SeriesPoint>
    {
        private readonly List<SeriesPoint> _list = new List<SeriesPoint>();
        private readonly Series _owner;

        internal SeriesPointCollection(Series owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public SeriesPoint this[int index] { get { return _list[index]; } }

        public int Add(SeriesPoint point)
        {
            _list.Add(point);
            _owner.Changed();
            return _list.Count - 1;
        }

        public void AddRange(SeriesPoint[] points)
        {
            _list.AddRange(points);
            _owner.Changed();
        }

        public void Insert(int index, SeriesPoint point)
        {
            _list.Insert(index, point);
            _owner.Changed();
        }

        public void Remove(SeriesPoint point)
        {
            _list.Remove(point);
            _owner.Changed();
        }

        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
            _owner.Changed();
        }

        public void Clear()
        {
            _list.Clear();
            _owner.Changed();
        }

        public IEnumerator<SeriesPoint> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class LineStyle
    {
        public LineStyle()
        {
            DashStyle = DashStyle.Solid;
            Thickness = 1;
        }

        public DashStyle DashStyle { get; set; }
        public int Thickness { get; set; }
    }

    public class MarkerOptions
    {
        public MarkerOptions()
        {
            Kind = MarkerKind.Circle;
            Size = 6;
        }

        public MarkerKind Kind { get; set; }
        public int Size { get; set; }
        public bool Visible { get; set; }
        public Color Color { get; set; }
    }

    public abstract class SeriesViewBase
    {
        public Color Color { get; set; }
        internal abstract ViewType Kind { get; }
    }

    /// <summary>The view of a series drawn on an XY diagram: its axes and pane.</summary>
    public abstract class XYDiagramSeriesViewBase : SeriesViewBase
    {
        public AxisXBase AxisX { get; set; }
        public AxisYBase AxisY { get; set; }
        public XYDiagramPaneBase Pane { get; set; }
    }

    public class LineSeriesView : XYDiagramSeriesViewBase
    {
        private readonly LineStyle _lineStyle = new LineStyle();
        private readonly MarkerOptions _lineMarkerOptions = new MarkerOptions();

        public LineStyle LineStyle { get { return _lineStyle; } }
        public MarkerOptions LineMarkerOptions { get { return _lineMarkerOptions; } }
        public bool MarkerVisibility { get; set; }
        internal override ViewType Kind { get { return ViewType.Line; } }
    }

    public class StepLineSeriesView : LineSeriesView
    {
        internal override ViewType Kind { get { return ViewType.StepLine; } }
    }

    public class SplineSeriesView : LineSeriesView
    {
    }

    public class PointSeriesView : LineSeriesView
    {
        internal override ViewType Kind { get { return ViewType.Point; } }
    }

    public class AreaSeriesView : LineSeriesView
    {
        internal override ViewType Kind { get { return ViewType.Area; } }
    }

    public class BarSeriesView : XYDiagramSeriesViewBase
    {
        public double BarWidth { get; set; }
        internal override ViewType Kind { get { return ViewType.Bar; } }
    }

    public class SideBySideBarSeriesView : BarSeriesView
    {
    }

    public class StackedBarSeriesView : BarSeriesView
    {
    }

    public class PieSeriesView : SeriesViewBase
    {
        public PieExplodeMode ExplodeMode { get; set; }
        internal override ViewType Kind { get { return ViewType.Pie; } }
    }

    /// <summary>
    /// The labels of a series. The designers bracket their settings with BeginInit/EndInit, which
    /// have nothing to defer here.
    /// </summary>
    public class SeriesLabelBase : System.ComponentModel.ISupportInitialize
    {
        public SeriesLabelBase()
        {
            Visible = true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public bool Visible { get; set; }
        public bool LineVisible { get; set; }
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
        public int ResolveOverlappingMinIndent { get; set; }
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase
    {
    }

    public class PointSeriesLabel : SeriesLabelBase
    {
    }

    public class PieSeriesLabel : SeriesLabelBase
    {
    }

    /// <summary>The settings that new series take (the template of a chart).</summary>
    public class SeriesBase
    {
        private SeriesLabelBase _label = new SeriesLabelBase();

        public SeriesLabelBase Label
        {
            get { return _label; }
            set { _label = value ?? new SeriesLabelBase(); }
        }

        public DefaultBoolean LabelsVisibility { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
    }

    /// <summary>A named list of points shown in one view (line, bar, pie...).</summary>
    public class Series : SeriesBase
    {
        private readonly SeriesPointCollection _points;
        private SeriesViewBase _view;

        public Series()
        {
            _points = new SeriesPointCollection(this);
            Name = string.Empty;
            _view = new LineSeriesView();
            ArgumentScaleType = ScaleType.Auto;
            ValueScaleType = ScaleType.Numerical;
            Visible = true;
        }

        public Series(string name, ViewType viewType) : this()
        {
            Name = name;
            _view = CreateView(viewType);
        }

        public string Name { get; set; }
        public bool Visible { get; set; }
        public object Tag { get; set; }
        public SeriesPointCollection Points { get { return _points; } }
        public string ArgumentDataMember { get; set; }
        public ChartControl Owner { get; internal set; }

        public SeriesViewBase View
        {
            get { return _view; }
            set { _view = value ?? new LineSeriesView(); Changed(); }
        }

        internal void Changed()
        {
            if (Owner != null) Owner.OnSeriesChanged();
        }

        internal static SeriesViewBase CreateView(ViewType viewType)
        {
            switch (viewType)
            {
                case ViewType.Bar: return new SideBySideBarSeriesView();
                case ViewType.StackedBar: return new StackedBarSeriesView();
                case ViewType.StepLine: return new StepLineSeriesView();
                case ViewType.Spline: return new SplineSeriesView();
                case ViewType.Point: return new PointSeriesView();
                case ViewType.Area: return new AreaSeriesView();
                case ViewType.Pie: return new PieSeriesView();
                default: return new LineSeriesView();
            }
        }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> _list = new List<Series>();
        private readonly ChartControl _owner;

        internal SeriesCollection(ChartControl owner)
        {
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public Series this[int index] { get { return _list[index]; } }

        public Series this[string name] { get { return _list.Find(s => s.Name == name); } }

        public int Add(Series series)
        {
            _list.Add(series);
            series.Owner = _owner;
            _owner.OnSeriesChanged();
            return _list.Count - 1;
        }

        public void AddRange(Series[] series)
        {
            foreach (Series s in series) Add(s);
        }

        public void Remove(Series series)
        {
            if (_list.Remove(series)) _owner.OnSeriesChanged();
        }

        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
            _owner.OnSeriesChanged();
        }

        public bool Contains(Series series)
        {
            return _list.Contains(series);
        }

        public void Clear()
        {
            _list.Clear();
            _owner.OnSeriesChanged();
        }

        public IEnumerator<Series> GetEnumerator()
        {
            return new List<Series>(_list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ScrollingRange
    {
        public bool SideMarginsEnabled { get; set; }
    }

    /// <summary>The range an axis shows: automatic from the data, or set by SetMinMaxValues.</summary>
    public class AxisRange
    {
        private readonly ScrollingRange _scrollingRange = new ScrollingRange();

        public AxisRange()
        {
            Auto = true;
            SideMarginsEnabled = true;
        }

        public bool Auto { get; set; }
        public object MinValue { get; private set; }
        public object MaxValue { get; private set; }
        public bool SideMarginsEnabled { get; set; }
        public ScrollingRange ScrollingRange { get { return _scrollingRange; } }

        public void SetMinMaxValues(object minValue, object maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Auto = false;
        }

        public void SetInternalMinMaxValues(object min, object max)
        {
            SetMinMaxValues(min, max);
        }
    }

    public class GridLines
    {
        public bool Visible { get; set; }
        public bool MinorVisible { get; set; }
        public Color Color { get; set; }
    }

    public class ResolveOverlappingOptions
    {
        public bool AllowHide { get; set; }
        public bool AllowRotate { get; set; }
        public bool AllowStagger { get; set; }
        public int MinIndent { get; set; }
    }

    public class AxisLabel
    {
        private readonly ResolveOverlappingOptions _resolveOverlappingOptions = new ResolveOverlappingOptions();

        public AxisLabel()
        {
            Visible = true;
        }

        public bool Visible { get; set; }
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public ResolveOverlappingOptions ResolveOverlappingOptions { get { return _resolveOverlappingOptions; } }
    }

    public class Title
    {
        public string Text { get; set; }
        public bool Visible { get; set; }
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public bool Antialiasing { get; set; }
    }

    public class AxisTitle : Title
    {
        public StringAlignment Alignment { get; set; }
    }

    public class ChartTitle : Title
    {
        public ChartTitle()
        {
            Visible = true;
        }
    }

    public class ChartTitleCollection : IEnumerable<ChartTitle>
    {
        private readonly List<ChartTitle> _list = new List<ChartTitle>();

        public int Count { get { return _list.Count; } }

        public ChartTitle this[int index] { get { return _list[index]; } }

        public void Add(ChartTitle title)
        {
            _list.Add(title);
        }

        public void AddRange(ChartTitle[] titles)
        {
            _list.AddRange(titles);
        }

        public void Clear()
        {
            _list.Clear();
        }

        public IEnumerator<ChartTitle> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NumericOptions
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; }
    }

    public class ConstantLineTitle : Title
    {
        public ConstantLineTitleAlignment Alignment { get; set; }
        public bool ShowBelowLine { get; set; }
    }

    /// <summary>A horizontal (on a Y axis) or vertical line at a fixed value.</summary>
    public class ConstantLine
    {
        private readonly LineStyle _lineStyle = new LineStyle();
        private readonly ConstantLineTitle _title = new ConstantLineTitle();

        public ConstantLine() : this(string.Empty) { }

        public ConstantLine(string name)
        {
            Name = name;
            Visible = true;
            ShowInLegend = true;
            Color = Color.Red;
            _title.Text = name;
            _title.Visible = true;
        }

        public ConstantLine(string name, object axisValue) : this(name)
        {
            AxisValue = axisValue;
        }

        public string Name { get; set; }
        public object AxisValue { get; set; }
        public Color Color { get; set; }
        public bool ShowBehind { get; set; }
        public bool ShowInLegend { get; set; }
        public bool Visible { get; set; }
        public LineStyle LineStyle { get { return _lineStyle; } }
        public ConstantLineTitle Title { get { return _title; } }
    }

    public class ConstantLineCollection : List<ConstantLine>
    {
    }

    public abstract class AxisBase
    {
        private readonly AxisRange _range = new AxisRange();
        private readonly GridLines _gridLines = new GridLines();
        private readonly AxisLabel _label = new AxisLabel();
        private readonly AxisTitle _title = new AxisTitle();
        private readonly NumericOptions _numericOptions = new NumericOptions();
        private readonly ConstantLineCollection _constantLines = new ConstantLineCollection();

        protected AxisBase(string name)
        {
            Name = name;
            Visible = true;
            LogarithmicBase = 10;
        }

        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool Logarithmic { get; set; }
        public double LogarithmicBase { get; set; }
        public AxisAlignment Alignment { get; set; }
        public Color Color { get; set; }
        public AxisRange Range { get { return _range; } }
        public GridLines GridLines { get { return _gridLines; } }
        public AxisLabel Label { get { return _label; } }
        public AxisTitle Title { get { return _title; } }
        public NumericOptions NumericOptions { get { return _numericOptions; } }
        public ConstantLineCollection ConstantLines { get { return _constantLines; } }
    }

    public abstract class AxisXBase : AxisBase
    {
        protected AxisXBase(string name) : base(name) { }
    }

    public abstract class AxisYBase : AxisBase
    {
        protected AxisYBase(string name) : base(name) { }
    }

    public class AxisX : AxisXBase
    {
        public AxisX() : base("Primary AxisX") { }
    }

    public class AxisY : AxisYBase
    {
        public AxisY() : base("Primary AxisY")
        {
            GridLines.Visible = true;
        }
    }

    public class SecondaryAxisX : AxisXBase
    {
        public SecondaryAxisX() : this(string.Empty) { }

        public SecondaryAxisX(string name) : base(name)
        {
            Alignment = AxisAlignment.Far;
        }
    }

    public class SecondaryAxisY : AxisYBase
    {
        public SecondaryAxisY() : this(string.Empty) { }

        public SecondaryAxisY(string name) : base(name)
        {
            Alignment = AxisAlignment.Far;
        }
    }

    public class SecondaryAxisXCollection : List<SecondaryAxisX>
    {
    }

    public class SecondaryAxisYCollection : List<SecondaryAxisY>
    {
    }

    public abstract class XYDiagramPaneBase
    {
        protected XYDiagramPaneBase(string name)
        {
            Name = name;
            Weight = 1;
            Visible = true;
        }

        public string Name { get; set; }
        public Color BackColor { get; set; }
        public double Weight { get; set; }
        public int SizeInPixels { get; set; }
        public PaneSizeMode SizeMode { get; set; }
        public bool Visible { get; set; }
    }

    public class XYDiagramDefaultPane : XYDiagramPaneBase
    {
        public XYDiagramDefaultPane() : base("Default Pane") { }
    }

    public class XYDiagramPane : XYDiagramPaneBase
    {
        public XYDiagramPane() : this(string.Empty) { }

        public XYDiagramPane(string name) : base(name) { }
    }

    public class XYDiagramPaneCollection : List<XYDiagramPane>
    {
    }

    public class ScrollingOptions
    {
        public bool UseKeyboard { get; set; }
        public bool UseMouse { get; set; }
        public bool UseScrollBars { get; set; }
        public bool UseTouchDevice { get; set; }
    }

    public abstract class Diagram
    {
    }

    public abstract class XYDiagram2D : Diagram
    {
        private readonly XYDiagramDefaultPane _defaultPane = new XYDiagramDefaultPane();
        private readonly XYDiagramPaneCollection _panes = new XYDiagramPaneCollection();
        private readonly ScrollingOptions _scrollingOptions = new ScrollingOptions();

        public XYDiagramDefaultPane DefaultPane { get { return _defaultPane; } }
        public XYDiagramPaneCollection Panes { get { return _panes; } }
        public ScrollingOptions ScrollingOptions { get { return _scrollingOptions; } }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
        public int PaneDistance { get; set; }
        public PaneLayoutDirection PaneLayoutDirection { get; set; }
    }

    /// <summary>The diagram of line and bar series: primary and secondary axes, panes.</summary>
    public class XYDiagram : XYDiagram2D
    {
        private readonly AxisX _axisX = new AxisX();
        private readonly AxisY _axisY = new AxisY();
        private readonly SecondaryAxisXCollection _secondaryAxesX = new SecondaryAxisXCollection();
        private readonly SecondaryAxisYCollection _secondaryAxesY = new SecondaryAxisYCollection();

        public AxisX AxisX { get { return _axisX; } }
        public AxisY AxisY { get { return _axisY; } }
        public SecondaryAxisXCollection SecondaryAxesX { get { return _secondaryAxesX; } }
        public SecondaryAxisYCollection SecondaryAxesY { get { return _secondaryAxesY; } }
        public bool Rotated { get; set; }
    }

    public class XYDiagram3D : Diagram
    {
        private readonly AxisX _axisX = new AxisX();
        private readonly AxisY _axisY = new AxisY();

        public AxisX AxisX { get { return _axisX; } }
        public AxisY AxisY { get { return _axisY; } }
    }

    public class RadarDiagram : Diagram
    {
        private readonly AxisY _axisY = new AxisY();

        public AxisY AxisY { get { return _axisY; } }
    }

    public class SimpleDiagram : Diagram
    {
    }

    public class Legend
    {
        public Legend()
        {
            Visible = true;
            AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
            AlignmentVertical = LegendAlignmentVertical.Top;
            MaxHorizontalPercentage = 100;
        }

        public bool Visible { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public LegendDirection Direction { get; set; }
        public double MaxHorizontalPercentage { get; set; }
    }

    public class ChartHitInfo
    {
        internal ChartHitInfo(Series series, SeriesPoint point)
        {
            Series = series;
            SeriesPoint = point;
        }

        public Series Series { get; private set; }
        public SeriesPoint SeriesPoint { get; private set; }
        public bool InSeries { get { return Series != null; } }
    }
}
