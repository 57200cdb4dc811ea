// Stand-in for DevExpress (DevExpress.XtraCharts): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Draws its series plainly with GDI+: lines, step lines and bars on an XY diagram (with its
    /// panes and secondary Y axes, constant lines and legend), or a pie. When the X range is a
    /// window of a longer qualitative axis and scrolling is on, a scroll bar moves the window.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] Palette =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple,
            Color.Teal, Color.Crimson, Color.SaddleBrown, Color.SlateGray, Color.DeepPink
        };

        private readonly SeriesCollection _series;
        private readonly SeriesBase _seriesTemplate = new SeriesBase();
        private readonly Legend _legend = new Legend();
        private readonly ChartTitleCollection _titles = new ChartTitleCollection();
        private readonly List<KeyValuePair<PointF, KeyValuePair<Series, SeriesPoint>>> _drawnPoints = new List<KeyValuePair<PointF, KeyValuePair<Series, SeriesPoint>>>();
        private readonly HScrollBar _scrollBar = new HScrollBar();
        private Diagram _diagram;
        private int _scrollOffset;

        public ChartControl()
        {
            _series = new SeriesCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            _scrollBar.Dock = DockStyle.Bottom;
            _scrollBar.Visible = false;
            _scrollBar.Scroll += delegate { _scrollOffset = _scrollBar.Value; Invalidate(); };
            Controls.Add(_scrollBar);
        }

        public SeriesCollection Series { get { return _series; } }
        public SeriesBase SeriesTemplate { get { return _seriesTemplate; } }
        public Legend Legend { get { return _legend; } }
        public ChartTitleCollection Titles { get { return _titles; } }
        public object DataSource { get; set; }

        /// <summary>The diagram of the series: an XYDiagram, or null before a series is added.</summary>
        public Diagram Diagram
        {
            get { return _diagram; }
            set { _diagram = value; Invalidate(); }
        }

        /// <summary>Replaces the series (designer code).</summary>
        public Series[] SeriesSerializable
        {
            get { return new List<Series>(_series).ToArray(); }
            set
            {
                _series.Clear();
                if (value != null) _series.AddRange(value);
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            Invalidate();
        }

        internal void OnSeriesChanged()
        {
            if (_diagram == null && _series.Count > 0)
                _diagram = _series[0].View is PieSeriesView ? (Diagram)new SimpleDiagram() : new XYDiagram();
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Invalidate);
        }

        public ChartHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        /// <summary>The drawn point nearest to the location (within a few pixels), if any.</summary>
        public ChartHitInfo CalcHitInfo(Point point)
        {
            double best = 8 * 8;
            KeyValuePair<Series, SeriesPoint> found = new KeyValuePair<Series, SeriesPoint>();
            foreach (KeyValuePair<PointF, KeyValuePair<Series, SeriesPoint>> drawn in _drawnPoints)
            {
                double dx = drawn.Key.X - point.X, dy = drawn.Key.Y - point.Y;
                double d = dx * dx + dy * dy;
                if (d <= best)
                {
                    best = d;
                    found = drawn.Value;
                }
            }
            return new ChartHitInfo(found.Key, found.Value);
        }

        private Color ColorOf(Series series, int index)
        {
            if (!series.View.Color.IsEmpty) return series.View.Color;
            return Palette[index % Palette.Length];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _drawnPoints.Clear();
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle area = ClientRectangle;
            if (_scrollBar.Visible) area.Height -= _scrollBar.Height;
            area.Inflate(-6, -6);
            foreach (ChartTitle title in _titles)
            {
                if (!title.Visible || string.IsNullOrEmpty(title.Text)) continue;
                Font font = title.Font ?? new Font(Font.FontFamily, Font.Size + 4);
                Size size = TextRenderer.MeasureText(title.Text, font);
                TextRenderer.DrawText(g, title.Text, font, new Rectangle(area.X, area.Y, area.Width, size.Height), title.TextColor.IsEmpty ? ForeColor : title.TextColor, TextFormatFlags.HorizontalCenter);
                area.Y += size.Height + 2;
                area.Height -= size.Height + 2;
            }
            List<Series> visible = new List<Series>();
            foreach (Series s in _series) if (s.Visible) visible.Add(s);
            if (visible.Count == 0) return;
            if (_legend.Visible) area = DrawLegend(g, area, visible);
            if (_diagram is SimpleDiagram || visible[0].View is PieSeriesView) DrawPie(g, area, visible[0]);
            else DrawXY(g, area, visible, _diagram as XYDiagram ?? new XYDiagram());
        }

        private Rectangle DrawLegend(Graphics g, Rectangle area, List<Series> series)
        {
            int rowHeight = Font.Height + 4;
            bool bottom = _legend.AlignmentVertical == LegendAlignmentVertical.BottomOutside || _legend.Direction == LegendDirection.LeftToRight;
            if (bottom)
            {
                int x = area.X;
                Rectangle row = new Rectangle(area.X, area.Bottom - rowHeight, area.Width, rowHeight);
                int width = 0;
                foreach (Series s in series) width += TextRenderer.MeasureText(s.Name, Font).Width + 24;
                if (_legend.AlignmentHorizontal == LegendAlignmentHorizontal.Center) x = area.X + Math.Max(0, (area.Width - width) / 2);
                for (int i = 0; i < series.Count; i++)
                {
                    using (Brush brush = new SolidBrush(ColorOf(series[i], _series.IndexOfSeries(series[i]))))
                        g.FillRectangle(brush, x, row.Y + 4, 10, 10);
                    Size size = TextRenderer.MeasureText(series[i].Name, Font);
                    TextRenderer.DrawText(g, series[i].Name, Font, new Point(x + 14, row.Y + 2), ForeColor);
                    x += size.Width + 24;
                }
                area.Height -= rowHeight;
                return area;
            }
            int legendWidth = 0;
            foreach (Series s in series) legendWidth = Math.Max(legendWidth, TextRenderer.MeasureText(s.Name, Font).Width + 20);
            legendWidth = Math.Min(legendWidth, area.Width / 3);
            int y = area.Y;
            for (int i = 0; i < series.Count; i++)
            {
                using (Brush brush = new SolidBrush(ColorOf(series[i], _series.IndexOfSeries(series[i]))))
                    g.FillRectangle(brush, area.Right - legendWidth, y + 3, 10, 10);
                TextRenderer.DrawText(g, series[i].Name, Font, new Rectangle(area.Right - legendWidth + 14, y, legendWidth - 14, rowHeight), ForeColor, TextFormatFlags.EndEllipsis);
                y += rowHeight;
            }
            area.Width -= legendWidth + 6;
            return area;
        }

        private void DrawPie(Graphics g, Rectangle area, Series series)
        {
            double total = 0;
            foreach (SeriesPoint p in series.Points) if (p.Values.Length > 0 && p.Values[0] > 0) total += p.Values[0];
            if (total <= 0) return;
            int d = Math.Min(area.Width, area.Height) - 20;
            if (d <= 0) return;
            Rectangle pie = new Rectangle(area.X + (area.Width - d) / 2, area.Y + (area.Height - d) / 2, d, d);
            float angle = -90;
            int index = 0;
            foreach (SeriesPoint p in series.Points)
            {
                if (p.Values.Length == 0 || p.Values[0] <= 0) continue;
                float sweep = (float)(p.Values[0] / total * 360);
                using (Brush brush = new SolidBrush(Palette[index++ % Palette.Length])) g.FillPie(brush, pie, angle, sweep);
                double mid = (angle + sweep / 2) * Math.PI / 180;
                PointF label = new PointF((float)(pie.X + d / 2.0 + Math.Cos(mid) * d / 3), (float)(pie.Y + d / 2.0 + Math.Sin(mid) * d / 3));
                _drawnPoints.Add(new KeyValuePair<PointF, KeyValuePair<Series, SeriesPoint>>(label, new KeyValuePair<Series, SeriesPoint>(series, p)));
                if (series.LabelsVisibility != Utils.DefaultBoolean.False)
                    TextRenderer.DrawText(g, p.Argument, Font, Point.Round(label), Color.Black);
                angle += sweep;
            }
        }

        private sealed class Pane
        {
            public XYDiagramPaneBase Definition;
            public Rectangle Bounds;
        }

        private void DrawXY(Graphics g, Rectangle area, List<Series> series, XYDiagram diagram)
        {
            // The X axis: categories in order of first use, or numbers (dates as OLE dates).
            bool numericX = false;
            foreach (Series s in series)
            {
                if (s.ArgumentScaleType == ScaleType.Numerical || s.ArgumentScaleType == ScaleType.DateTime) numericX = true;
                else if (s.ArgumentScaleType == ScaleType.Auto && s.Points.Count > 0)
                {
                    object raw = s.Points[0].RawArgument;
                    if (raw is DateTime || (raw is IConvertible && !(raw is string))) numericX = true;
                }
            }
            List<string> categories = new List<string>();
            Dictionary<string, int> categoryIndex = new Dictionary<string, int>();
            double minX = double.MaxValue, maxX = double.MinValue;
            foreach (Series s in series)
                foreach (SeriesPoint p in s.Points)
                {
                    if (numericX)
                    {
                        minX = Math.Min(minX, p.NumericalArgument);
                        maxX = Math.Max(maxX, p.NumericalArgument);
                    }
                    else if (!categoryIndex.ContainsKey(p.Argument))
                    {
                        categoryIndex.Add(p.Argument, categories.Count);
                        categories.Add(p.Argument);
                    }
                }
            if (!numericX)
            {
                minX = -0.5;
                maxX = categories.Count - 0.5;
            }
            if (minX > maxX) return;
            AxisRange rangeX = diagram.AxisX.Range;
            bool scrollable = false;
            if (!rangeX.Auto && rangeX.MinValue != null && rangeX.MaxValue != null)
            {
                double lo = AxisValue(rangeX.MinValue, numericX, categoryIndex);
                double hi = AxisValue(rangeX.MaxValue, numericX, categoryIndex);
                if (!double.IsNaN(lo) && !double.IsNaN(hi) && hi >= lo)
                {
                    if (!numericX)
                    {
                        int window = (int)(hi - lo);
                        scrollable = diagram.EnableAxisXScrolling && window + 1 < categories.Count;
                        if (scrollable)
                        {
                            _scrollBar.Minimum = 0;
                            _scrollBar.Maximum = categories.Count - 1;
                            _scrollBar.LargeChange = window + 1;
                            if (!_scrollBar.Visible) _scrollOffset = (int)lo;
                            _scrollOffset = Math.Max(0, Math.Min(_scrollOffset, categories.Count - window - 1));
                            _scrollBar.Value = _scrollOffset;
                            lo = _scrollOffset;
                            hi = _scrollOffset + window;
                        }
                        minX = lo - 0.5;
                        maxX = hi + 0.5;
                    }
                    else if (hi > lo)
                    {
                        minX = lo;
                        maxX = hi;
                    }
                }
            }
            if (_scrollBar.Visible != scrollable) BeginInvoke((MethodInvoker)delegate { _scrollBar.Visible = scrollable; Invalidate(); });
            if (maxX <= minX) maxX = minX + 1;

            // Panes, split by weight.
            List<Pane> panes = new List<Pane>();
            panes.Add(new Pane { Definition = diagram.DefaultPane });
            foreach (XYDiagramPane pane in diagram.Panes) if (pane.Visible) panes.Add(new Pane { Definition = pane });
            Rectangle plot = Rectangle.FromLTRB(area.Left + 60, area.Top + 4, area.Right - (diagram.SecondaryAxesY.Count > 0 ? 60 : 10), area.Bottom - Font.Height - 8);
            if (plot.Width <= 10 || plot.Height <= 10) return;
            double totalWeight = 0;
            foreach (Pane p in panes) totalWeight += Math.Max(0.1, p.Definition.Weight);
            int gap = panes.Count > 1 ? Math.Max(diagram.PaneDistance, 6) : 0;
            int available = plot.Height - gap * (panes.Count - 1);
            int top = plot.Top;
            foreach (Pane p in panes)
            {
                int h = (int)(available * Math.Max(0.1, p.Definition.Weight) / totalWeight);
                p.Bounds = new Rectangle(plot.Left, top, plot.Width, h);
                top += h + gap;
            }

            Func<double, float> toX = x => (float)(plot.Left + (x - minX) / (maxX - minX) * plot.Width);
            Func<SeriesPoint, double> argOf = p => numericX ? p.NumericalArgument : categoryIndex[p.Argument];

            foreach (Pane pane in panes)
            {
                g.DrawRectangle(Pens.Gray, pane.Bounds);
                List<AxisYBase> axes = new List<AxisYBase>();
                foreach (Series s in series)
                {
                    if (PaneOf(s, diagram) != pane.Definition) continue;
                    AxisYBase axis = AxisYOf(s, diagram);
                    if (!axes.Contains(axis)) axes.Add(axis);
                }
                int barSeries = 0;
                foreach (Series s in series) if (PaneOf(s, diagram) == pane.Definition && s.View is BarSeriesView) barSeries++;
                int barIndex = 0;
                foreach (AxisYBase axis in axes)
                {
                    double minY, maxY;
                    YRange(series, diagram, pane.Definition, axis, minX, maxX, argOf, out minY, out maxY);
                    Rectangle bounds = pane.Bounds;
                    Func<double, float> toY = y => (float)(bounds.Bottom - (y - minY) / (maxY - minY) * bounds.Height);
                    bool primary = axis == diagram.AxisY;
                    DrawAxisY(g, axis, bounds, minY, maxY, toY, primary);
                    foreach (ConstantLine line in axis.ConstantLines)
                    {
                        if (!line.Visible || line.AxisValue == null) continue;
                        double value = Convert.ToDouble(line.AxisValue, CultureInfo.InvariantCulture);
                        if (value < minY || value > maxY) continue;
                        float y = toY(value);
                        using (Pen pen = new Pen(line.Color, Math.Max(1, line.LineStyle.Thickness)))
                        {
                            pen.DashStyle = ToDash(line.LineStyle.DashStyle);
                            g.DrawLine(pen, bounds.Left, y, bounds.Right, y);
                        }
                        if (line.Title.Visible && !string.IsNullOrEmpty(line.Title.Text))
                        {
                            Color color = line.Title.TextColor.IsEmpty ? line.Color : line.Title.TextColor;
                            Size size = TextRenderer.MeasureText(line.Title.Text, Font);
                            int x = line.Title.Alignment == ConstantLineTitleAlignment.Far ? bounds.Right - size.Width - 2 : bounds.Left + 2;
                            TextRenderer.DrawText(g, line.Title.Text, Font, new Point(x, (int)y - (line.Title.ShowBelowLine ? -2 : size.Height)), color);
                        }
                    }
                    foreach (Series s in series)
                    {
                        if (PaneOf(s, diagram) != pane.Definition || AxisYOf(s, diagram) != axis) continue;
                        Color color = ColorOf(s, _series.IndexOfSeries(s));
                        if (s.View is BarSeriesView) DrawBars(g, s, color, bounds, toX, toY, argOf, minX, maxX, minY, numericX, barIndex++, barSeries, categories.Count);
                        else DrawLine(g, s, (LineSeriesView)(s.View as LineSeriesView ?? new LineSeriesView()), color, bounds, toX, toY, argOf, minX, maxX);
                    }
                }
            }
            DrawAxisX(g, plot, panes[panes.Count - 1].Bounds, minX, maxX, toX, numericX, categories, diagram.AxisX);
        }

        private static double AxisValue(object value, bool numeric, Dictionary<string, int> categories)
        {
            if (value is DateTime) return ((DateTime)value).ToOADate();
            if (!numeric)
            {
                string text = value as string;
                if (text != null)
                {
                    int index;
                    return categories.TryGetValue(text, out index) ? index : double.NaN;
                }
            }
            try
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return double.NaN;
            }
            catch (InvalidCastException)
            {
                return double.NaN;
            }
        }

        private static XYDiagramPaneBase PaneOf(Series s, XYDiagram diagram)
        {
            XYDiagramSeriesViewBase view = s.View as XYDiagramSeriesViewBase;
            return view != null && view.Pane != null ? view.Pane : diagram.DefaultPane;
        }

        private static AxisYBase AxisYOf(Series s, XYDiagram diagram)
        {
            XYDiagramSeriesViewBase view = s.View as XYDiagramSeriesViewBase;
            return view != null && view.AxisY != null ? view.AxisY : diagram.AxisY;
        }

        private static void YRange(List<Series> series, XYDiagram diagram, XYDiagramPaneBase pane, AxisYBase axis, double minX, double maxX,
            Func<SeriesPoint, double> argOf, out double minY, out double maxY)
        {
            if (!axis.Range.Auto && axis.Range.MinValue != null && axis.Range.MaxValue != null)
            {
                minY = Convert.ToDouble(axis.Range.MinValue, CultureInfo.InvariantCulture);
                maxY = Convert.ToDouble(axis.Range.MaxValue, CultureInfo.InvariantCulture);
                if (maxY > minY) return;
            }
            minY = double.MaxValue;
            maxY = double.MinValue;
            bool hasBars = false;
            foreach (Series s in series)
            {
                if (PaneOf(s, diagram) != pane || AxisYOf(s, diagram) != axis) continue;
                hasBars |= s.View is BarSeriesView;
                foreach (SeriesPoint p in s.Points)
                {
                    double x = argOf(p);
                    if (x < minX || x > maxX) continue;
                    foreach (double v in p.Values)
                    {
                        minY = Math.Min(minY, v);
                        maxY = Math.Max(maxY, v);
                    }
                }
            }
            foreach (ConstantLine line in axis.ConstantLines)
            {
                if (!line.Visible || line.AxisValue == null) continue;
                double v = Convert.ToDouble(line.AxisValue, CultureInfo.InvariantCulture);
                minY = Math.Min(minY, v);
                maxY = Math.Max(maxY, v);
            }
            if (minY > maxY)
            {
                minY = 0;
                maxY = 1;
            }
            if (hasBars && minY > 0) minY = 0;
            double margin = (maxY - minY) * 0.05;
            if (margin == 0) margin = Math.Abs(maxY) * 0.05 + 1;
            if (!hasBars || minY < 0) minY -= margin;
            maxY += margin;
        }

        private void DrawAxisY(Graphics g, AxisYBase axis, Rectangle bounds, double minY, double maxY, Func<double, float> toY, bool primary)
        {
            Color textColor = axis.Label.TextColor.IsEmpty ? ForeColor : axis.Label.TextColor;
            const int ticks = 5;
            for (int i = 0; i <= ticks; i++)
            {
                double value = minY + (maxY - minY) * i / ticks;
                float y = toY(value);
                if (primary && axis.GridLines.Visible) g.DrawLine(Pens.Gainsboro, bounds.Left, y, bounds.Right, y);
                string text = FormatValue(value, axis.NumericOptions);
                Size size = TextRenderer.MeasureText(text, Font);
                int x = primary ? bounds.Left - size.Width - 2 : bounds.Right + 2;
                TextRenderer.DrawText(g, text, Font, new Point(x, (int)y - size.Height / 2), textColor);
            }
            if (axis.Title.Visible && !string.IsNullOrEmpty(axis.Title.Text))
            {
                Color color = axis.Title.TextColor.IsEmpty ? ForeColor : axis.Title.TextColor;
                TextRenderer.DrawText(g, axis.Title.Text, axis.Title.Font ?? Font, new Point(primary ? bounds.Left + 2 : bounds.Right - TextRenderer.MeasureText(axis.Title.Text, Font).Width - 2, bounds.Top + 2), color);
            }
        }

        private static string FormatValue(double value, NumericOptions options)
        {
            double magnitude = Math.Abs(value);
            string format = options.Format == NumericFormat.Number ? "N" + (magnitude >= 100 ? 0 : 2) : (magnitude >= 1000 ? "0" : "0.##");
            return value.ToString(format, CultureInfo.CurrentCulture);
        }

        private void DrawAxisX(Graphics g, Rectangle plot, Rectangle lastPane, double minX, double maxX, Func<double, float> toX,
            bool numericX, List<string> categories, AxisX axis)
        {
            Color textColor = axis.Label.TextColor.IsEmpty ? ForeColor : axis.Label.TextColor;
            int y = lastPane.Bottom + 2;
            if (numericX)
            {
                const int ticks = 5;
                for (int i = 0; i <= ticks; i++)
                {
                    double value = minX + (maxX - minX) * i / ticks;
                    float x = toX(value);
                    if (axis.GridLines.Visible) g.DrawLine(Pens.Gainsboro, x, plot.Top, x, lastPane.Bottom);
                    string text = value.ToString(Math.Abs(value) >= 1000 ? "0" : "0.##", CultureInfo.CurrentCulture);
                    Size size = TextRenderer.MeasureText(text, Font);
                    TextRenderer.DrawText(g, text, Font, new Point((int)x - size.Width / 2, y), textColor);
                }
                return;
            }
            int first = Math.Max(0, (int)Math.Ceiling(minX));
            int last = Math.Min(categories.Count - 1, (int)Math.Floor(maxX));
            int count = last - first + 1;
            if (count <= 0) return;
            int widest = 1;
            for (int i = first; i <= last; i++) widest = Math.Max(widest, TextRenderer.MeasureText(categories[i], Font).Width + 6);
            int step = Math.Max(1, (int)Math.Ceiling((double)widest * count / Math.Max(1, plot.Width)));
            for (int i = first; i <= last; i += step)
            {
                float x = toX(i);
                if (axis.GridLines.Visible) g.DrawLine(Pens.Gainsboro, x, plot.Top, x, lastPane.Bottom);
                Size size = TextRenderer.MeasureText(categories[i], Font);
                TextRenderer.DrawText(g, categories[i], Font, new Point((int)x - size.Width / 2, y), textColor);
            }
            if (axis.Title.Visible && !string.IsNullOrEmpty(axis.Title.Text))
                TextRenderer.DrawText(g, axis.Title.Text, axis.Title.Font ?? Font, new Rectangle(plot.Left, y, plot.Width, Font.Height), ForeColor, TextFormatFlags.Right);
        }

        private void DrawLine(Graphics g, Series s, LineSeriesView view, Color color, Rectangle bounds, Func<double, float> toX, Func<double, float> toY,
            Func<SeriesPoint, double> argOf, double minX, double maxX)
        {
            List<PointF> points = new List<PointF>();
            List<SeriesPoint> source = new List<SeriesPoint>();
            foreach (SeriesPoint p in s.Points)
            {
                if (p.Values.Length == 0) continue;
                double x = argOf(p);
                if (x < minX || x > maxX) continue;
                points.Add(new PointF(toX(x), toY(p.Values[0])));
                source.Add(p);
            }
            if (points.Count == 0) return;
            GraphicsState state = g.Save();
            g.SetClip(bounds);
            using (Pen pen = new Pen(color, Math.Max(1, view.LineStyle.Thickness + 1)))
            {
                pen.DashStyle = ToDash(view.LineStyle.DashStyle);
                if (view.Kind == ViewType.StepLine)
                {
                    for (int i = 1; i < points.Count; i++)
                    {
                        g.DrawLine(pen, points[i - 1].X, points[i - 1].Y, points[i].X, points[i - 1].Y);
                        g.DrawLine(pen, points[i].X, points[i - 1].Y, points[i].X, points[i].Y);
                    }
                }
                else if (view.Kind != ViewType.Point && points.Count > 1)
                {
                    g.DrawLines(pen, points.ToArray());
                }
            }
            bool markers = points.Count <= 60 || view.Kind == ViewType.Point;
            for (int i = 0; i < points.Count; i++)
            {
                if (markers) DrawMarker(g, points[i], view.LineMarkerOptions, color);
                _drawnPoints.Add(new KeyValuePair<PointF, KeyValuePair<Series, SeriesPoint>>(points[i], new KeyValuePair<Series, SeriesPoint>(s, source[i])));
            }
            g.Restore(state);
        }

        private static void DrawMarker(Graphics g, PointF p, MarkerOptions options, Color color)
        {
            float r = Math.Max(2, options.Size / 2f);
            using (Brush brush = new SolidBrush(options.Color.IsEmpty ? color : options.Color))
            {
                switch (options.Kind)
                {
                    case MarkerKind.Square:
                        g.FillRectangle(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                        break;
                    case MarkerKind.Diamond:
                        g.FillPolygon(brush, new[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y), new PointF(p.X, p.Y + r), new PointF(p.X - r, p.Y) });
                        break;
                    case MarkerKind.Triangle:
                        g.FillPolygon(brush, new[] { new PointF(p.X, p.Y - r), new PointF(p.X + r, p.Y + r), new PointF(p.X - r, p.Y + r) });
                        break;
                    case MarkerKind.Star:
                        PointF[] star = new PointF[10];
                        for (int i = 0; i < 10; i++)
                        {
                            double a = Math.PI / 5 * i - Math.PI / 2;
                            float radius = i % 2 == 0 ? r * 1.3f : r * 0.55f;
                            star[i] = new PointF(p.X + (float)Math.Cos(a) * radius, p.Y + (float)Math.Sin(a) * radius);
                        }
                        g.FillPolygon(brush, star);
                        break;
                    default:
                        g.FillEllipse(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                        break;
                }
            }
        }

        private void DrawBars(Graphics g, Series s, Color color, Rectangle bounds, Func<double, float> toX, Func<double, float> toY,
            Func<SeriesPoint, double> argOf, double minX, double maxX, double minY, bool numericX, int barIndex, int barCount, int categoryCount)
        {
            int visibleCount = 0;
            foreach (SeriesPoint p in s.Points)
            {
                double x = argOf(p);
                if (x >= minX && x <= maxX) visibleCount++;
            }
            float slot = numericX ? (float)bounds.Width / Math.Max(1, visibleCount) : toX(1) - toX(0);
            float width = Math.Max(1, slot * 0.7f / Math.Max(1, barCount));
            float baseline = toY(Math.Max(0, minY));
            GraphicsState state = g.Save();
            g.SetClip(bounds);
            using (Brush brush = new SolidBrush(color))
            {
                foreach (SeriesPoint p in s.Points)
                {
                    if (p.Values.Length == 0) continue;
                    double x = argOf(p);
                    if (x < minX || x > maxX) continue;
                    float center = toX(x) - slot * 0.35f + width * (barIndex + 0.5f);
                    float y = toY(p.Values[0]);
                    RectangleF bar = RectangleF.FromLTRB(center - width / 2, Math.Min(y, baseline), center + width / 2, Math.Max(y, baseline));
                    g.FillRectangle(brush, bar);
                    _drawnPoints.Add(new KeyValuePair<PointF, KeyValuePair<Series, SeriesPoint>>(new PointF(center, y), new KeyValuePair<Series, SeriesPoint>(s, p)));
                }
            }
            g.Restore(state);
        }

        private static System.Drawing.Drawing2D.DashStyle ToDash(DashStyle style)
        {
            switch (style)
            {
                case DashStyle.Dash: return System.Drawing.Drawing2D.DashStyle.Dash;
                case DashStyle.Dot: return System.Drawing.Drawing2D.DashStyle.Dot;
                case DashStyle.DashDot: return System.Drawing.Drawing2D.DashStyle.DashDot;
                case DashStyle.DashDotDot: return System.Drawing.Drawing2D.DashStyle.DashDotDot;
                default: return System.Drawing.Drawing2D.DashStyle.Solid;
            }
        }
    }

    internal static class SeriesCollectionExtensions
    {
        internal static int IndexOfSeries(this SeriesCollection collection, Series series)
        {
            for (int i = 0; i < collection.Count; i++)
                if (collection[i] == series) return i;
            return 0;
        }
    }
}
