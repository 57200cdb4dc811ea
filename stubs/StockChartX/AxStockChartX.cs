// Stand-in for AxSTOCKCHARTXLib.AxStockChartX, the Windows Forms wrapper of the StockChartX ActiveX
// chart control, which can't run here. It is a plain Control, not an AxHost. It holds the series,
// values, panels, lines and objects that the code adds and gives them back; it raises the chart's
// events where the code's calls (EnumSeries, EnumIndicators, EnumPriceStyles, painting) or the
// user's mouse and keys cause them; it draws its series plainly as lines and volume bars, with
// grids, value and date labels. It computes no indicators: an indicator series keeps its type and
// settings and holds no values. Records are numbered from 1, x values are Julian dates, and a
// missing value reads as DataType.dtNullValue.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public class AxStockChartX : Control, ISupportInitialize
    {
        const double NullValue = (double)DataType.dtNullValue;
        const double JulianOfOleZero = 2415018.5; // Julian date of 30 Dec 1899, OLE date 0
        const int AxisWidth = 64, LabelHeight = 16;
        static readonly Color[] Palette = { Color.DodgerBlue, Color.Orange, Color.LimeGreen, Color.Red, Color.Violet, Color.Gold };
        // The price styles that the chart menus of the code offer.
        static readonly string[] PriceStyles = { "Candle", "Point & Figure", "Renko", "Kagi", "Three Line Break", "Equivolume", "Equivolume Shadow", "Candle Volume", "Heikin Ashi" };

        class Series
        {
            public string Name;
            public int Type = (int)SeriesType.stLineChart, Panel, Color;
            public bool Visible = true;
            public Indicator? Indicator;
            public readonly List<double> JDates = new List<double>(), Values = new List<double>();
            public readonly Dictionary<int, int> BarColors = new Dictionary<int, int>();
            public readonly Dictionary<int, object> IndProps = new Dictionary<int, object>();
        }

        class ChartPanel
        {
            public int Y1 = -1;
            public bool Fixed;
            public double Max, Min;
        }

        class ChartObject
        {
            public ObjectType Type;
            public string Name, Text = "", File = "", Study = "";
            public int Panel, Record, Record2;
            public double Value, Value2;
            public Image Image;
        }

        // Where things are on screen for the current size, view and scales.
        class Geometry
        {
            public Rectangle Plot;
            public int[] Tops;
            public int First, Last;
            public float BarW;
            public double[] Max, Min;
            public float X(int record) { return Plot.Left + (record - First + 0.5f) * BarW; }
            float Span(int p) { return Math.Max(1, Tops[p + 1] - Tops[p] - 4); }
            public float Y(int p, double v) { return (float)(Tops[p + 1] - 2 - (v - Min[p]) / (Max[p] - Min[p]) * Span(p)); }
            public double Value(int p, int y) { return Min[p] + (Tops[p + 1] - 2 - y) * (Max[p] - Min[p]) / Span(p); }
            public int Record(int x) { return First + (int)Math.Floor((x - Plot.Left) / BarW); }
            public int Panel(int y)
            {
                for (int p = 0; p < Tops.Length - 1; p++) if (y >= Tops[p] && y < Tops[p + 1]) return p;
                return -1;
            }
        }

        readonly List<Series> series = new List<Series>();
        readonly List<ChartPanel> panels = new List<ChartPanel> { new ChartPanel() };
        readonly List<KeyValuePair<int, double>> horizontalLines = new List<KeyValuePair<int, double>>();
        readonly List<ChartObject> objects = new List<ChartObject>();
        readonly Dictionary<string, double> lastTicks = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        // The look: the properties that a general template saves.
        readonly Dictionary<string, object> look = new Dictionary<string, object>();
        int firstVisible = 1, lastVisible; // lastVisible 0: up to the last record
        bool painting, leftDown, pendingZoom;
        ObjectType? pendingType; // the object that the user places next with the mouse
        string pendingName, pendingStudy = "", pendingText = "";
        Point dragStart, mouse = new Point(-1, -1);

        public event _DStockChartXEvents_EnumIndicatorEventHandler EnumIndicator;
        public event _DStockChartXEvents_EnumPriceStyleEventHandler EnumPriceStyle;
        public event _DStockChartXEvents_EnumSeriesEventHandler EnumSeriesEvent;
        public event _DStockChartXEvents_ItemMouseMoveEventHandler ItemMouseMove;
        public event _DStockChartXEvents_ItemRightClickEventHandler ItemRightClick;
        public event _DStockChartXEvents_MouseMoveEventHandler MouseMoveEvent;
        public new event _DStockChartXEvents_OnKeyUpEventHandler OnKeyUp;
        public event _DStockChartXEvents_PaintEventHandler PaintEvent;
        public event EventHandler OnLButtonDown;
        public event EventHandler OnLButtonUp;
        public event EventHandler OnRButtonUp;

        public AxStockChartX()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            KeyUp += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape) { pendingType = null; pendingZoom = false; }
                OnKeyUp?.Invoke(this, new _DStockChartXEvents_OnKeyUpEvent(e.KeyValue));
            };
        }

        public AxHost.State OcxState { get; set; }
        public string Symbol { get; set; } = "";

        T Get<T>(T value, [CallerMemberName] string name = null)
        {
            object stored;
            return look.TryGetValue(name, out stored) ? (T)stored : value;
        }

        void Set(object value, [CallerMemberName] string name = null)
        {
            look[name] = value;
            Repaint();
        }

        public int Alignment { get { return Get(2); } set { Set(value); } } // 1: value scale on the left, 2: on the right
        public Color BackGradientBottom { get { return Get(Color.Empty); } set { Set(value); } }
        public Color BackGradientTop { get { return Get(Color.Empty); } set { Set(value); } }
        public Color ChartBackColor { get { return Get(Color.Black); } set { Set(value); } }
        public Color ChartForeColor { get { return Get(Color.White); } set { Set(value); } }
        public bool CrossHairs { get { return Get(false); } set { Set(value); } }
        public bool DisplayInfoText { get { return Get(false); } set { Set(value); } }
        public bool DisplayTitleBorder { get { return Get(false); } set { Set(value); } }
        public bool DisplayTitles { get { return Get(true); } set { Set(value); } }
        public Color DownColor { get { return Get(Color.Red); } set { Set(value); } }
        public Color Gridcolor { get { return Get(Color.DimGray); } set { Set(value); } }
        public Color HorizontalSeparatorColor { get { return Get(Color.Gray); } set { Set(value); } }
        public bool HorizontalSeparators { get { return Get(true); } set { Set(value); } }
        public bool IgnoreSeriesLengthErrors { get { return Get(false); } set { Set(value); } }
        public bool RealTimeXLabels { get { return Get(false); } set { Set(value); } }
        public int RightDrawingSpacePixels { get { return Get(10); } set { Set(value); } }
        public bool ShowRecordsForXLabels { get { return Get(false); } set { Set(value); } }
        public Color UpColor { get { return Get(Color.Lime); } set { Set(value); } }
        public Color ValueViewGradientBottom { get { return Get(Color.Empty); } set { Set(value); } }
        public Color ValueViewGradientTop { get { return Get(Color.Empty); } set { Set(value); } }
        public string VolumePostfixLetter { get { return Get(""); } set { Set(value); } }
        public bool XGrid { get { return Get(true); } set { Set(value); } }
        public bool YGrid { get { return Get(true); } set { Set(value); } }
        // Index of the price style among those EnumPriceStyles names (0: Candle); kept, not drawn.
        public int PriceStyle { get { return Get(0); } set { Set(value); } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        #region Series and values

        Series Find(string name)
        {
            return series.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        Series Add(string name, int panel, int type)
        {
            Series s = new Series { Name = name, Panel = panel, Type = type, Color = ColorTranslator.ToOle(Palette[series.Count % Palette.Length]) };
            series.Add(s);
            return s;
        }

        // A series that AppendValue meets first is made here: volume, trades and value series go to a
        // volume panel of their own, every other series to the price panel 0.
        public void AppendValue(string name, double jDate, double value)
        {
            Series s = Find(name);
            if (s == null)
            {
                string lower = name.ToLowerInvariant();
                if (lower.EndsWith(".volume") || lower.EndsWith(".trades") || lower.EndsWith(".value"))
                {
                    Series volume = series.FirstOrDefault(v => v.Type == (int)SeriesType.stVolumeChart);
                    s = Add(name, volume != null ? volume.Panel : AddChartPanel(), (int)SeriesType.stVolumeChart);
                }
                else s = Add(name, 0, (int)SeriesType.stLineChart);
            }
            s.JDates.Add(jDate);
            s.Values.Add(value);
        }

        // A series of the given type on the given panel (a panel number past the last adds one).
        public void AddSeries(string name, SeriesType type, int panel)
        {
            Series s = Find(name);
            if (s != null) series.Remove(s);
            while (panel >= panels.Count) panels.Add(new ChartPanel());
            Add(name, Math.Max(0, panel), (int)type);
            Repaint();
        }

        // Removes every series and the panels below the price panel, with what was drawn on them.
        public void RemoveAllSeries()
        {
            series.Clear();
            lastTicks.Clear();
            panels.RemoveRange(1, panels.Count - 1);
            horizontalLines.RemoveAll(h => h.Key > 0);
            objects.RemoveAll(o => o.Panel > 0);
            firstVisible = 1;
            lastVisible = 0;
            Repaint();
        }

        public double GetValue(string name, int record)
        {
            Series s = Find(name);
            return s != null && record >= 1 && record <= s.Values.Count ? s.Values[record - 1] : NullValue;
        }

        public double GetJDate(string name, int record)
        {
            Series s = Find(name);
            return s != null && record >= 1 && record <= s.JDates.Count ? s.JDates[record - 1] : NullValue;
        }

        // Highest and lowest value of a series over the records in view; 0 when it has none there.
        public double GetMaxValue(string name) { return Extreme(name, true); }
        public double GetMinValue(string name) { return Extreme(name, false); }

        double Extreme(string name, bool max)
        {
            Series s = Find(name);
            if (s == null) return 0;
            int first, last;
            View(out first, out last);
            double high = double.MinValue, low = double.MaxValue;
            Range(s, first, last, ref high, ref low);
            return high < low ? 0 : max ? high : low;
        }

        static void Range(Series s, int first, int last, ref double max, ref double min)
        {
            for (int r = first; r <= last && r <= s.Values.Count; r++)
            {
                double v = s.Values[r - 1];
                if (v == NullValue) continue;
                max = Math.Max(max, v);
                min = Math.Min(min, v);
            }
        }

        public int RecordCount { get { return series.Count == 0 ? 0 : series.Max(s => s.Values.Count); } }
        public int SeriesCount { get { return series.Count; } }
        public string get_SeriesName(int index) { return series[index].Name; }
        public int get_SeriesType(string name) { Series s = Find(name); return s != null ? s.Type : 0; }
        public bool get_SeriesVisible(string name) { Series s = Find(name); return s != null && s.Visible; }
        public int get_SeriesColor(string name) { Series s = Find(name); return s != null ? s.Color : 0; }

        public void set_SeriesColor(string name, int color)
        {
            Series s = Find(name);
            if (s != null) { s.Color = color; Repaint(); }
        }

        public void set_BarColor(int record, string name, int color)
        {
            Series s = Find(name);
            if (s != null) { s.BarColors[record] = color; Repaint(); }
        }

        public int GetPanelBySeriesName(string name)
        {
            Series s = Find(name);
            return s != null ? s.Panel : -1;
        }

        // Removes the series; a panel other than 0 that is left empty goes with it.
        public void RemoveSeries(string name)
        {
            Series s = Find(name);
            if (s == null) return;
            series.Remove(s);
            lastTicks.Remove(s.Name);
            int p = s.Panel;
            if (p > 0 && p < panels.Count && !series.Any(o => o.Panel == p))
            {
                panels.RemoveAt(p);
                horizontalLines.RemoveAll(h => h.Key == p);
                objects.RemoveAll(o => o.Panel == p);
                foreach (Series o in series) if (o.Panel > p) o.Panel--;
                foreach (ChartObject o in objects) if (o.Panel > p) o.Panel--;
                for (int i = 0; i < horizontalLines.Count; i++)
                    if (horizontalLines[i].Key > p) horizontalLines[i] = new KeyValuePair<int, double>(horizontalLines[i].Key - 1, horizontalLines[i].Value);
            }
            Repaint();
        }

        public void EnumSeries()
        {
            foreach (Series s in series.ToArray())
                EnumSeriesEvent?.Invoke(this, new _DStockChartXEvents_EnumSeriesEvent(s.Name));
        }

        public void EnumIndicators()
        {
            foreach (string name in Enum.GetNames(typeof(Indicator)))
                EnumIndicator?.Invoke(this, new _DStockChartXEvents_EnumIndicatorEvent(name.Substring(3)));
        }

        public void EnumPriceStyles()
        {
            foreach (string name in PriceStyles)
                EnumPriceStyle?.Invoke(this, new _DStockChartXEvents_EnumPriceStyleEvent(name));
        }

        #endregion

        #region Panels, indicators, lines and objects

        public int AddChartPanel()
        {
            panels.Add(new ChartPanel());
            Repaint();
            return panels.Count - 1;
        }

        // The top of a panel, in pixels from the top of the control.
        public void set_PanelY1(int panel, int y)
        {
            if (panel > 0 && panel < panels.Count) { panels[panel].Y1 = y; Repaint(); }
        }

        public void AddIndicatorSeries(Indicator type, string name, int panel, bool userParams)
        {
            Series s = Add(name, Math.Max(0, Math.Min(panel, panels.Count - 1)), (int)ObjectType.otIndicator);
            s.Indicator = type;
            Repaint();
        }

        public void set_IndPropStr(string name, int index, string value) { SetIndProp(name, index, value); }
        public void set_IndPropInt(string name, int index, int value) { SetIndProp(name, index, value); }
        public void set_IndPropDbl(string name, int index, double value) { SetIndProp(name, index, value); }

        void SetIndProp(string name, int index, object value)
        {
            Series s = Find(name);
            if (s != null) s.IndProps[index] = value;
        }

        public void SetYScale(int panel, double max, double min)
        {
            if (panel < 0 || panel >= panels.Count) return;
            panels[panel].Fixed = true;
            panels[panel].Max = max;
            panels[panel].Min = min;
            Repaint();
        }

        public void ResetYScale(int panel)
        {
            if (panel >= 0 && panel < panels.Count) { panels[panel].Fixed = false; Repaint(); }
        }

        public void AddHorizontalLine(int panel, double value)
        {
            horizontalLines.Add(new KeyValuePair<int, double>(panel, value));
            Repaint();
        }

        public void RemoveHorizontalLine(int panel, double value)
        {
            horizontalLines.RemoveAll(h => h.Key == panel && h.Value == value);
            Repaint();
        }

        // The value label at the right of a series, as the code gives it.
        public void ShowLastTick(string name, double value)
        {
            lastTicks[name] = value;
            Repaint();
        }

        public void AddSymbolObjectFromFile(int panel, double value, int record, string fileName, string name, string text)
        {
            objects.Add(new ChartObject { Type = ObjectType.otSymbolObject, Name = name, Text = text, File = fileName, Panel = panel, Record = record, Value = value, Image = LoadImage(fileName) });
            Repaint();
        }

        static Image LoadImage(string fileName)
        {
            try { return File.Exists(fileName) ? Image.FromFile(fileName) : null; }
            catch { return null; }
        }

        // The user places the text with the next left click.
        public void AddUserDefinedText(string name)
        {
            pendingType = ObjectType.otTextObject;
            pendingName = name;
            pendingText = name;
            pendingZoom = false;
        }

        // The user draws the line with the next left drag.
        public void AddUserTrendLine(string name)
        {
            pendingType = ObjectType.otTrendLineWithText;
            pendingName = name;
            pendingStudy = "";
            pendingZoom = false;
        }

        // The line studies: drawn, like the trend line, with the next left drag, and then derived
        // from its two points (and, for the last four, from the values in the records it spans).
        public void AddUserEllipse(string name) { BeginStudy(ObjectType.otEllipseWithText, "Ellipse", name); }
        public void AddUserRectangle(string name) { BeginStudy(ObjectType.otRectangleWithText, "Rectangle", name); }
        public void AddUserSolidRectangle(string name) { BeginStudy(ObjectType.otRectangleWithText, "SolidRectangle", name); }
        public void AddUserSpeedLines(string name) { BeginStudy(ObjectType.otTrendLineWithText, "SpeedLines", name); }
        public void AddUserGannFan(string name) { BeginStudy(ObjectType.otTrendLineWithText, "GannFan", name); }
        public void AddUserFibonacciArcs(string name) { BeginStudy(ObjectType.otTrendLineWithText, "FibonacciArcs", name); }
        public void AddUserFibonacciFan(string name) { BeginStudy(ObjectType.otTrendLineWithText, "FibonacciFan", name); }
        public void AddUserFibonacciRetracements(string name) { BeginStudy(ObjectType.otTrendLineWithText, "FibonacciRetracements", name); }
        public void AddUserFibonacciTimeZones(string name) { BeginStudy(ObjectType.otTrendLineWithText, "FibonacciTimeZones", name); }
        public void AddUserTironeLevels(string name) { BeginStudy(ObjectType.otTrendLineWithText, "TironeLevels", name); }
        public void AddUserQuadrantLines(string name) { BeginStudy(ObjectType.otTrendLineWithText, "QuadrantLines", name); }
        public void AddUserRaffRegression(string name) { BeginStudy(ObjectType.otTrendLineWithText, "RaffRegression", name); }
        public void AddUserErrorChannel(string name) { BeginStudy(ObjectType.otTrendLineWithText, "ErrorChannel", name); }

        void BeginStudy(ObjectType type, string study, string name)
        {
            AddUserTrendLine(name);
            pendingType = type;
            pendingStudy = study;
        }

        // The user places the symbol with the next left click.
        public void AddUserSymbolObject(ObjectType type, string name, string text)
        {
            AddUserDefinedText(name);
            pendingType = type;
            pendingText = text;
        }

        public void RemoveObject(ObjectType type, string name)
        {
            objects.RemoveAll(o => o.Type == type && o.Name == name);
            Repaint();
        }

        public void ClearDrawings()
        {
            objects.Clear();
            Repaint();
        }

        #endregion

        #region View: scrolling and zooming

        void View(out int first, out int last)
        {
            int count = RecordCount;
            last = lastVisible <= 0 ? count : Math.Min(lastVisible, count);
            first = Math.Max(1, Math.Min(firstVisible, last));
        }

        public int LastVisibleRecord
        {
            get { int first, last; View(out first, out last); return last; }
            set { lastVisible = value; Repaint(); }
        }

        public int VisibleRecordCount
        {
            get { int first, last; View(out first, out last); return Math.Max(0, last - first + 1); }
        }

        public void ScrollLeft(int records)
        {
            int first, last;
            View(out first, out last);
            int by = Math.Max(0, Math.Min(records, first - 1));
            firstVisible = first - by;
            lastVisible = last - by;
            Repaint();
        }

        public void ScrollRight(int records)
        {
            int first, last;
            View(out first, out last);
            int by = Math.Max(0, Math.Min(records, RecordCount - last));
            firstVisible = first + by;
            lastVisible = last + by;
            Repaint();
        }

        public void ZoomIn(int records)
        {
            int first, last;
            View(out first, out last);
            firstVisible = Math.Max(1, Math.Min(first + records, last - 1));
            lastVisible = last;
            Repaint();
        }

        public void ZoomOut(int records)
        {
            int first, last;
            View(out first, out last);
            int more = records - (first - 1);
            firstVisible = Math.Max(1, first - records);
            lastVisible = more > 0 ? Math.Min(RecordCount, last + more) : last;
            Repaint();
        }

        public void ResetZoom()
        {
            firstVisible = 1;
            lastVisible = 0;
            Repaint();
        }

        // The user picks the records to show with the next left drag.
        public void ZoomUserDefined()
        {
            pendingZoom = true;
            pendingType = null;
        }

        #endregion

        #region Dates

        public double ToJulianDate(int year, int month, int day, int hour, int minute, int second)
        {
            return new DateTime(year, month, day, hour, minute, second).ToOADate() + JulianOfOleZero;
        }

        // Empty when the value is no date.
        public string FromJulianDate(double jDate)
        {
            if (jDate <= 0) return "";
            try { return DateTime.FromOADate(jDate - JulianOfOleZero).ToString(); }
            catch (ArgumentException) { return ""; }
        }

        #endregion

        #region Files: a chart (look and data) or a general template (look only), as tab-separated text

        public void SaveFile(string fileName) { Write(fileName, true); }
        public void SaveGeneralTemplate(string fileName) { Write(fileName, false); }
        public void LoadFile(string fileName) { Read(fileName, true); }
        public void LoadGeneralTemplate(string fileName) { Read(fileName, false); }

        static string Invariant(double value) { return value.ToString("R", CultureInfo.InvariantCulture); }

        void Write(string fileName, bool withData)
        {
            using (StreamWriter w = new StreamWriter(fileName, false))
            {
                foreach (KeyValuePair<string, object> p in look)
                    w.WriteLine("P\t" + p.Key + "\t" + (p.Value is Color ? ((Color)p.Value).ToArgb().ToString(CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
                if (!withData) return;
                w.WriteLine("Y\t" + Uri.EscapeDataString(Symbol ?? ""));
                for (int i = 1; i < panels.Count; i++) w.WriteLine("A\t" + panels[i].Y1);
                foreach (Series s in series)
                {
                    w.WriteLine(string.Join("\t", "S", Uri.EscapeDataString(s.Name), s.Type, s.Panel, s.Color, s.Visible, s.Indicator));
                    for (int r = 0; r < s.Values.Count; r++) w.WriteLine("V\t" + Invariant(s.JDates[r]) + "\t" + Invariant(s.Values[r]));
                }
                foreach (KeyValuePair<int, double> h in horizontalLines) w.WriteLine("H\t" + h.Key + "\t" + Invariant(h.Value));
                foreach (ChartObject o in objects)
                    w.WriteLine(string.Join("\t", "O", (int)o.Type, Uri.EscapeDataString(o.Name ?? ""), o.Panel, o.Record, Invariant(o.Value), o.Record2, Invariant(o.Value2), Uri.EscapeDataString(o.File), Uri.EscapeDataString(o.Text ?? ""), o.Study));
            }
        }

        // Lines of other kinds, such as a tag that the code appends to the file, are skipped.
        void Read(string fileName, bool withData)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            string[] lines = File.ReadAllLines(fileName);
            if (withData)
            {
                series.Clear();
                panels.RemoveRange(1, panels.Count - 1);
                horizontalLines.Clear();
                objects.Clear();
                lastTicks.Clear();
                firstVisible = 1;
                lastVisible = 0;
            }
            Series s = null;
            foreach (string line in lines)
            {
                string[] f = line.Split('\t');
                if (f[0] == "P" && f.Length == 3)
                {
                    System.Reflection.PropertyInfo p = typeof(AxStockChartX).GetProperty(f[1]);
                    if (p != null) p.SetValue(this, p.PropertyType == typeof(Color) ? Color.FromArgb(int.Parse(f[2], ci)) : Convert.ChangeType(f[2], p.PropertyType, ci));
                }
                else if (!withData) continue;
                else if (f[0] == "Y" && f.Length == 2) Symbol = Uri.UnescapeDataString(f[1]);
                else if (f[0] == "A" && f.Length == 2) panels.Add(new ChartPanel { Y1 = int.Parse(f[1], ci) });
                else if (f[0] == "S" && f.Length == 7)
                {
                    series.Add(s = new Series { Name = Uri.UnescapeDataString(f[1]), Type = int.Parse(f[2], ci), Panel = int.Parse(f[3], ci), Color = int.Parse(f[4], ci), Visible = bool.Parse(f[5]) });
                    if (f[6] != "") s.Indicator = (Indicator)Enum.Parse(typeof(Indicator), f[6]);
                }
                else if (f[0] == "V" && f.Length == 3 && s != null)
                {
                    s.JDates.Add(double.Parse(f[1], ci));
                    s.Values.Add(double.Parse(f[2], ci));
                }
                else if (f[0] == "H" && f.Length == 3) horizontalLines.Add(new KeyValuePair<int, double>(int.Parse(f[1], ci), double.Parse(f[2], ci)));
                else if (f[0] == "O" && f.Length >= 10)
                {
                    string file = Uri.UnescapeDataString(f[8]);
                    objects.Add(new ChartObject { Type = (ObjectType)int.Parse(f[1], ci), Name = Uri.UnescapeDataString(f[2]), Panel = int.Parse(f[3], ci), Record = int.Parse(f[4], ci), Value = double.Parse(f[5], ci), Record2 = int.Parse(f[6], ci), Value2 = double.Parse(f[7], ci), File = file, Text = Uri.UnescapeDataString(f[9]), Study = f.Length > 10 ? f[10] : "", Image = LoadImage(file) });
                }
            }
            Repaint();
        }

        #endregion

        #region Painting

        // A change from another thread (a reply's values) is drawn after whatever paint is under way on the
        // control's thread, which skips only the changes made while it paints.
        void Repaint()
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated) BeginInvoke((MethodInvoker)Invalidate);
            }
            else if (!painting) Invalidate();
        }

        // Redraws at once, as after new values.
        public new void Update()
        {
            Repaint();
            if (!InvokeRequired && !painting) base.Update();
        }

        public void ForcePaint() { Update(); }

        Geometry Measure()
        {
            Geometry l = new Geometry();
            int top = DisplayTitles ? LabelHeight : 2;
            l.Plot = new Rectangle(Alignment == 1 ? AxisWidth : 2, top, Math.Max(10, Width - AxisWidth - 4), Math.Max(10, Height - top - LabelHeight));
            int n = panels.Count;
            l.Tops = new int[n + 1];
            l.Tops[n] = l.Plot.Bottom;
            for (int p = 0; p < n; p++)
            {
                // Panel 0 gets three shares of the height, every other panel one.
                l.Tops[p] = p == 0 ? l.Plot.Top : l.Plot.Top + l.Plot.Height * (p + 2) / (n + 2);
                if (p > 0 && panels[p].Y1 > 0) l.Tops[p] = Math.Max(l.Tops[p - 1] + 10, Math.Min(panels[p].Y1, l.Plot.Bottom - 10));
            }
            View(out l.First, out l.Last);
            l.BarW = Math.Max(1f, (l.Plot.Width - RightDrawingSpacePixels) / (float)Math.Max(1, l.Last - l.First + 1));
            l.Max = new double[n];
            l.Min = new double[n];
            for (int p = 0; p < n; p++)
            {
                double max = double.MinValue, min = double.MaxValue;
                bool volume = false;
                if (panels[p].Fixed) { max = panels[p].Max; min = panels[p].Min; }
                else
                {
                    foreach (Series s in series)
                        if (s.Panel == p && s.Visible) { Range(s, l.First, l.Last, ref max, ref min); volume |= s.Type == (int)SeriesType.stVolumeChart; }
                    if (max < min) { max = 1; min = 0; }
                    if (volume) min = Math.Min(min, 0);
                }
                if (max <= min) { max = min + 1; min -= 1; }
                l.Max[p] = max;
                l.Min[p] = min;
            }
            return l;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            painting = true;
            try
            {
                // The code sets scales and last ticks from PaintEvent; they count for this drawing.
                for (int p = 0; p < panels.Count; p++) PaintEvent?.Invoke(this, new _DStockChartXEvents_PaintEvent(p));
                Draw(e.Graphics, Measure());
            }
            finally { painting = false; }
            base.OnPaint(e);
        }

        string ValueText(double v, bool volume)
        {
            if (!volume) return v.ToString("0.00");
            string letter = VolumePostfixLetter ?? "";
            double unit = letter.ToUpperInvariant() == "K" ? 1e3 : letter.ToUpperInvariant() == "M" ? 1e6 : 1;
            return (v / unit).ToString("0.##") + letter;
        }

        void Draw(Graphics g, Geometry l)
        {
            g.Clear(ChartBackColor);
            Font font = Font;
            using (Pen fore = new Pen(ChartForeColor), grid = new Pen(Gridcolor) { DashStyle = DashStyle.Dot }, separator = new Pen(HorizontalSeparatorColor))
            using (SolidBrush foreBrush = new SolidBrush(ChartForeColor), back = new SolidBrush(ChartBackColor))
            {
                for (int p = 0; p < panels.Count; p++)
                {
                    int top = l.Tops[p], bottom = l.Tops[p + 1];
                    bool volumePanel = series.Any(s => s.Panel == p && s.Type == (int)SeriesType.stVolumeChart);
                    for (int k = 0; k < 4; k++)
                    {
                        double v = l.Min[p] + (l.Max[p] - l.Min[p]) * (k + 0.5) / 4;
                        float y = l.Y(p, v);
                        if (YGrid) g.DrawLine(grid, l.Plot.Left, y, l.Plot.Right, y);
                        g.DrawString(ValueText(v, volumePanel), font, foreBrush, Alignment == 1 ? 2 : l.Plot.Right + 4, y - font.Height / 2f);
                    }
                    if (p > 0 && HorizontalSeparators) g.DrawLine(separator, l.Plot.Left, top, l.Plot.Right, top);
                    g.SetClip(Rectangle.FromLTRB(l.Plot.Left, top, l.Plot.Right, bottom));
                    foreach (Series s in series.Where(s => s.Panel == p && s.Visible)) DrawSeries(g, l, s);
                    foreach (KeyValuePair<int, double> h in horizontalLines.Where(h => h.Key == p))
                        using (Pen dash = new Pen(ChartForeColor) { DashStyle = DashStyle.Dash }) g.DrawLine(dash, l.Plot.Left, l.Y(p, h.Value), l.Plot.Right, l.Y(p, h.Value));
                    foreach (ChartObject o in objects.Where(o => o.Panel == p)) DrawObject(g, l, o, fore, foreBrush);
                    g.ResetClip();
                }
                foreach (KeyValuePair<string, double> tick in lastTicks)
                {
                    Series s = Find(tick.Key);
                    if (s == null || s.Panel >= panels.Count) continue;
                    float y = l.Y(s.Panel, tick.Value);
                    RectangleF box = new RectangleF(Alignment == 1 ? 0 : l.Plot.Right + 1, y - font.Height / 2f, AxisWidth - 2, font.Height);
                    using (SolidBrush fill = new SolidBrush(ColorTranslator.FromOle(s.Color))) g.FillRectangle(fill, box);
                    g.DrawString(ValueText(tick.Value, s.Type == (int)SeriesType.stVolumeChart), font, back, box.X + 2, box.Y);
                }
                DrawXLabels(g, l, grid, foreBrush, font);
                g.DrawRectangle(fore, l.Plot);
                if (DisplayTitles)
                {
                    float x = l.Plot.Left + 2;
                    g.DrawString(Symbol, font, foreBrush, x, 1);
                    x += g.MeasureString(Symbol, font).Width + 8;
                    foreach (Series s in series.Where(s => s.Visible))
                    {
                        using (SolidBrush b = new SolidBrush(ColorTranslator.FromOle(s.Color))) g.DrawString(s.Name, font, b, x, 1);
                        x += g.MeasureString(s.Name, font).Width + 6;
                    }
                    if (DisplayTitleBorder) g.DrawRectangle(fore, l.Plot.Left, 0, x - l.Plot.Left, LabelHeight - 2);
                }
                DrawUserFeedback(g, l, fore, foreBrush, back, font);
            }
        }

        void DrawSeries(Graphics g, Geometry l, Series s)
        {
            Color color = ColorTranslator.FromOle(s.Color);
            List<PointF> points = new List<PointF>();
            using (Pen pen = new Pen(color))
            {
                for (int r = l.First; r <= l.Last + 1; r++)
                {
                    double v = r <= s.Values.Count && r <= l.Last ? s.Values[r - 1] : NullValue;
                    if (v != NullValue && s.Type == (int)SeriesType.stVolumeChart)
                    {
                        int barColor;
                        float y = l.Y(s.Panel, v), zero = l.Y(s.Panel, Math.Max(l.Min[s.Panel], 0)), w = Math.Max(1f, l.BarW * 0.6f);
                        using (SolidBrush b = new SolidBrush(s.BarColors.TryGetValue(r, out barColor) ? ColorTranslator.FromOle(barColor) : color))
                            g.FillRectangle(b, l.X(r) - w / 2, Math.Min(y, zero), w, Math.Abs(zero - y) + 1);
                    }
                    else if (v != NullValue) points.Add(new PointF(l.X(r), l.Y(s.Panel, v)));
                    else
                    {
                        if (points.Count > 1) g.DrawLines(pen, points.ToArray());
                        else if (points.Count == 1) g.DrawRectangle(pen, points[0].X - 1, points[0].Y - 1, 2, 2);
                        points.Clear();
                    }
                }
            }
        }

        // The objects drawn with a drag: the trend line, the ellipse, the rectangles and the line studies.
        static bool Dragged(ObjectType? type)
        {
            return type == ObjectType.otTrendLineWithText || type == ObjectType.otEllipseWithText || type == ObjectType.otRectangleWithText;
        }

        void DrawObject(Graphics g, Geometry l, ChartObject o, Pen fore, Brush foreBrush)
        {
            PointF a = new PointF(l.X(o.Record), l.Y(o.Panel, o.Value));
            if (!string.IsNullOrEmpty(o.Study))
                DrawStudy(g, l, o, a, new PointF(l.X(o.Record2), l.Y(o.Panel, o.Value2)), fore, foreBrush);
            else if (o.Type == ObjectType.otTrendLineWithText)
                g.DrawLine(fore, a, new PointF(l.X(o.Record2), l.Y(o.Panel, o.Value2)));
            else if (o.Type == ObjectType.otTextObject)
                g.DrawString(o.Text, Font, foreBrush, a);
            else if (o.Image != null)
                g.DrawImage(o.Image, a.X - o.Image.Width / 2f, a.Y - o.Image.Height / 2f);
            else
                g.FillPolygon(foreBrush, new[] { new PointF(a.X, a.Y - 6), new PointF(a.X - 5, a.Y + 4), new PointF(a.X + 5, a.Y + 4) });
        }

        // A line study from the two points of its drag, a and b.
        void DrawStudy(Graphics g, Geometry l, ChartObject o, PointF a, PointF b, Pen fore, Brush foreBrush)
        {
            RectangleF box = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            float dx = b.X - a.X, dy = b.Y - a.Y, radius = (float)Math.Sqrt(dx * dx + dy * dy);
            switch (o.Study)
            {
                case "Ellipse": g.DrawEllipse(fore, box); return;
                case "Rectangle": g.DrawRectangle(fore, box.X, box.Y, box.Width, box.Height); return;
                case "SolidRectangle": g.FillRectangle(foreBrush, box); return;
                case "SpeedLines": foreach (float k in new[] { 1f, 2f / 3, 1f / 3 }) Ray(g, l, fore, a, dx, dy * k); return;
                case "GannFan": foreach (float k in new[] { 8f, 4, 3, 2, 1, 1f / 2, 1f / 3, 1f / 4, 1f / 8 }) Ray(g, l, fore, a, dx, dy * k); return;
                case "FibonacciFan": foreach (float k in new[] { 0.382f, 0.5f, 0.618f }) Ray(g, l, fore, a, dx, dy * (1 - k)); return;
                case "FibonacciArcs": foreach (float k in new[] { 0.382f, 0.5f, 0.618f }) g.DrawEllipse(fore, b.X - radius * k, b.Y - radius * k, 2 * radius * k, 2 * radius * k); return;
                case "FibonacciRetracements":
                    foreach (float k in new[] { 0f, 0.236f, 0.382f, 0.5f, 0.618f, 1f }) g.DrawLine(fore, box.Left, b.Y - dy * k, l.Plot.Right, b.Y - dy * k);
                    return;
                case "FibonacciTimeZones":
                    for (int f0 = 0, f1 = 1; dx >= 1 && a.X + dx * f0 <= l.Plot.Right; f1 = f0 + f1, f0 = f1 - f0)
                        g.DrawLine(fore, a.X + dx * f0, l.Tops[o.Panel], a.X + dx * f0, l.Tops[o.Panel + 1]);
                    return;
            }
            // Tirone levels, quadrant lines, the Raff regression and the error channel are taken from
            // the values of the panel's close series (else its first series) in the records spanned.
            Series s = series.FirstOrDefault(x => x.Panel == o.Panel && x.Visible && x.Name.EndsWith(".close", StringComparison.OrdinalIgnoreCase))
                ?? series.FirstOrDefault(x => x.Panel == o.Panel && x.Visible);
            if (s == null) return;
            int r1 = Math.Max(1, Math.Min(o.Record, o.Record2)), r2 = Math.Min(s.Values.Count, Math.Max(o.Record, o.Record2));
            List<int> records = Enumerable.Range(r1, Math.Max(0, r2 - r1 + 1)).Where(r => s.Values[r - 1] != NullValue).ToList();
            if (records.Count < 2) return;
            double max = records.Max(r => s.Values[r - 1]), min = records.Min(r => s.Values[r - 1]), range = max - min;
            double[] levels = null;
            if (o.Study == "TironeLevels") levels = new[] { max - range / 3, (max + min) / 2, min + range / 3 };
            else if (o.Study == "QuadrantLines") levels = new[] { max, min + range * 0.75, (max + min) / 2, min + range * 0.25, min };
            if (levels != null)
            {
                foreach (double v in levels) g.DrawLine(fore, l.X(r1), l.Y(o.Panel, v), l.X(r2), l.Y(o.Panel, v));
                return;
            }
            // Least squares line of value on record, with parallel lines at the largest distance of a
            // value from it (Raff) or at the standard error (error channel).
            double n = records.Count, sx = records.Sum(r => (double)r), sy = records.Sum(r => s.Values[r - 1]);
            double sxx = records.Sum(r => (double)r * r), sxy = records.Sum(r => r * s.Values[r - 1]);
            double slope = (n * sxy - sx * sy) / (n * sxx - sx * sx), intercept = (sy - slope * sx) / n;
            double[] residuals = records.Select(r => s.Values[r - 1] - (intercept + slope * r)).ToArray();
            double width = o.Study == "RaffRegression" ? residuals.Max(x => Math.Abs(x)) : Math.Sqrt(residuals.Sum(x => x * x) / Math.Max(1, n - 2));
            foreach (double w in new[] { 0, width, -width })
                g.DrawLine(fore, l.X(r1), l.Y(o.Panel, intercept + slope * r1 + w), l.X(r2), l.Y(o.Panel, intercept + slope * r2 + w));
        }

        // A line from a in the direction (dx, dy), drawn to the edge of the plot.
        static void Ray(Graphics g, Geometry l, Pen pen, PointF a, float dx, float dy)
        {
            if (Math.Abs(dx) < 1) return;
            float t = ((dx > 0 ? l.Plot.Right : l.Plot.Left) - a.X) / dx;
            g.DrawLine(pen, a, new PointF(a.X + dx * t, a.Y + dy * t));
        }

        void DrawXLabels(Graphics g, Geometry l, Pen grid, Brush foreBrush, Font font)
        {
            Series reference = series.OrderByDescending(s => s.Values.Count).FirstOrDefault();
            int step = Math.Max(1, (int)Math.Ceiling(90 / l.BarW));
            for (int r = l.First + step / 2; r <= l.Last; r += step)
            {
                string text = r.ToString();
                if (!ShowRecordsForXLabels && reference != null && r <= reference.JDates.Count && reference.JDates[r - 1] > 0)
                {
                    try { text = DateTime.FromOADate(reference.JDates[r - 1] - JulianOfOleZero).ToString(RealTimeXLabels ? "HH:mm:ss" : "dd-MMM-yy"); }
                    catch (ArgumentException) { }
                }
                float x = l.X(r);
                if (XGrid) g.DrawLine(grid, x, l.Plot.Top, x, l.Plot.Bottom);
                g.DrawString(text, font, foreBrush, x - g.MeasureString(text, font).Width / 2, l.Plot.Bottom + 1);
            }
        }

        // Cross hairs, the box of values under a left click, and what a drag draws or zooms.
        void DrawUserFeedback(Graphics g, Geometry l, Pen fore, Brush foreBrush, Brush back, Font font)
        {
            if (CrossHairs && l.Plot.Contains(mouse))
            {
                g.DrawLine(fore, l.Plot.Left, mouse.Y, l.Plot.Right, mouse.Y);
                g.DrawLine(fore, mouse.X, l.Plot.Top, mouse.X, l.Plot.Bottom);
            }
            if (!leftDown) return;
            if (pendingZoom)
                g.DrawRectangle(fore, Math.Min(dragStart.X, mouse.X), Math.Min(dragStart.Y, mouse.Y), Math.Abs(mouse.X - dragStart.X), Math.Abs(mouse.Y - dragStart.Y));
            else if (Dragged(pendingType))
                g.DrawLine(fore, dragStart, mouse);
            else if (DisplayInfoText)
            {
                int r = l.Record(mouse.X);
                Series reference = series.OrderByDescending(s => s.Values.Count).FirstOrDefault();
                if (reference == null || r < 1 || r > reference.Values.Count) return;
                List<string> info = new List<string> { FromJulianDate(reference.JDates[r - 1]) };
                foreach (Series s in series.Where(s => s.Visible && r <= s.Values.Count)) info.Add(s.Name + ": " + ValueText(s.Values[r - 1], s.Type == (int)SeriesType.stVolumeChart));
                string text = string.Join(Environment.NewLine, info);
                SizeF size = g.MeasureString(text, font);
                g.FillRectangle(back, mouse.X + 10, mouse.Y + 10, size.Width + 4, size.Height + 4);
                g.DrawRectangle(fore, mouse.X + 10, mouse.Y + 10, size.Width + 4, size.Height + 4);
                g.DrawString(text, font, foreBrush, mouse.X + 12, mouse.Y + 12);
            }
        }

        #endregion

        #region Mouse and keys

        // The object or series under a point; series only for the mouse-over event.
        bool HitTest(Point pt, bool seriesOnly, out ObjectType type, out string name)
        {
            Geometry l = Measure();
            type = 0;
            name = null;
            int panel = l.Panel(pt.Y);
            if (panel < 0 || !l.Plot.Contains(pt)) return false;
            if (!seriesOnly)
                foreach (ChartObject o in objects)
                    if (o.Panel == panel && Near(l, o, pt)) { type = o.Type; name = o.Name; return true; }
            int r = l.Record(pt.X);
            foreach (Series s in series)
            {
                if (!s.Visible || s.Panel != panel || r < 1 || r > s.Values.Count || s.Values[r - 1] == NullValue) continue;
                float y = l.Y(panel, s.Values[r - 1]);
                bool hit = s.Type == (int)SeriesType.stVolumeChart ? pt.Y >= y - 2 && pt.Y <= l.Y(panel, Math.Max(l.Min[panel], 0)) : Math.Abs(pt.Y - y) <= 5;
                if (hit) { type = s.Indicator != null ? ObjectType.otIndicatorSeries : ObjectType.otSeries; name = s.Name; return true; }
            }
            return false;
        }

        bool Near(Geometry l, ChartObject o, Point pt)
        {
            PointF a = new PointF(l.X(o.Record), l.Y(o.Panel, o.Value));
            if (o.Type == ObjectType.otTextObject) return new RectangleF(a, TextRenderer.MeasureText(o.Text, Font)).Contains(pt);
            if (!Dragged(o.Type))
            {
                float half = o.Image != null ? Math.Max(6, o.Image.Width / 2f) : 6;
                return Math.Abs(pt.X - a.X) <= half && Math.Abs(pt.Y - a.Y) <= half;
            }
            PointF b = new PointF(l.X(o.Record2), l.Y(o.Panel, o.Value2));
            float dx = b.X - a.X, dy = b.Y - a.Y, length = dx * dx + dy * dy;
            float t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((pt.X - a.X) * dx + (pt.Y - a.Y) * dy) / length));
            float ex = a.X + t * dx - pt.X, ey = a.Y + t * dy - pt.Y;
            return ex * ex + ey * ey <= 36;
        }

        // An object at a point of the chart, in records and values.
        ChartObject At(ObjectType type, Point pt)
        {
            Geometry l = Measure();
            int panel = Math.Max(0, l.Panel(pt.Y));
            return new ChartObject { Type = type, Name = pendingName, Text = pendingName, Panel = panel, Record = l.Record(pt.X), Value = l.Value(panel, pt.Y) };
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left) return;
            leftDown = true;
            dragStart = mouse = e.Location;
            if (pendingType != null && !Dragged(pendingType))
            {
                ChartObject placed = At(pendingType.Value, e.Location);
                placed.Text = pendingText;
                objects.Add(placed);
                pendingType = null;
            }
            OnLButtonDown?.Invoke(this, EventArgs.Empty);
            Repaint();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            Geometry l = Measure();
            int record = l.Record(e.X);
            MouseMoveEvent?.Invoke(this, new _DStockChartXEvents_MouseMoveEvent(e.X, e.Y, record >= 1 && record <= RecordCount ? record : 0));
            ObjectType type;
            string name;
            if (HitTest(e.Location, true, out type, out name)) ItemMouseMove?.Invoke(this, new _DStockChartXEvents_ItemMouseMoveEvent(name));
            if (CrossHairs || leftDown) Repaint();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                ObjectType type;
                string name;
                if (HitTest(e.Location, false, out type, out name)) ItemRightClick?.Invoke(this, new _DStockChartXEvents_ItemRightClickEvent(type, name, e.X, e.Y));
                else OnRButtonUp?.Invoke(this, EventArgs.Empty);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (Dragged(pendingType) && e.Location != dragStart)
            {
                ChartObject line = At(pendingType.Value, dragStart), end = At(pendingType.Value, e.Location);
                line.Study = pendingStudy;
                line.Record2 = end.Record;
                line.Value2 = line.Panel == end.Panel ? end.Value : line.Value;
                objects.Add(line);
                pendingType = null;
            }
            else if (pendingZoom && e.Location != dragStart)
            {
                Geometry l = Measure();
                int from = l.Record(Math.Min(dragStart.X, e.X)), to = l.Record(Math.Max(dragStart.X, e.X));
                if (to > from) { firstVisible = Math.Max(1, from); lastVisible = Math.Min(RecordCount, to); }
                pendingZoom = false;
            }
            leftDown = false;
            OnLButtonUp?.Invoke(this, EventArgs.Empty);
            Repaint();
        }

        #endregion
    }
}
