/*
 * Keeps the application's chart and interface preferences in static nested classes and moves them
 * to and from one XML file through a DataSet. CreateNewUserPref writes that file with every table
 * and its default row. ReadUserPref copies the StartUp, Metrics and XtraOptions rows and one
 * theme's colours into the static properties. WriteUserPref reads the whole file again, overwrites
 * those rows and rewrites it, so tables it does not set are kept. The other methods turn the
 * loaded values into chart state: ApplyChartType and ApplyChartPeriod fill ChartParams, ThemeMDI
 * picks the skin, and the Apply…Preferences methods push colours and grid flags onto a StockChartX
 * control.
 */
#region Using directives
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

using DevExpress.Utils;

using DevExpress.XtraBars;
using DevExpress.LookAndFeel;

using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;

using FenbeNor.Graph.UI;
using FenbeNor.Utilities;

using FenbeNor.ObjectFactory;

using FenbeNor.CacheManager;

#endregion

namespace FenbeNor.Graph.Utilities
{
    public class Preferences
    {
        /// <summary>
        /// Name given to every DataSet built here, which becomes the root element of the XML
        /// written. The PREF_FILE_NAME_PATH setter also reuses it as the file's base name.
        /// </summary>
        private const string PREF_DATASET_NAME = "UserPref";
        /// <summary>
        /// Until PREF_FILE_NAME_PATH is set, this is a bare file name, so File.Exists and
        /// FileStream resolve it against the process's current directory. Each of the four file
        /// methods reads this field on every call, so changing the path between calls changes which
        /// file they use.
        /// </summary>
        private static string PREF_FILE_NAME = "UserPref.Xml";
        /// <summary>
        /// Shared stream for the four file methods. Each assigns a new FileStream and disposes it
        /// in its finally block. These methods must not run at the same time on two threads,
        /// because one would replace and dispose the other's stream.
        /// </summary>
        private static FileStream fs = null;
        /// <summary>
        /// Shared DataSet with the same lifetime as fs: each file method builds it fresh and
        /// disposes it before returning. Nothing outside the method that built it should rely on
        /// its content.
        /// </summary>
        private static DataSet ds = null;
        /// <summary>
        /// The getter returns the full file name while the setter expects only a folder, so reading
        /// the value back does not return what was assigned.
        /// </summary>
        public static string PREF_FILE_NAME_PATH
        {
            get { return Preferences.PREF_FILE_NAME; }
            // Builds folder + backslash + dataset name + ".Xml"; assigning "C:\\Data" makes the
            // file name "C:\\Data\\UserPref.Xml".
            set { Preferences.PREF_FILE_NAME = value + "\\" + PREF_DATASET_NAME + ".Xml"; }
        }

        #region Define ***************** Extensible properties *****************

        /// <summary>
        /// Startup and display switches. ReadUserPref sets each of the nineteen properties from the
        /// single row of the StartUp table, and WriteUserPref writes each one back. Until a read
        /// succeeds, the strings are null and the flags false. Code that calls ToLower or Split on
        /// Theme, ChartType or ChartPeriod therefore needs a successful ReadUserPref first.
        /// </summary>
        public static class StartUp
        {
            private static string _Theme;
            public static string Theme
            {
                get { return Preferences.StartUp._Theme; }
                set { Preferences.StartUp._Theme = value; }
            }

            private static string _ChartType;
            public static string ChartType
            {
                get { return Preferences.StartUp._ChartType; }
                set { Preferences.StartUp._ChartType = value; }
            }

            private static string _ChartPeriod;
            public static string ChartPeriod
            {
                get { return Preferences.StartUp._ChartPeriod; }
                set { Preferences.StartUp._ChartPeriod = value; }
            }

            private static bool _ShowXgrid;
            public static bool ShowXgrid
            {
                get { return Preferences.StartUp._ShowXgrid; }
                set { Preferences.StartUp._ShowXgrid = value; }
            }

            private static bool _ShowYgrid;
            public static bool ShowYgrid
            {
                get { return Preferences.StartUp._ShowYgrid; }
                set { Preferences.StartUp._ShowYgrid = value; }
            }

            private static bool _ShowOpenWindows;
            public static bool ShowOpenWindows
            {
                get { return Preferences.StartUp._ShowOpenWindows; }
                set { Preferences.StartUp._ShowOpenWindows = value; }
            }

            private static bool _LoadLastOpenedCharts;
            public static bool LoadLastOpenedCharts
            {
                get { return Preferences.StartUp._LoadLastOpenedCharts; }
                set { Preferences.StartUp._LoadLastOpenedCharts = value; }
            }

            private static bool _ApplyDefaultTemplate;
            public static bool ApplyDefaultTemplate
            {
                get { return Preferences.StartUp._ApplyDefaultTemplate; }
                set { Preferences.StartUp._ApplyDefaultTemplate = value; }
            }

            private static bool _ShowPanelSeparators;
            public static bool ShowPanelSeparators
            {
                get { return Preferences.StartUp._ShowPanelSeparators; }
                set { Preferences.StartUp._ShowPanelSeparators = value; }
            }

            private static bool _ShowPanelBorders;
            public static bool ShowPanelBorders
            {
                get { return Preferences.StartUp._ShowPanelBorders; }
                set { Preferences.StartUp._ShowPanelBorders = value; }
            }

            private static bool _DisplayTiles;
            public static bool DisplayTiles
            {
                get { return Preferences.StartUp._DisplayTiles; }
                set { Preferences.StartUp._DisplayTiles = value; }
            }

            private static bool _DisplayLeftClickBox;
            public static bool DisplayLeftClickBox
            {
                get { return Preferences.StartUp._DisplayLeftClickBox; }
                set { Preferences.StartUp._DisplayLeftClickBox = value; }
            }

            private static bool _ChartScrollOnDrag;
            public static bool ChartScrollOnDrag
            {
                get { return Preferences.StartUp._ChartScrollOnDrag; }
                set { Preferences.StartUp._ChartScrollOnDrag = value; }
            }

            private static bool _AllowCompareMultipleChartSeries;
            public static bool AllowCompareMultipleChartSeries
            {
                get { return Preferences.StartUp._AllowCompareMultipleChartSeries; }
                set { Preferences.StartUp._AllowCompareMultipleChartSeries = value; }
            }

            private static bool _QuitOnIntialiseMtasHandlerError;
            public static bool QuitOnIntialiseMtasHandlerError
            {
                get { return Preferences.StartUp._QuitOnIntialiseMtasHandlerError; }
                set { Preferences.StartUp._QuitOnIntialiseMtasHandlerError = value; }
            }

            private static bool _ShowStrategyWindow;
            public static bool ShowStrategyWindow
            {
                get { return Preferences.StartUp._ShowStrategyWindow; }
                set { Preferences.StartUp._ShowStrategyWindow = value; }
            }

           static bool _WriteLog=false;
           public static bool WriteLog
           {
               get { return _WriteLog; }
               set { _WriteLog = value; }
           }

           static bool _AutoPan = false;
           public static bool AutoPan
           {
               get { return _AutoPan; }
               set { _AutoPan = value; }
           }
           private static bool _FitWholeChart;
           public static bool FitWholeChart
           {
               get { return Preferences.StartUp._FitWholeChart; }
               set { Preferences.StartUp._FitWholeChart = value; }
           }
        }

        /// <summary>
        /// Chart colours of the active theme. ReadUserPref and ReadThemeColors fill all eleven from
        /// one theme table, parsed with ColorTranslator.FromHtml, and until then they hold
        /// Color.Empty. WriteUserPref saves them only into the CustomTheme table, and only when the
        /// theme is neither ClassicWhite nor ClassicBlack.
        /// </summary>
        public static class Colors
        {
            private static Color _ForeColor;
            public static Color ForeColor
            {
                get { return Preferences.Colors._ForeColor; }
                set { Preferences.Colors._ForeColor = value; }
            }

            private static Color _BackColor;
            public static Color BackColor
            {
                get { return Preferences.Colors._BackColor; }
                set { Preferences.Colors._BackColor = value; }
            }

            private static Color _GridColor;
            public static Color GridColor
            {
                get { return Preferences.Colors._GridColor; }
                set { Preferences.Colors._GridColor = value; }
            }

            private static Color _BarColor;
            public static Color BarColor
            {
                get { return Preferences.Colors._BarColor; }
                set { Preferences.Colors._BarColor = value; }
            }

            private static Color _UpColor;
            public static Color UpColor
            {
                get { return Preferences.Colors._UpColor; }
                set { Preferences.Colors._UpColor = value; }
            }

            private static Color _DownColor;
            public static Color DownColor
            {
                get { return Preferences.Colors._DownColor; }
                set { Preferences.Colors._DownColor = value; }
            }

            private static Color _SeriesColor;
            public static Color SeriesColor
            {
                get { return Preferences.Colors._SeriesColor; }
                set { Preferences.Colors._SeriesColor = value; }
            }

            private static Color _OpenColor;
            public static Color OpenColor
            {
                get { return Preferences.Colors._OpenColor; }
                set { Preferences.Colors._OpenColor = value; }
            }

            private static Color _CloseColor;
            public static Color CloseColor
            {
                get { return Preferences.Colors._CloseColor; }
                set { Preferences.Colors._CloseColor = value; }
            }

            private static Color _HighColor;
            public static Color HighColor
            {
                get { return Preferences.Colors._HighColor; }
                set { Preferences.Colors._HighColor = value; }
            }

            private static Color _LowColor;
            public static Color LowColor
            {
                get { return Preferences.Colors._LowColor; }
                set { Preferences.Colors._LowColor = value; }
            }
        }

        /// <summary>
        /// Chart sizes, scale settings and indicator lists, each stored in the Metrics table.
        /// Integers are parsed with int.Parse on read and written back as text, so a stored value
        /// that is not a plain integer makes ReadUserPref fail.
        /// </summary>
        public static class Metrics
        {
            private static int _MaximumCharts;
            public static int MaximumCharts
            {
                get { return Preferences.Metrics._MaximumCharts; }
                set { Preferences.Metrics._MaximumCharts = value; }
            }

            private static int _BarWidth;
            public static int BarWidth
            {
                get { return Preferences.Metrics._BarWidth; }
                set { Preferences.Metrics._BarWidth = value; }
            }

            private static int _ScaleDecimals;
            public static int ScaleDecimals
            {
                get { return Preferences.Metrics._ScaleDecimals; }
                set { Preferences.Metrics._ScaleDecimals = value; }
            }

            private static int _RightDrawingSpace;
            public static int RightDrawingSpace
            {
                get { return Preferences.Metrics._RightDrawingSpace; }
                set { Preferences.Metrics._RightDrawingSpace = value; }
            }

            private static int _SeriesPanelHeightRatio;
            public static int SeriesPanelHeightRatio
            {
                get { return Preferences.Metrics._SeriesPanelHeightRatio; }
                set { Preferences.Metrics._SeriesPanelHeightRatio = value; }
            }

            private static int _VisibleRecordsMax;
            public static int VisibleRecordsMax
            {
                get { return Preferences.Metrics._VisibleRecordsMax; }
                set { Preferences.Metrics._VisibleRecordsMax = value; }
            }

            private static int _MaxDisplayRecords;
            public static int MaxDisplayRecords
            {
                get { return Preferences.Metrics._MaxDisplayRecords; }
                set { Preferences.Metrics._MaxDisplayRecords = value; }
            }

            private static int _VisibleRecordsMin;
            public static int VisibleRecordsMin
            {
                get { return Preferences.Metrics._VisibleRecordsMin; }
                set { Preferences.Metrics._VisibleRecordsMin = value; }
            }

            private static int _CandleWickWidth;
            public static int CandleWickWidth
            {
                get { return Preferences.Metrics._CandleWickWidth; }
                set { Preferences.Metrics._CandleWickWidth = value; }
            }

            private static string _ScaleType;
            public static string ScaleType
            {
                get { return Preferences.Metrics._ScaleType; }
                set { Preferences.Metrics._ScaleType = value; }
            }

            private static string _ScaleAlignment;
            public static string ScaleAlignment
            {
                get { return Preferences.Metrics._ScaleAlignment; }
                set { Preferences.Metrics._ScaleAlignment = value; }
            }

            /// <summary>
            /// Stored in the Metrics column "ThreeDCandle", not under the property's own name.
            /// Renaming either side means changing CreateNewUserPref, ReadUserPref and
            /// WriteUserPref together.
            /// </summary>
            private static bool _ShowThreeDCandle;
            public static bool ShowThreeDCandle
            {
                get { return Preferences.Metrics._ShowThreeDCandle; }
                set { Preferences.Metrics._ShowThreeDCandle = value; }
            }

            private static bool _ShowWideCandle;
            public static bool ShowWideCandle
            {
                get { return Preferences.Metrics._ShowWideCandle; }
                set { Preferences.Metrics._ShowWideCandle = value; }
            }

            private static bool _ShowDravasBoxes;
            public static bool ShowDravasBoxes
            {
                get { return Preferences.Metrics._ShowDravasBoxes; }
                set { Preferences.Metrics._ShowDravasBoxes = value; }
            }

            private static bool _ShowRecordsOnXlables;
            public static bool ShowRecordsOnXlables
            {
                get { return Preferences.Metrics._ShowRecordsOnXlables; }
                set { Preferences.Metrics._ShowRecordsOnXlables = value; }
            }

            private static bool _ShowIndicatorInfo;
            public static bool ShowIndicatorInfo
            {
                get { return Preferences.Metrics._ShowIndicatorInfo; }
                set { Preferences.Metrics._ShowIndicatorInfo = value; }
            }

            private static bool _OverlayIndicator;
            public static bool OverlayIndicator
            {
                get { return Preferences.Metrics._OverlayIndicator; }
                set { Preferences.Metrics._OverlayIndicator = value; }
            }

            /// <summary>
            /// The default written by CreateNewUserPref is a list of indicator names separated by
            /// '|'; StreamIndicatorList below uses the same form.
            /// </summary>
            private static string _OverlayIndicatorList;
            public static string OverlayIndicatorList
            {
                get { return Preferences.Metrics._OverlayIndicatorList; }
                set { Preferences.Metrics._OverlayIndicatorList = value; }
            }

            private static string _StreamIndicatorList;
            public static string StreamIndicatorList
            {
                get { return Preferences.Metrics._StreamIndicatorList; }
                set { Preferences.Metrics._StreamIndicatorList = value; }
            }

            private static int _IndicatorInputPeriod;
            public static int IndicatorInputPeriod
            {
                get { return Preferences.Metrics._IndicatorInputPeriod; }
                set { Preferences.Metrics._IndicatorInputPeriod = value; }
            }

            private static bool _ShowRealTime;
            public static bool ShowRealTime
            {
                get { return Preferences.Metrics._ShowRealTime; }
                set { Preferences.Metrics._ShowRealTime = value; }
            }

            private static bool _ShowTimePrecision;
            public static bool ShowTimePrecision
            {
                get { return Preferences.Metrics._ShowTimePrecision; }
                set { Preferences.Metrics._ShowTimePrecision = value; }
            }

            private static bool _ShowRealTimeLabel;
            public static bool ShowRealTimeLabel
            {
                get { return Preferences.Metrics._ShowRealTimeLabel; }
                set { Preferences.Metrics._ShowRealTimeLabel = value; }
            }

            private static bool _CompareCloseSeriesOnly;
            public static bool CompareCloseSeriesOnly
            {
                get { return Preferences.Metrics._CompareCloseSeriesOnly; }
                set { Preferences.Metrics._CompareCloseSeriesOnly = value; }
            }

            private static bool _CompareTrendSeries;
            public static bool CompareTrendSeries
            {
                get { return Preferences.Metrics._CompareTrendSeries; }
                set { Preferences.Metrics._CompareTrendSeries = value; }
            }

            private static bool _SuppressZeroValues;
            public static bool SuppressZeroValues
            {
                get { return Preferences.Metrics._SuppressZeroValues; }
                set { Preferences.Metrics._SuppressZeroValues = value; }
            }
        }

        /// <summary>
        /// Grid and pie options kept in the XtraOptions table. Unlike the other groups,
        /// WriteUserPref stores these as bool values rather than text; the Boolean column types
        /// come from the schema written with the file.
        /// </summary>
        public static class XtraOptions
        {
            private static bool _PieChart3D;
            public static bool PieChart3D
            {
                get { return Preferences.XtraOptions._PieChart3D; }
                set { Preferences.XtraOptions._PieChart3D = value; }
            }

            private static bool _PieChart3DRotaion;
            public static bool PieChart3DRotaion
            {
                get { return Preferences.XtraOptions._PieChart3DRotaion; }
                set { Preferences.XtraOptions._PieChart3DRotaion = value; }
            }

            private static bool _xGridFiltering;
            public static bool xGridFiltering
            {
                get { return Preferences.XtraOptions._xGridFiltering; }
                set { Preferences.XtraOptions._xGridFiltering = value; }
            }

            private static bool _xGridSorting;
            public static bool xGridSorting
            {
                get { return Preferences.XtraOptions._xGridSorting; }
                set { Preferences.XtraOptions._xGridSorting = value; }
            }

            private static bool _xGridGrouping;
            public static bool xGridGrouping
            {
                get { return Preferences.XtraOptions._xGridGrouping; }
                set { Preferences.XtraOptions._xGridGrouping = value; }
            }

            private static bool _xGridOptionsMenu;
            public static bool xGridOptionsMenu
            {
                get { return Preferences.XtraOptions._xGridOptionsMenu; }
                set { Preferences.XtraOptions._xGridOptionsMenu = value; }
            }

            private static bool _xGridOptionsView;
            public static bool xGridOptionsView
            {
                get { return Preferences.XtraOptions._xGridOptionsView; }
                set { Preferences.XtraOptions._xGridOptionsView = value; }
            }

            private static bool _xGridOptionsBehavior;
            public static bool xGridOptionsBehavior
            {
                get { return Preferences.XtraOptions._xGridOptionsBehavior; }
                set { Preferences.XtraOptions._xGridOptionsBehavior = value; }
            }

            private static bool _xGridOptionsCustomization;
            public static bool XGridOptionsCustomization
            {
                get { return Preferences.XtraOptions._xGridOptionsCustomization; }
                set { Preferences.XtraOptions._xGridOptionsCustomization = value; }
            }
        }

        /// <summary>
        /// Parameters of the chart to open, none of which are kept in the file. ApplyChartType sets
        /// SeriesType and PriceLine, ApplyChartPeriod sets Periodicity, Range and RangeType, and
        /// ReadUserPref copies StartUp.ChartType into SeriesTypeInfo.
        /// </summary>
        public static class ChartParams
        {
            private static int _Product;
            public static int Product
            {
                get { return Preferences.ChartParams._Product; }
                set { Preferences.ChartParams._Product = value; }
            }

            private static string _UniqueSymbol;
            public static string UniqueSymbol
            {
                get { return Preferences.ChartParams._UniqueSymbol; }
                set { Preferences.ChartParams._UniqueSymbol = value; }
            }

            /// <summary>
            /// Takes 1, 2 or 3, set by ApplyChartPeriod from the Day, Week or Month word of
            /// ChartPeriod. ExtractChartTagText and ReConstructChartPeriodText map the same codes
            /// back to "1 Day", "1 Week" and "1 Month".
            /// </summary>
            private static int _Periodicity;
            public static int Periodicity
            {
                get { return Preferences.ChartParams._Periodicity; }
                set { Preferences.ChartParams._Periodicity = value; }
            }

            /// <summary>
            /// Count of RangeType units shown; the default ChartPeriod "1 Day - 6 Month" gives 6.
            /// </summary>
            private static int _Range;
            public static int Range
            {
                get { return Preferences.ChartParams._Range; }
                set { Preferences.ChartParams._Range = value; }
            }

            /// <summary>
            /// W,M,Y
            /// </summary>
            private static char _RangeType;
            public static char RangeType
            {
                get { return Preferences.ChartParams._RangeType; }
                set { Preferences.ChartParams._RangeType = value; }
            }

            private static string _Exchange;
            public static string Exchange
            {
                get { return Preferences.ChartParams._Exchange; }
                set { Preferences.ChartParams._Exchange = value; }
            }

            /// <summary>
            /// For Derivative
            /// </summary>
            private static string _ExpiryDate;
            public static string ExpiryDate
            {
                get { return Preferences.ChartParams._ExpiryDate; }
                set { Preferences.ChartParams._ExpiryDate = value; }
            }

            private static string _Symbol;
            public static string Symbol
            {
                get { return Preferences.ChartParams._Symbol; }
                set { Preferences.ChartParams._Symbol = value; }
            }

            /// <summary>
            /// Set only by ApplyChartType, to stLineChart or stCandleChart; until then it holds the
            /// enum's default value.
            /// </summary>
            private static SeriesType _SeriesType;
            public static SeriesType SeriesType
            {
                get { return Preferences.ChartParams._SeriesType; }
                set { Preferences.ChartParams._SeriesType = value; }
            }

            private static string _SeriesTypeInfo;
            public static string SeriesTypeInfo
            {
                get { return Preferences.ChartParams._SeriesTypeInfo; }
                set { Preferences.ChartParams._SeriesTypeInfo = value; }
            }

            /// <summary>
            /// ApplyChartType sets 0 for "Line - All Price Series" and 4 for "Line - Close Price
            /// Series". A candle chart leaves the previous value in place.
            /// </summary>
            private static int _PriceLine;
            public static int PriceLine
            {
                get { return Preferences.ChartParams._PriceLine; }
                set { Preferences.ChartParams._PriceLine = value; }
            }
            
            private static string _VolumeDisplayType;
            public static string VolumeDisplayType
            {
                get { return Preferences.ChartParams._VolumeDisplayType; }
                set { Preferences.ChartParams._VolumeDisplayType = value; }
            }
        }

        /// <summary>
        /// Held only in memory; no method of this class reads it from or writes it to the
        /// preferences file.
        /// </summary>
        public static class FirebirdDB
        {
            private static string _Path;
            public static string Path
            {
                get { return Preferences.FirebirdDB._Path; }
                set { Preferences.FirebirdDB._Path = value; }
            }
        }


        /// <summary>
        /// Folder for configuration files, with a default that is used whenever no folder has been
        /// set.
        /// </summary>
        public static class Config
        {
            private static string _Path;
            public static string Path
            {
                get 
                {
                    // Fills in the application folder plus "\\CFG\\" on the first read, and again
                    // after null or an empty string is assigned, so the getter never returns null
                    // or empty. Unlike the PREF_FILE_NAME_PATH setter, this value keeps its
                    // trailing backslash, so a file name is appended directly.
                    if (String.IsNullOrEmpty(_Path))
                        _Path = Application.StartupPath + "\\CFG\\";

                    return Preferences.Config._Path; 
                }
                set { Preferences.Config._Path = value; }
            }
        }

        #endregion

        /// <summary>
        /// Reader used by every DataSet.ReadXml call here. With DTD processing prohibited, a file
        /// that contains a DOCTYPE makes reading throw XmlException. With no resolver, no external
        /// entity is fetched. The calling method's catch block then handles the failure.
        /// </summary>
        private static XmlReader CreateSafeReader(Stream stream)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;

            return XmlReader.Create(stream, settings);
        }

        /// <summary>
        /// Loads the preferences file into the static properties and returns true. It returns false
        /// without touching any property when the file does not exist. On any failure while
        /// reading, it logs the error, deletes the file and returns false, so later calls also
        /// return false until CreateNewUserPref writes the file again.
        /// </summary>
        public static bool ReadUserPref()
        {
            if (File.Exists(PREF_FILE_NAME))
            {
                try
                {
                    // Read ALL the user preferences and update the application level preferences

                    fs = new FileStream(PREF_FILE_NAME, FileMode.Open);

                    ds = new DataSet(PREF_DATASET_NAME);

                    // The inline schema written with WriteSchema brings the tables back with the
                    // column types from CreateNewUserPref. Each value below is still converted
                    // through ToString and parsed.
                    ds.ReadXml(CreateSafeReader(fs));

                    // Values are assigned one after another. A missing table makes Tables[...]
                    // return null, a missing column throws ArgumentException, and a value that
                    // does not parse throws. Any of these stops the run midway, with earlier
                    // properties already updated and later ones unchanged.
                    Preferences.StartUp.Theme = ds.Tables["StartUp"].Rows[0]["Theme"].ToString();
                    Preferences.StartUp.ChartType = ds.Tables["StartUp"].Rows[0]["ChartType"].ToString();
                    Preferences.StartUp.ChartPeriod = ds.Tables["StartUp"].Rows[0]["ChartPeriod"].ToString();
                    // Boolean.Parse accepts "True" or "False" in any case, which is what
                    // bool.ToString writes in WriteUserPref. An empty cell throws and sends the
                    // method to its catch block.
                    Preferences.StartUp.ShowXgrid = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["ShowXgrid"].ToString());
                    Preferences.StartUp.ShowYgrid = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["ShowYgrid"].ToString());
                    Preferences.StartUp.ShowOpenWindows = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["ShowOpenWindows"].ToString());
                    Preferences.StartUp.LoadLastOpenedCharts = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["LoadLastOpenedCharts"].ToString());
                    Preferences.StartUp.ApplyDefaultTemplate = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["ApplyDefaultTemplate"].ToString());
                    Preferences.StartUp.ShowPanelSeparators = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["ShowPanelSeparators"].ToString());
                    Preferences.StartUp.ShowPanelBorders = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["ShowPanelBorders"].ToString());
                    Preferences.StartUp.DisplayTiles = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["DisplayTiles"].ToString());
                    Preferences.StartUp.DisplayLeftClickBox = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["DisplayLeftClickBox"].ToString());
                    Preferences.StartUp.ChartScrollOnDrag = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["ChartScrollOnDrag"].ToString());
                    Preferences.StartUp.AllowCompareMultipleChartSeries = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["AllowCompareMultipleChartSeries"].ToString());
                    Preferences.StartUp.QuitOnIntialiseMtasHandlerError = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["QuitOnIntialiseMtasHandlerError"].ToString());
                    Preferences.StartUp.ShowStrategyWindow = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["ShowStrategyWindow"].ToString());
                    Preferences.StartUp.WriteLog = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["WriteLog"].ToString());
                    Preferences.StartUp.AutoPan = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["AutoPan"].ToString());
                    Preferences.StartUp.FitWholeChart = Boolean.Parse(ds.Tables["StartUp"].Rows[0]["FitWholeChart"].ToString());

                    // Whatever the column type, the stored text must be a plain integer for
                    // int.Parse to accept it.
                    Preferences.Metrics.MaximumCharts = int.Parse(ds.Tables["Metrics"].Rows[0]["MaximumCharts"].ToString());
                    Preferences.Metrics.MaxDisplayRecords = int.Parse(ds.Tables["Metrics"].Rows[0]["MaxDisplayRecords"].ToString());
                    Preferences.Metrics.IndicatorInputPeriod = int.Parse(ds.Tables["Metrics"].Rows[0]["IndicatorInputPeriod"].ToString());
                    Preferences.Metrics.BarWidth = int.Parse(ds.Tables["Metrics"].Rows[0]["BarWidth"].ToString());
                    Preferences.Metrics.ScaleDecimals = int.Parse(ds.Tables["Metrics"].Rows[0]["ScaleDecimals"].ToString());
                    Preferences.Metrics.RightDrawingSpace = int.Parse(ds.Tables["Metrics"].Rows[0]["RightDrawingSpace"].ToString());
                    Preferences.Metrics.SeriesPanelHeightRatio = int.Parse(ds.Tables["Metrics"].Rows[0]["SeriesPanelHeightRatio"].ToString());
                    Preferences.Metrics.VisibleRecordsMax = int.Parse(ds.Tables["Metrics"].Rows[0]["VisibleRecordsMax"].ToString());
                    Preferences.Metrics.VisibleRecordsMin = int.Parse(ds.Tables["Metrics"].Rows[0]["VisibleRecordsMin"].ToString());
                    Preferences.Metrics.CandleWickWidth = int.Parse(ds.Tables["Metrics"].Rows[0]["CandleWickWidth"].ToString());

                    Preferences.Metrics.ScaleType = ds.Tables["Metrics"].Rows[0]["ScaleType"].ToString();
                    Preferences.Metrics.ScaleAlignment = ds.Tables["Metrics"].Rows[0]["ScaleAlignment"].ToString();

                    Preferences.Metrics.ShowThreeDCandle = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["ThreeDCandle"].ToString());
                    Preferences.Metrics.ShowWideCandle = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["ShowWideCandle"].ToString());
                    Preferences.Metrics.ShowDravasBoxes = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["ShowDravasBoxes"].ToString());
                    Preferences.Metrics.ShowRecordsOnXlables = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["ShowRecordsOnXlables"].ToString());
                    Preferences.Metrics.ShowIndicatorInfo = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["ShowIndicatorInfo"].ToString());

                    Preferences.Metrics.OverlayIndicator = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["OverlayIndicator"].ToString());

                    // Each list is kept as one '|'-separated string; it is not split here.
                    Preferences.Metrics.OverlayIndicatorList = ds.Tables["Metrics"].Rows[0]["OverlayIndicatorList"].ToString();
                    Preferences.Metrics.StreamIndicatorList = ds.Tables["Metrics"].Rows[0]["StreamIndicatorList"].ToString();

                    Preferences.Metrics.ShowRealTime = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["ShowRealTime"].ToString());
                    Preferences.Metrics.ShowRealTimeLabel = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["ShowRealTimeLabel"].ToString());
                    Preferences.Metrics.ShowTimePrecision = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["ShowTimePrecision"].ToString());

                    Preferences.Metrics.CompareCloseSeriesOnly = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["CompareCloseSeriesOnly"].ToString());
                    Preferences.Metrics.CompareTrendSeries = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["CompareTrendSeries"].ToString());
                    Preferences.Metrics.SuppressZeroValues = Boolean.Parse(ds.Tables["Metrics"].Rows[0]["SuppressZeroValues"].ToString());

                    Preferences.XtraOptions.PieChart3D = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["PieChart3D"].ToString());
                    Preferences.XtraOptions.PieChart3DRotaion = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["PieChart3DRotaion"].ToString());

                    Preferences.XtraOptions.xGridFiltering = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["xGridFiltering"].ToString());
                    Preferences.XtraOptions.xGridSorting = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["xGridSorting"].ToString());
                    Preferences.XtraOptions.xGridGrouping = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["xGridGrouping"].ToString());
                    Preferences.XtraOptions.xGridOptionsMenu = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["xGridOptionsMenu"].ToString());
                    Preferences.XtraOptions.xGridOptionsView = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["xGridOptionsView"].ToString());
                    Preferences.XtraOptions.xGridOptionsBehavior = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["xGridOptionsBehavior"].ToString());
                    Preferences.XtraOptions.XGridOptionsCustomization = Boolean.Parse(ds.Tables["XtraOptions"].Rows[0]["XGridOptionsCustomization"].ToString());

                    // Picks the colour table. ClassicWhite and ClassicBlack, compared
                    // case-insensitively, have their own tables. Any other theme name, such as a
                    // skin name that ThemeMDI applies directly, reads the CustomTheme table.
                    String strSelectedTheme = null;

                    if ((Preferences.StartUp.Theme.ToLower() != "ClassicWhite".ToLower()) && (Preferences.StartUp.Theme.ToLower() != "ClassicBlack".ToLower()))
                        strSelectedTheme = "CustomTheme";
                    else
                        strSelectedTheme = Preferences.StartUp.Theme;

                    Preferences.Colors.ForeColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["ForeColor"].ToString());
                    Preferences.Colors.BackColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["BackColor"].ToString());
                    Preferences.Colors.GridColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["GridColor"].ToString());
                    Preferences.Colors.BarColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["BarColor"].ToString());
                    Preferences.Colors.UpColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["UpColor"].ToString());
                    Preferences.Colors.DownColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["DownColor"].ToString());
                    Preferences.Colors.SeriesColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["SeriesColor"].ToString());
                    Preferences.Colors.OpenColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["OpenColor"].ToString());
                    Preferences.Colors.CloseColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["CloseColor"].ToString());
                    Preferences.Colors.HighColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["HighColor"].ToString());
                    Preferences.Colors.LowColor = ColorTranslator.FromHtml(ds.Tables[strSelectedTheme].Rows[0]["LowColor"].ToString());

                    // SeriesTypeInfo starts as the ChartType text, "Candle" with the defaults from
                    // CreateNewUserPref.
                    Preferences.ChartParams.SeriesTypeInfo = Preferences.StartUp.ChartType;
                }
                catch (Exception ex)
                {
                    // On failure, the stream is closed before File.Delete, because the handle
                    // opened with FileMode.Open would otherwise block the delete. The file is then
                    // removed, and any properties already assigned keep their new values.
                    Log4FenbeNor.LogError(string.Format("Error in ReadUserPref: {0}", ex.Message + ex.StackTrace));

                    if (fs != null)
                        fs.Dispose();

                    if (ds != null)
                        ds.Dispose();

                    if (File.Exists(PREF_FILE_NAME))
                        File.Delete(PREF_FILE_NAME);

                    return false;
                }
                finally
                {
                    // Also runs after the catch block; disposing an already disposed stream or
                    // dataset again has no further effect.
                    if (fs != null)
                        fs.Dispose();

                    if (ds != null)
                        ds.Dispose();
                }
            }
            else
                return false;

            // Reached only when the try block completed without an exception.
            return true;
        }

        /// <summary>
        /// Saves the in-memory preferences. It reads the existing file, overwrites the StartUp,
        /// Metrics and XtraOptions rows (plus the CustomTheme colours for a custom theme), then
        /// replaces the file with the edited DataSet. It returns false without writing when no file
        /// exists, so CreateNewUserPref must have made one first. Because the whole DataSet is
        /// rewritten, tables such as Ticks, Intervals and the classic themes keep their content.
        /// </summary>
        public static bool WriteUserPref()
        {
            if (File.Exists(PREF_FILE_NAME))
            {
                // Becomes true only after the old file is deleted. The catch block uses it to tell
                // a half-written new file from an untouched old one.
                bool blnReplacing = false;
                try
                {
                    fs = new FileStream(PREF_FILE_NAME, FileMode.Open);

                    ds = new DataSet(PREF_DATASET_NAME);

                    // Reading the current file first keeps its schema and every table this method
                    // does not set.
                    ds.ReadXml(CreateSafeReader(fs));
                    
                    // Write ALL the user preferences

                    ds.Tables["StartUp"].Rows[0]["Theme"] = Preferences.StartUp.Theme;
                    // Strings are copied as they are. Bool and int values go through ToString,
                    // giving "True"/"False" and decimal digits that ReadUserPref parses back.
                    ds.Tables["StartUp"].Rows[0]["ChartType"] = Preferences.StartUp.ChartType;
                    ds.Tables["StartUp"].Rows[0]["ChartPeriod"] = Preferences.StartUp.ChartPeriod;
                    ds.Tables["StartUp"].Rows[0]["ShowXgrid"] = Preferences.StartUp.ShowXgrid.ToString();
                    ds.Tables["StartUp"].Rows[0]["ShowYgrid"] = Preferences.StartUp.ShowYgrid.ToString();
                    ds.Tables["StartUp"].Rows[0]["ShowOpenWindows"] = Preferences.StartUp.ShowOpenWindows.ToString();
                    ds.Tables["StartUp"].Rows[0]["LoadLastOpenedCharts"] = Preferences.StartUp.LoadLastOpenedCharts.ToString();
                    ds.Tables["StartUp"].Rows[0]["ApplyDefaultTemplate"] = Preferences.StartUp.ApplyDefaultTemplate.ToString();
                    ds.Tables["StartUp"].Rows[0]["ShowPanelSeparators"] = Preferences.StartUp.ShowPanelSeparators.ToString();
                    ds.Tables["StartUp"].Rows[0]["ShowPanelBorders"] = Preferences.StartUp.ShowPanelBorders.ToString();
                    ds.Tables["StartUp"].Rows[0]["DisplayTiles"] = Preferences.StartUp.DisplayTiles.ToString();
                    ds.Tables["StartUp"].Rows[0]["DisplayLeftClickBox"] = Preferences.StartUp.DisplayLeftClickBox.ToString();
                    ds.Tables["StartUp"].Rows[0]["ChartScrollOnDrag"] = Preferences.StartUp.ChartScrollOnDrag.ToString();
                    ds.Tables["StartUp"].Rows[0]["AllowCompareMultipleChartSeries"] = Preferences.StartUp.AllowCompareMultipleChartSeries.ToString();
                    ds.Tables["StartUp"].Rows[0]["QuitOnIntialiseMtasHandlerError"] = Preferences.StartUp.QuitOnIntialiseMtasHandlerError.ToString();
                    ds.Tables["StartUp"].Rows[0]["ShowStrategyWindow"] = Preferences.StartUp.ShowStrategyWindow.ToString();
                    ds.Tables["StartUp"].Rows[0]["WriteLog"] = Preferences.StartUp.WriteLog.ToString();
                    ds.Tables["StartUp"].Rows[0]["AutoPan"] = Preferences.StartUp.AutoPan.ToString();
                    ds.Tables["StartUp"].Rows[0]["FitWholeChart"] = Preferences.StartUp.FitWholeChart.ToString();

                    ds.Tables["Metrics"].Rows[0]["MaximumCharts"] = Preferences.Metrics.MaximumCharts.ToString();
                    ds.Tables["Metrics"].Rows[0]["MaxDisplayRecords"] = Preferences.Metrics.MaxDisplayRecords.ToString();
                    ds.Tables["Metrics"].Rows[0]["IndicatorInputPeriod"] = Preferences.Metrics.IndicatorInputPeriod.ToString();
                    ds.Tables["Metrics"].Rows[0]["BarWidth"] = Preferences.Metrics.BarWidth.ToString();
                    ds.Tables["Metrics"].Rows[0]["ScaleDecimals"] = Preferences.Metrics.ScaleDecimals.ToString();
                    ds.Tables["Metrics"].Rows[0]["RightDrawingSpace"] = Preferences.Metrics.RightDrawingSpace.ToString();
                    ds.Tables["Metrics"].Rows[0]["SeriesPanelHeightRatio"] = Preferences.Metrics.SeriesPanelHeightRatio.ToString();
                    ds.Tables["Metrics"].Rows[0]["VisibleRecordsMax"] = Preferences.Metrics.VisibleRecordsMax.ToString();
                    ds.Tables["Metrics"].Rows[0]["VisibleRecordsMin"] = Preferences.Metrics.VisibleRecordsMin.ToString();
                    ds.Tables["Metrics"].Rows[0]["CandleWickWidth"] = Preferences.Metrics.CandleWickWidth.ToString();

                    // ScaleType, ScaleAlignment and the two lists are already strings. If one is
                    // null because no read has happened, ToString throws and the save fails before
                    // the file is touched.
                    ds.Tables["Metrics"].Rows[0]["ScaleType"] = Preferences.Metrics.ScaleType.ToString();
                    ds.Tables["Metrics"].Rows[0]["ScaleAlignment"] = Preferences.Metrics.ScaleAlignment.ToString();

                    ds.Tables["Metrics"].Rows[0]["ThreeDCandle"] = Preferences.Metrics.ShowThreeDCandle.ToString();
                    ds.Tables["Metrics"].Rows[0]["ShowWideCandle"] = Preferences.Metrics.ShowWideCandle.ToString();
                    ds.Tables["Metrics"].Rows[0]["ShowDravasBoxes"] = Preferences.Metrics.ShowDravasBoxes.ToString();
                    ds.Tables["Metrics"].Rows[0]["ShowRecordsOnXlables"] = Preferences.Metrics.ShowRecordsOnXlables.ToString();
                    ds.Tables["Metrics"].Rows[0]["ShowIndicatorInfo"] = Preferences.Metrics.ShowIndicatorInfo.ToString();

                    ds.Tables["Metrics"].Rows[0]["OverlayIndicator"] = Preferences.Metrics.OverlayIndicator.ToString();

                    ds.Tables["Metrics"].Rows[0]["OverlayIndicatorList"] = Preferences.Metrics.OverlayIndicatorList.ToString();
                    ds.Tables["Metrics"].Rows[0]["StreamIndicatorList"] = Preferences.Metrics.StreamIndicatorList.ToString();

                    ds.Tables["Metrics"].Rows[0]["ShowRealTime"] = Preferences.Metrics.ShowRealTime.ToString();
                    ds.Tables["Metrics"].Rows[0]["ShowRealTimeLabel"] = Preferences.Metrics.ShowRealTimeLabel.ToString();
                    ds.Tables["Metrics"].Rows[0]["ShowTimePrecision"] = Preferences.Metrics.ShowTimePrecision.ToString();

                    ds.Tables["Metrics"].Rows[0]["CompareCloseSeriesOnly"] = Preferences.Metrics.CompareCloseSeriesOnly.ToString();
                    ds.Tables["Metrics"].Rows[0]["CompareTrendSeries"] = Preferences.Metrics.CompareTrendSeries.ToString();
                    ds.Tables["Metrics"].Rows[0]["SuppressZeroValues"] = Preferences.Metrics.SuppressZeroValues.ToString();

                    // These are stored as bool objects, which the Boolean columns from the schema
                    // accept without conversion.
                    ds.Tables["XtraOptions"].Rows[0]["PieChart3D"] = Preferences.XtraOptions.PieChart3D;
                    ds.Tables["XtraOptions"].Rows[0]["PieChart3DRotaion"] = Preferences.XtraOptions.PieChart3DRotaion;

                    ds.Tables["XtraOptions"].Rows[0]["xGridFiltering"] = Preferences.XtraOptions.xGridFiltering;
                    ds.Tables["XtraOptions"].Rows[0]["xGridSorting"] = Preferences.XtraOptions.xGridSorting;
                    ds.Tables["XtraOptions"].Rows[0]["xGridGrouping"] = Preferences.XtraOptions.xGridGrouping;
                    ds.Tables["XtraOptions"].Rows[0]["xGridOptionsMenu"] = Preferences.XtraOptions.xGridOptionsMenu;
                    ds.Tables["XtraOptions"].Rows[0]["xGridOptionsView"] = Preferences.XtraOptions.xGridOptionsView;
                    ds.Tables["XtraOptions"].Rows[0]["xGridOptionsBehavior"] = Preferences.XtraOptions.xGridOptionsBehavior;
                    ds.Tables["XtraOptions"].Rows[0]["XGridOptionsCustomization"] = Preferences.XtraOptions.XGridOptionsCustomization;

                    // Colours go only into CustomTheme. Under ClassicWhite or ClassicBlack the
                    // theme tables stay as they are, so colour changes made while a classic theme
                    // is active are not saved.
                    if ((Preferences.StartUp.Theme.ToLower() != "ClassicWhite".ToLower()) && (Preferences.StartUp.Theme.ToLower() != "ClassicBlack".ToLower()))
                    {
                        ds.Tables["CustomTheme"].Rows[0]["ForeColor"] = ColorTranslator.ToHtml(Preferences.Colors.ForeColor);
                        ds.Tables["CustomTheme"].Rows[0]["BackColor"] = ColorTranslator.ToHtml(Preferences.Colors.BackColor);
                        ds.Tables["CustomTheme"].Rows[0]["GridColor"] = ColorTranslator.ToHtml(Preferences.Colors.GridColor);
                        ds.Tables["CustomTheme"].Rows[0]["BarColor"] = ColorTranslator.ToHtml(Preferences.Colors.BarColor);
                        ds.Tables["CustomTheme"].Rows[0]["UpColor"] = ColorTranslator.ToHtml(Preferences.Colors.UpColor);
                        ds.Tables["CustomTheme"].Rows[0]["DownColor"] = ColorTranslator.ToHtml(Preferences.Colors.DownColor);
                        ds.Tables["CustomTheme"].Rows[0]["SeriesColor"] = ColorTranslator.ToHtml(Preferences.Colors.SeriesColor);
                        ds.Tables["CustomTheme"].Rows[0]["OpenColor"] = ColorTranslator.ToHtml(Preferences.Colors.OpenColor);
                        ds.Tables["CustomTheme"].Rows[0]["CloseColor"] = ColorTranslator.ToHtml(Preferences.Colors.CloseColor);
                        ds.Tables["CustomTheme"].Rows[0]["HighColor"] = ColorTranslator.ToHtml(Preferences.Colors.HighColor);
                        ds.Tables["CustomTheme"].Rows[0]["LowColor"] = ColorTranslator.ToHtml(Preferences.Colors.LowColor);
                    }

                    // The read stream still holds the file open; closing it here lets File.Delete
                    // succeed.
                    if (fs != null)
                        fs.Dispose();

                    File.Delete(PREF_FILE_NAME);
                    blnReplacing = true;
                    
                    // From here until WriteXml finishes, a failure leaves a partial file, which
                    // the catch block removes because blnReplacing is already true.
                    fs = new FileStream(PREF_FILE_NAME, FileMode.Create);
                    
                    // Writes the inline schema with the data, so the next ReadXml restores the
                    // column types.
                    ds.WriteXml(fs, XmlWriteMode.WriteSchema);
        
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("Error in WriteUserPref: {0}", ex.Message + ex.StackTrace));

                    // Unlike ReadUserPref, a failed save is shown to the user through the
                    // application's message box as well as logged, and the file is not deleted
                    // when the failure comes before the replace.
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm, ex.Message, "WriteUserPref", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    if (fs != null)
                        fs.Dispose();

                    if (ds != null)
                        ds.Dispose();

                    // When a save fails after the old file was removed, the partly written new
                    // one is deleted, so no preferences file remains. A save that fails before
                    // that leaves the old file as it was.
                    if (blnReplacing && File.Exists(PREF_FILE_NAME))
                        File.Delete(PREF_FILE_NAME);

                    return false;
                }
                finally
                {
                    if (fs != null)
                        fs.Dispose();

                    if (ds != null)
                        ds.Dispose();
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Writes a new preferences file holding every table with its default row, replacing any
        /// file already at PREF_FILE_NAME, and returns true. On failure it logs, shows the error,
        /// deletes any partial file and returns false. It sets none of the static properties, so
        /// ReadUserPref has to run afterwards to load these defaults.
        /// </summary>
        public static bool CreateNewUserPref()
        {
            try
            {
                #region Tables Codes

                // Every table here gets exactly one row except Ticks and Intervals; the readers
                // always take Rows[0].
                DataTable dtStartUp = new DataTable("StartUp");

                dtStartUp.Columns.Add("Theme", typeof(String));
                dtStartUp.Columns.Add("ChartType", typeof(String));
                dtStartUp.Columns.Add("ChartPeriod", typeof(String));
                dtStartUp.Columns.Add("ShowXgrid", typeof(Boolean));
                dtStartUp.Columns.Add("ShowYgrid", typeof(Boolean));
                dtStartUp.Columns.Add("ShowOpenWindows", typeof(Boolean));
                dtStartUp.Columns.Add("LoadLastOpenedCharts", typeof(Boolean));
                dtStartUp.Columns.Add("ApplyDefaultTemplate", typeof(Boolean));
                dtStartUp.Columns.Add("ShowPanelSeparators", typeof(Boolean));
                dtStartUp.Columns.Add("ShowPanelBorders", typeof(Boolean));
                dtStartUp.Columns.Add("DisplayTiles", typeof(Boolean));
                dtStartUp.Columns.Add("DisplayLeftClickBox", typeof(Boolean));
                dtStartUp.Columns.Add("ChartScrollOnDrag", typeof(Boolean));
                dtStartUp.Columns.Add("AllowCompareMultipleChartSeries", typeof(Boolean));
                dtStartUp.Columns.Add("QuitOnIntialiseMtasHandlerError", typeof(Boolean));
                dtStartUp.Columns.Add("ShowStrategyWindow", typeof(Boolean));
                dtStartUp.Columns.Add("WriteLog", typeof(Boolean));
                dtStartUp.Columns.Add("AutoPan", typeof(Boolean));
                dtStartUp.Columns.Add("FitWholeChart", typeof(Boolean));

                // The values fill the nineteen StartUp columns above in the order they were added.
                // Adding a column means adding a value at the same position.
                dtStartUp.Rows.Add(new object[] { "ClassicBlack", "Candle", "1 Day - 6 Month", true, true, false, false, false, true, false, true, true, true, true, false, false, false, false, false });
                
                // Column order here must match the order of the values in the row added below,
                // because Rows.Add fills columns by position.
                DataTable dtMetrics = new DataTable("Metrics");

                dtMetrics.Columns.Add("MaximumCharts", typeof(Int32));
                dtMetrics.Columns.Add("MaxDisplayRecords", typeof(Int32));
                dtMetrics.Columns.Add("IndicatorInputPeriod", typeof(Int32));
                dtMetrics.Columns.Add("BarWidth", typeof(Int32));
                dtMetrics.Columns.Add("ScaleDecimals", typeof(Int32));
                dtMetrics.Columns.Add("RightDrawingSpace", typeof(Int32));
                dtMetrics.Columns.Add("SeriesPanelHeightRatio", typeof(float));
                dtMetrics.Columns.Add("VisibleRecordsMax", typeof(Int32));
                dtMetrics.Columns.Add("VisibleRecordsMin", typeof(Int32));
                dtMetrics.Columns.Add("CandleWickWidth", typeof(Int32));

                dtMetrics.Columns.Add("ScaleType", typeof(String));
                dtMetrics.Columns.Add("ScaleAlignment", typeof(String));

                dtMetrics.Columns.Add("ThreeDCandle", typeof(Boolean));
                dtMetrics.Columns.Add("ShowWideCandle", typeof(Boolean));
                dtMetrics.Columns.Add("ShowDravasBoxes", typeof(Boolean));
                dtMetrics.Columns.Add("ShowRecordsOnXlables", typeof(Boolean));
                dtMetrics.Columns.Add("ShowIndicatorInfo", typeof(Boolean));

                dtMetrics.Columns.Add("OverlayIndicator", typeof(Boolean));

                dtMetrics.Columns.Add("OverlayIndicatorList", typeof(String));
                dtMetrics.Columns.Add("StreamIndicatorList", typeof(String));

                dtMetrics.Columns.Add("ShowRealTime", typeof(Boolean));
                dtMetrics.Columns.Add("ShowRealTimeLabel", typeof(Boolean));
                dtMetrics.Columns.Add("ShowTimePrecision", typeof(Boolean));

                dtMetrics.Columns.Add("CompareCloseSeriesOnly", typeof(Boolean));
                dtMetrics.Columns.Add("CompareTrendSeries", typeof(Boolean));
                dtMetrics.Columns.Add("SuppressZeroValues", typeof(Boolean));

                // Twenty-six values in column order: ten integers, the scale type and alignment,
                // six flags, the two indicator lists, then six more flags. For example, the
                // seventh value, 80, is SeriesPanelHeightRatio and the tenth, 1, is
                // CandleWickWidth.
                dtMetrics.Rows.Add(new object[] { 10, 75, 50, 5, 2, 25, 80, 30, 10, 1, "Linear", "Right", true, false, false, false, false, false, "Simple Moving Average|Exponential Moving Average|Time Series Moving Average|Triangular Moving Average|Variable Moving Average|Welles Wilder Smoothing|Weighted Moving Average|VIDYA Moving Average|Linear Regression Forecast|Linear Regression Intercept|Parabolic SAR|Weighted Close|Typical Price|Median Price", "Simple Moving Average|Exponential Moving Average|Time Series Moving Average|Triangular Moving Average|Variable Moving Average|Welles Wilder Smoothing|Weighted Moving Average|VIDYA Moving Average", true, true, false, true, false, false });

                DataTable dtXtraOptions = new DataTable("XtraOptions");

                dtXtraOptions.Columns.Add("PieChart3D", typeof(Boolean));
                dtXtraOptions.Columns.Add("PieChart3DRotaion", typeof(Boolean));

                dtXtraOptions.Columns.Add("xGridFiltering", typeof(Boolean));
                dtXtraOptions.Columns.Add("xGridSorting", typeof(Boolean));
                dtXtraOptions.Columns.Add("xGridGrouping", typeof(Boolean));
                dtXtraOptions.Columns.Add("xGridOptionsMenu", typeof(Boolean));
                dtXtraOptions.Columns.Add("xGridOptionsView", typeof(Boolean));
                dtXtraOptions.Columns.Add("xGridOptionsBehavior", typeof(Boolean));
                dtXtraOptions.Columns.Add("XGridOptionsCustomization", typeof(Boolean));

                // Nine flags in column order; only PieChart3D starts true.
                dtXtraOptions.Rows.Add(new object[] { true, false, false, false, false, false, false, false, false });

                // The four colour tables share the same eleven columns, which ReadUserPref and
                // ReadThemeColors read by name. A new colour needs a column in each table, a value
                // in each row and a line in both readers.
                DataTable dtClassicWhite = new DataTable("ClassicWhite");

                dtClassicWhite.Columns.Add("ForeColor", typeof(String));
                dtClassicWhite.Columns.Add("BackColor", typeof(String));
                dtClassicWhite.Columns.Add("GridColor", typeof(String));
                dtClassicWhite.Columns.Add("BarColor", typeof(String));
                dtClassicWhite.Columns.Add("UpColor", typeof(String));
                dtClassicWhite.Columns.Add("DownColor", typeof(String));
                dtClassicWhite.Columns.Add("SeriesColor", typeof(String));
                dtClassicWhite.Columns.Add("OpenColor", typeof(String));
                dtClassicWhite.Columns.Add("CloseColor", typeof(String));
                dtClassicWhite.Columns.Add("HighColor", typeof(String));
                dtClassicWhite.Columns.Add("LowColor", typeof(String));

                // Named colours go through ColorTranslator.ToHtml, while the up and down colours
                // are written directly as hex text. ColorTranslator.FromHtml accepts both forms on
                // read.
                dtClassicWhite.Rows.Add(new object[] { ColorTranslator.ToHtml(Color.Black), ColorTranslator.ToHtml(Color.White), ColorTranslator.ToHtml(Color.Gainsboro), ColorTranslator.ToHtml(Color.CornflowerBlue), "#80FF80", "#FF0000", ColorTranslator.ToHtml(Color.Lime), ColorTranslator.ToHtml(Color.OrangeRed), ColorTranslator.ToHtml(Color.Lime), ColorTranslator.ToHtml(Color.DarkKhaki), ColorTranslator.ToHtml(Color.DodgerBlue) });

                DataTable dtClassicBlack = new DataTable("ClassicBlack");

                dtClassicBlack.Columns.Add("ForeColor", typeof(String));
                dtClassicBlack.Columns.Add("BackColor", typeof(String));
                dtClassicBlack.Columns.Add("GridColor", typeof(String));
                dtClassicBlack.Columns.Add("BarColor", typeof(String));
                dtClassicBlack.Columns.Add("UpColor", typeof(String));
                dtClassicBlack.Columns.Add("DownColor", typeof(String));
                dtClassicBlack.Columns.Add("SeriesColor", typeof(String));
                dtClassicBlack.Columns.Add("OpenColor", typeof(String));
                dtClassicBlack.Columns.Add("CloseColor", typeof(String));
                dtClassicBlack.Columns.Add("HighColor", typeof(String));
                dtClassicBlack.Columns.Add("LowColor", typeof(String));

                // ClassicBlack differs from ClassicWhite in its fore, back and grid colours. The
                // back and grid greys are built from RGB components.
                dtClassicBlack.Rows.Add(new object[] { ColorTranslator.ToHtml(Color.White), ColorTranslator.ToHtml(Color.FromArgb(89, 89, 89)), ColorTranslator.ToHtml(Color.FromArgb(120, 120, 120)), ColorTranslator.ToHtml(Color.CornflowerBlue), "#80FF80", "#FF0000", ColorTranslator.ToHtml(Color.Lime), ColorTranslator.ToHtml(Color.OrangeRed), ColorTranslator.ToHtml(Color.Lime), ColorTranslator.ToHtml(Color.DarkKhaki), ColorTranslator.ToHtml(Color.DodgerBlue) });

                // ReadUserPref reads this table for any non-classic theme, and it is the only
                // table WriteUserPref writes colours into. It starts with the same values as
                // ClassicWhite.
                DataTable dtCustomTheme = new DataTable("CustomTheme");

                dtCustomTheme.Columns.Add("ForeColor", typeof(String));
                dtCustomTheme.Columns.Add("BackColor", typeof(String));
                dtCustomTheme.Columns.Add("GridColor", typeof(String));
                dtCustomTheme.Columns.Add("BarColor", typeof(String));
                dtCustomTheme.Columns.Add("UpColor", typeof(String));
                dtCustomTheme.Columns.Add("DownColor", typeof(String));
                dtCustomTheme.Columns.Add("SeriesColor", typeof(String));
                dtCustomTheme.Columns.Add("OpenColor", typeof(String));
                dtCustomTheme.Columns.Add("CloseColor", typeof(String));
                dtCustomTheme.Columns.Add("HighColor", typeof(String));
                dtCustomTheme.Columns.Add("LowColor", typeof(String));

                dtCustomTheme.Rows.Add(new object[] { ColorTranslator.ToHtml(Color.Black), ColorTranslator.ToHtml(Color.White), ColorTranslator.ToHtml(Color.Gainsboro), ColorTranslator.ToHtml(Color.CornflowerBlue), "#80FF80", "#FF0000", ColorTranslator.ToHtml(Color.Lime), ColorTranslator.ToHtml(Color.OrangeRed), ColorTranslator.ToHtml(Color.Lime), ColorTranslator.ToHtml(Color.DarkKhaki), ColorTranslator.ToHtml(Color.DodgerBlue) });

                // A second copy of the same starting colours that no save method here overwrites;
                // ReadThemeColors can load it by its table name.
                DataTable dtCustomThemeDefault = new DataTable("CustomThemeDefault");

                dtCustomThemeDefault.Columns.Add("ForeColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("BackColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("GridColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("BarColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("UpColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("DownColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("SeriesColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("OpenColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("CloseColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("HighColor", typeof(String));
                dtCustomThemeDefault.Columns.Add("LowColor", typeof(String));

                dtCustomThemeDefault.Rows.Add(new object[] { ColorTranslator.ToHtml(Color.Black), ColorTranslator.ToHtml(Color.White), ColorTranslator.ToHtml(Color.Gainsboro), ColorTranslator.ToHtml(Color.CornflowerBlue), "#80FF80", "#FF0000", ColorTranslator.ToHtml(Color.Lime), ColorTranslator.ToHtml(Color.OrangeRed), ColorTranslator.ToHtml(Color.Lime), ColorTranslator.ToHtml(Color.DarkKhaki), ColorTranslator.ToHtml(Color.DodgerBlue) });

                // No method here reads this table or the two after it. They are written once with
                // the file, and WriteUserPref carries them along unchanged.
                DataTable dtFileDownloadParams = new DataTable("FileDownloadParams");
                dtFileDownloadParams.Columns.Add("FiledownloadIP", typeof(String));
                dtFileDownloadParams.Columns.Add("FiledownloadPort", typeof(String));
                dtFileDownloadParams.Columns.Add("SypDate", typeof(String));

                dtFileDownloadParams.Rows.Add(new object[] { "192.168.201.47", "4447", "20120409" });
                
                DataTable dtRequestHandlerParams = new DataTable("RequestHandlerParams");
                dtRequestHandlerParams.Columns.Add("UserCode", typeof(String));
                dtRequestHandlerParams.Columns.Add("Session", typeof(String));

                dtRequestHandlerParams.Rows.Add(new object[] { "100000001", "100000001%20%20%20000001" });

                DataTable dtStreamHandlerParams = new DataTable("StreamHandlerParams");
                dtStreamHandlerParams.Columns.Add("UserCode", typeof(String));
                dtStreamHandlerParams.Columns.Add("Session", typeof(String));

                dtStreamHandlerParams.Rows.Add(new object[] { "100000002", "100000002%20%20%20000002" });
                
                // Several rows with one text value each, unlike the single-row tables above.
                DataTable dtTicks = new DataTable("Ticks");
                dtTicks.Columns.Add("Tick", typeof(String));

                dtTicks.Rows.Add(new object[] { "41" });
                dtTicks.Rows.Add(new object[] { "51" });
                dtTicks.Rows.Add(new object[] { "100" });
                
                // Each row holds one text with two parts separated by '|'.
                DataTable dtIntervals = new DataTable("Intervals");
                dtIntervals.Columns.Add("Interval", typeof(String));

                dtIntervals.Rows.Add(new object[] { "15 sec|2 day" });
                dtIntervals.Rows.Add(new object[] { "30 sec|2 day" });
                dtIntervals.Rows.Add(new object[] { "1 min|3 day" });
                dtIntervals.Rows.Add(new object[] { "5 min|3 day" });
                dtIntervals.Rows.Add(new object[] { "15 min|5 day" });
                dtIntervals.Rows.Add(new object[] { "30 min|5 day" });
                dtIntervals.Rows.Add(new object[] { "1 hrs|5 day" });

                #endregion

                // FileMode.Create truncates an existing file, so calling this method discards any
                // saved preferences.
                fs = new FileStream(PREF_FILE_NAME, FileMode.Create);

                ds = new DataSet(PREF_DATASET_NAME);

                // Table order only sets the order of elements in the written XML; the readers look
                // tables up by name.
                ds.Tables.Add(dtStartUp);
                ds.Tables.Add(dtMetrics);

                ds.Tables.Add(dtXtraOptions);

                ds.Tables.Add(dtClassicWhite);
                ds.Tables.Add(dtClassicBlack);

                ds.Tables.Add(dtCustomTheme);
                ds.Tables.Add(dtCustomThemeDefault);
                ds.Tables.Add(dtFileDownloadParams);
                ds.Tables.Add(dtRequestHandlerParams);
                ds.Tables.Add(dtStreamHandlerParams);
                ds.Tables.Add(dtTicks);
                ds.Tables.Add(dtIntervals);

                // The schema is written again here, so the column types defined above travel with
                // the file.
                ds.WriteXml(fs, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("Error in CreateNewUserPref: {0}", ex.Message + ex.StackTrace));

                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm, ex.Message, "CreateNewUserPref", MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (fs != null)
                    fs.Dispose();

                if (ds != null)
                    ds.Dispose();

                // Removing a partial file makes the File.Exists checks in the other methods return
                // false instead of reading it.
                if (File.Exists(PREF_FILE_NAME))
                    File.Delete(PREF_FILE_NAME);

                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();

                if (ds != null)
                    ds.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Sets the DevExpress default skin from StartUp.Theme, compared case-insensitively.
        /// ClassicWhite clears the skin name, ClassicBlack selects "DevExpress Dark Style", and any
        /// other theme text is used as the skin name itself. Theme must be non-null, so a
        /// successful ReadUserPref comes first.
        /// </summary>
        public static void ThemeMDI(string strSkinName="")
        {
            if (Preferences.StartUp.Theme.ToLower() == "ClassicWhite".ToLower())
            {
                UserLookAndFeel.Default.SkinName = String.Empty;
            }
            else if (Preferences.StartUp.Theme.ToLower() == "ClassicBlack".ToLower())
                UserLookAndFeel.Default.SkinName = "DevExpress Dark Style";
            else
                UserLookAndFeel.Default.SkinName = Preferences.StartUp.Theme;
        }

        /// <summary>
        /// Colours the four chart items of the main status bar. They get fixed light colours when
        /// the given skin is the dark style (in any case), and otherwise the main form's fore
        /// colour. The four keys and "frmMain" must already be registered in Commons; a missing key
        /// throws to the caller, since there is no catch here.
        /// </summary>
        public static void UpdateStatusbarAppearance(string strSkinName)
        {
            if (strSkinName.ToLower() == "DevExpress Dark Style".ToLower())
            {
                ((BarStaticItem)Commons.dicMainStatusbar["ChartStatus"]).Appearance.ForeColor = Color.Orange;
                ((BarStaticItem)Commons.dicMainStatusbar["ChartScroll"]).Appearance.ForeColor = Color.LightGreen;
                ((BarStaticItem)Commons.dicMainStatusbar["ChartRealtime"]).Appearance.ForeColor = Color.LightBlue;
                ((BarStaticItem)Commons.dicMainStatusbar["ChartInfo"]).Appearance.ForeColor = Color.Gold;
            }
            else
            {
                ((BarStaticItem)Commons.dicMainStatusbar["ChartStatus"]).Appearance.ForeColor = Commons.FormRef["frmMain"].ForeColor;
                ((BarStaticItem)Commons.dicMainStatusbar["ChartScroll"]).Appearance.ForeColor = Commons.FormRef["frmMain"].ForeColor;
                ((BarStaticItem)Commons.dicMainStatusbar["ChartRealtime"]).Appearance.ForeColor = Commons.FormRef["frmMain"].ForeColor;
                ((BarStaticItem)Commons.dicMainStatusbar["ChartInfo"]).Appearance.ForeColor = Commons.FormRef["frmMain"].ForeColor;
            }
        }

        /// <summary>
        /// Loads only the eleven colours of the named theme table into Preferences.Colors, leaving
        /// every other preference as it is. It returns false when the file is missing or reading
        /// fails. Unlike ReadUserPref, it keeps the file on failure and shows the error to the
        /// user.
        /// </summary>
        public static bool ReadThemeColors(string strTheme)
        {
            if (File.Exists(PREF_FILE_NAME))
            {
                try
                {
                    // Read USER Theme colors only

                    fs = new FileStream(PREF_FILE_NAME, FileMode.Open);

                    ds = new DataSet(PREF_DATASET_NAME);

                    ds.ReadXml(CreateSafeReader(fs));

                    // A name that matches no table makes Tables[...] return null, so the first
                    // line throws and all colours stay unchanged. A missing column further down
                    // stops the run with the earlier colours already replaced.
                    Preferences.Colors.ForeColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["ForeColor"].ToString());
                    Preferences.Colors.BackColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["BackColor"].ToString());
                    Preferences.Colors.GridColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["GridColor"].ToString());
                    Preferences.Colors.BarColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["BarColor"].ToString());
                    Preferences.Colors.UpColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["UpColor"].ToString());
                    Preferences.Colors.DownColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["DownColor"].ToString());
                    Preferences.Colors.SeriesColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["SeriesColor"].ToString());
                    Preferences.Colors.OpenColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["OpenColor"].ToString());
                    Preferences.Colors.CloseColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["CloseColor"].ToString());
                    Preferences.Colors.HighColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["HighColor"].ToString());
                    Preferences.Colors.LowColor = ColorTranslator.FromHtml(ds.Tables[strTheme].Rows[0]["LowColor"].ToString());
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("Error in ReadThemeColors: {0}", ex.Message + ex.StackTrace));

                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm, ex.Message, "ReadThemeColors", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                finally
                {
                    if (fs != null)
                        fs.Dispose();

                    if (ds != null)
                        ds.Dispose();
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Maps StartUp.ChartType to a StockChartX series type. Only the two line texts are
        /// recognised, case-insensitively. Every other value, including the default "Candle", gives
        /// a candle chart.
        /// </summary>
        public static void ApplyChartType()
        {
            if (Preferences.StartUp.ChartType.ToLower() == "Line - All Price Series".ToLower())
            {
                Preferences.ChartParams.SeriesType = SeriesType.stLineChart;
                Preferences.ChartParams.PriceLine = 0;
            }
            else if (Preferences.StartUp.ChartType.ToLower() == "Line - Close Price Series".ToLower())
            {
                Preferences.ChartParams.SeriesType = SeriesType.stLineChart;
                Preferences.ChartParams.PriceLine = 4;
            }
            else
                Preferences.ChartParams.SeriesType = SeriesType.stCandleChart;
        }

        /// <summary>
        /// Parses StartUp.ChartPeriod, text of the form "&lt;n&gt; &lt;Day|Week|Month&gt; -
        /// &lt;n&gt; &lt;Week|Month|Year&gt;", into the Periodicity, Range and RangeType of
        /// ChartParams. Unknown words fall back to a periodicity of 1 or a range type of 'W'. Text
        /// that cannot be split or parsed, or a null ChartPeriod, sets all three defaults in the
        /// catch block.
        /// </summary>
        public static void ApplyChartPeriod()
        {
            try
            {
                // With the default "1 Day - 6 Month", splitting on '-' gives "1 Day " and " 6
                // Month", which are trimmed below. Text without '-' has no second element, so
                // index 1 throws and the catch block applies.
                string[] arrPeriodList = Preferences.StartUp.ChartPeriod.Split('-');

                arrPeriodList[0] = arrPeriodList[0].Trim();
                arrPeriodList[1] = arrPeriodList[1].Trim();

                // Only the word matters, found with Contains in lower case: "1 Week" gives 2 and
                // "1 Month" gives 3. The leading number of this part is not used.
                if (arrPeriodList[0].ToLower().Contains("Day".ToLower()))
                    Preferences.ChartParams.Periodicity = 1;
                else if (arrPeriodList[0].ToLower().Contains("Week".ToLower()))
                    Preferences.ChartParams.Periodicity = 2;
                else if (arrPeriodList[0].ToLower().Contains("Month".ToLower()))
                    Preferences.ChartParams.Periodicity = 3;
                else
                    Preferences.ChartParams.Periodicity = 1;

                // "6 Month" splits into "6" and "Month". Two spaces between number and word leave
                // an empty second element, and the range type then falls to 'W'.
                string[] arrPeriod = arrPeriodList[1].Split(' ');

                arrPeriod[0] = arrPeriod[0].Trim();
                arrPeriod[1] = arrPeriod[1].Trim();

                // int.Parse("6") gives Range 6, and "Month" below gives RangeType 'M'. A
                // non-numeric count throws and resets all three values to the defaults.
                Preferences.ChartParams.Range = int.Parse(arrPeriod[0]);

                if (arrPeriod[1].ToLower().Contains("Week".ToLower()))
                    Preferences.ChartParams.RangeType = 'W';
                else if (arrPeriod[1].ToLower().Contains("Month".ToLower()))
                    Preferences.ChartParams.RangeType = 'M';
                else if (arrPeriod[1].ToLower().Contains("Year".ToLower()))
                    Preferences.ChartParams.RangeType = 'Y';
                else
                    Preferences.ChartParams.RangeType = 'W';
            }
            catch
            {
                // Set default parameters - Doing this assuming that the application will initialise chart in any way
                
                Preferences.ChartParams.Periodicity = 1;
                // Periodicity 1, Range 1 and 'W' are what ReConstructChartPeriodText turns into "1
                // Day - 1 Week".
                Preferences.ChartParams.Range = 1;
                Preferences.ChartParams.RangeType = 'W';
            }
        }

        /// <summary>
        /// Builds a title from the chart's Tag, a '|'-separated text, and writes it to the
        /// control's parent and the next two ancestors. It then updates the main status bar and, if
        /// given, a second set of status bar items. With UpdateCaption false the titles are skipped
        /// but the status bars are still updated. Failures are logged and blank the status bars
        /// instead of throwing.
        /// </summary>
        public static void MakeChartTitles(AxStockChartX AxChart, Dictionary<string, BarStaticItem> dicStatusbar = null, bool UpdateCaption = true)
        {
            try
            {
                if (AxChart != null)
                {
                    // A null Tag throws here and goes to the catch block.
                    string strCurrentChartTagText = AxChart.Tag.ToString();

                    string[] arrSeriesParams = strCurrentChartTagText.Split('|');

                    // With field 7 "ABC" and fields 2, 3 and 4 of "1", "6" and "M", the title is
                    // "ABC  (1 Day - 6 Month)". A tag with fewer than eight fields throws and goes
                    // to the catch block.
                    string strTitle = arrSeriesParams[7] + "  (" + ExtractChartTagText(strCurrentChartTagText, 3) + ")";

                    if (UpdateCaption)
                    {
                        // Control texts belong to the UI thread, so a call from another thread
                        // runs the same three assignments through Invoke, which waits until they
                        // are done.
                        if (AxChart.InvokeRequired)
                        {
                            AxChart.Invoke(new MethodInvoker(() =>
                            {
                                AxChart.Parent.Text = strTitle; // Dock Tab

                                if (AxChart.Parent.Parent != null)
                                    AxChart.Parent.Parent.Text = strTitle; // Document Tab

                                if (AxChart.Parent.Parent.Parent != null)
                                    AxChart.Parent.Parent.Parent.Text = strTitle; // This is the actual MDI Window
                            }));
                        }
                        else
                        {
                            AxChart.Parent.Text = strTitle; // Dock Tab

                            if (AxChart.Parent.Parent != null)
                                AxChart.Parent.Parent.Text = strTitle; // Document Tab

                            if (AxChart.Parent.Parent.Parent != null)
                                AxChart.Parent.Parent.Parent.Text = strTitle; // This is the actual MDI Window
                        }

                    }

                    // The main status bar gets the full text, type 0, which also names the
                    // exchange and fields 10 and 12.
                    Commons.UpdateStatusbar(ExtractChartTagText(strCurrentChartTagText), "NULL", string.Empty, string.Empty);

                    // The same text also goes to the caller's own set of status bar items, through
                    // the dictionary overload.
                    if (dicStatusbar != null)
                        Commons.UpdateStatusbar(dicStatusbar, ExtractChartTagText(strCurrentChartTagText), "NULL", string.Empty, string.Empty);
                }
                else
                    Log4FenbeNor.LogError("MakeChartTitles! AxChart == null");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("MakeChartTitles! {0}", ex.Message + ex.StackTrace));

                // Blank texts replace whatever the status bars showed before.
                Commons.UpdateStatusbar(string.Empty, "NULL", string.Empty, string.Empty);

                if (dicStatusbar != null)
                    Commons.UpdateStatusbar(dicStatusbar, string.Empty, "NULL", string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Turns a chart tag, fields separated by '|', into display text. Field 2 is the
        /// periodicity code, 3 the range, 4 the range type letter, 5 the exchange and 7 the symbol.
        /// intType picks the form: 0 full with exchange and fields 10 and 12, 1 symbol and period,
        /// 2 symbol only, 3 period only, and any other value gives "!".
        /// </summary>
        public static string ExtractChartTagText(string strText, int intType = 0)
        {
            string[] arrChartTagText = strText.Split('|');

            string strChartText = null;

            string strPeriodicity = null;
            string strRange = null;
            string strRangeType = null;

            // This runs before the try, so a tag with fewer than six fields throws to the caller
            // instead of falling back to the raw text.
            string strExchange = Commons.GetExchangeDisplayName(arrChartTagText[5]);

            try
            {
                // Unrecognised codes leave these strings null, and concatenation treats null as
                // empty: field 2 "9" with range "6" and type "M" gives " - 6 Month".
                if (arrChartTagText[2] == "1")
                    strPeriodicity = "1 Day";
                else if (arrChartTagText[2] == "2")
                    strPeriodicity = "1 Week";
                else if (arrChartTagText[2] == "3")
                    strPeriodicity = "1 Month";

                strRange = arrChartTagText[3];

                if (arrChartTagText[4] == "W")
                    strRangeType = "Week";
                else if (arrChartTagText[4] == "M")
                    strRangeType = "Month";
                else if (arrChartTagText[4] == "Y")
                    strRangeType = "Year";

                // Type 0 reads up to field 12, so it needs at least thirteen fields. A shorter tag
                // throws IndexOutOfRangeException, and the catch block returns the tag itself.
                if (intType == 0)
                    strChartText = "Chart - Symbol: " + arrChartTagText[7] + ", Period: " + strPeriodicity + " - " + strRange + " " + strRangeType + " ( " + strExchange + " / " + arrChartTagText[10] + " / " + arrChartTagText[12] + " )";
                else if (intType == 1)
                    strChartText = "Chart - Symbol: " + arrChartTagText[7] + ", Period: " + strPeriodicity + " - " + strRange + " " + strRangeType;
                else if (intType == 2)
                    strChartText = "Chart - Symbol: " + arrChartTagText[7];
                else if (intType == 3)
                    strChartText = strPeriodicity + " - " + strRange + " " + strRangeType;
                else
                    strChartText = "!";
            }
            catch
            {
                // The fallback text still goes through the replacements below.
                strChartText = strText;
            }

            // Removes line feeds and doubles each '&', since a single '&' in WinForms control text
            // marks a mnemonic and is not shown. "A&B" becomes "A&&B" and displays as "A&B".
            return strChartText.Replace("\n", String.Empty).Replace("&", "&&");
        }

        /// <summary>
        /// Builds the same "&lt;periodicity&gt; - &lt;range&gt; &lt;range type&gt;" text that
        /// ApplyChartPeriod parses: (1, 6, 'M') gives "1 Day - 6 Month", which ApplyChartPeriod
        /// turns back into 1, 6 and 'M'. Unknown codes leave their part empty, as in
        /// ExtractChartTagText, so (4, 6, 'M') gives " - 6 Month".
        /// </summary>
        public static string ReConstructChartPeriodText(int intPeriodicity, int intRange, char chrRangeType)
        {
            string strChartPeriodText = null;

            string strPeriodicity = null;
            string strRange = null;
            string strRangeType = null;

            try
            {
                if (intPeriodicity == 1)
                    strPeriodicity = "1 Day";
                else if (intPeriodicity == 2)
                    strPeriodicity = "1 Week";
                else if (intPeriodicity == 3)
                    strPeriodicity = "1 Month";

                strRange = intRange.ToString();

                if (chrRangeType == 'W')
                    strRangeType = "Week";
                else if (chrRangeType == 'M')
                    strRangeType = "Month";
                else if (chrRangeType == 'Y')
                    strRangeType = "Year";

                strChartPeriodText = strPeriodicity + " - " + strRange + " " + strRangeType;
            }
            catch
            {
                strChartPeriodText = null;
            }

            return strChartPeriodText;
        }

        /// <summary>
        /// Maps a volume display name, compared case-insensitively, to a number: "Volume" gives 6,
        /// "Trades" 5, "Value" 7 and anything else -1. "VOLUME" also gives 6. A null argument
        /// throws NullReferenceException.
        /// </summary>
        public static int GetVolumeDisplayTypeNumber(string strVolume)
        {
            if (strVolume.ToLower() == "Volume".ToLower())
                return 6;
            else if (strVolume.ToLower() == "Trades".ToLower())
                return 5;
            else if (strVolume.ToLower() == "Value".ToLower())
                return 7;
            else
                return -1;
        }

        /// <summary>
        /// Puts the part after '-' in StartUp.ChartType into the "PriceStyles" combo when the part
        /// before it contains "Candle" (case-sensitive). It does nothing when the combo is not
        /// registered, and every error is swallowed.
        /// </summary>
        public static void AssignPriceStylesCombo()
        {
            try
            {
                // A chart type without '-', such as the default "Candle", yields one element.
                // Index 1 then throws, and the empty catch leaves the combo unchanged.
                string[] arrPriceStylesIndicator = Preferences.StartUp.ChartType.Split('-');

                arrPriceStylesIndicator[0] = arrPriceStylesIndicator[0].Trim();
                arrPriceStylesIndicator[1] = arrPriceStylesIndicator[1].Trim();

                if (Commons.dicMainPriceStylesCombo.ContainsKey("PriceStyles"))
                {
                    // For a text such as "Candle - Hollow", the combo shows "Hollow"; a line type
                    // like "Line - Close Price Series" is left out by this check.
                    if (arrPriceStylesIndicator[0].Contains("Candle"))
                        Commons.dicMainPriceStylesCombo["PriceStyles"].Text = arrPriceStylesIndicator[1];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the fore, back and grid colours from Preferences.Colors. This is the innermost of
        /// the three Apply methods. Unlike the other two, it shows its error to the user as well as
        /// logging it, and the callers continue after it returns.
        /// </summary>
        public static void ApplyChartExpressPreferences(AxStockChartX AxChart)
        {
            try
            {
                AxChart.ChartForeColor = Preferences.Colors.ForeColor;
                AxChart.ChartBackColor = Preferences.Colors.BackColor;
                AxChart.Gridcolor = Preferences.Colors.GridColor;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(String.Format("ApplyChartExpressPreferences! {0}", ex.Message + ex.StackTrace));

                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm, ex.Message, "Error: ApplyChartExpressPreferences", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The preferences of a historical or stream chart: those of ApplyChartLimitedPreferences,
        /// the up and down colours of its bars, the right drawing space and record numbers as x
        /// labels.
        /// </summary>
        public static void ApplyChartPreferences(AxStockChartX AxChart)
        {
            // Called outside the try, but that method catches its own errors, so the lines below
            // still run after a failure there.
            ApplyChartLimitedPreferences(AxChart);
            try
            {
                // A failure on any line skips the lines after it in this block, and is only
                // logged.
                AxChart.UpColor = Preferences.Colors.UpColor;
                AxChart.DownColor = Preferences.Colors.DownColor;
                AxChart.RightDrawingSpacePixels = Preferences.Metrics.RightDrawingSpace;
                AxChart.ShowRecordsForXLabels = Preferences.Metrics.ShowRecordsOnXlables;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(String.Format("ApplyChartPreferences! {0}", ex.Message + ex.StackTrace));
            }
        }

        /// <summary>
        /// The preferences that a compare chart takes, whose series keep their own colours: the
        /// fore, back and grid colours and the x and y grids.
        /// </summary>
        public static void ApplyChartLimitedPreferences(AxStockChartX AxChart)
        {
            try
            {
                // ApplyChartExpressPreferences handles its own errors, so the grid flags are still
                // set when the colours fail.
                ApplyChartExpressPreferences(AxChart);
                AxChart.XGrid = Preferences.StartUp.ShowXgrid;
                AxChart.YGrid = Preferences.StartUp.ShowYgrid;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(String.Format("ApplyChartLimitedPreferences! {0}", ex.Message + ex.StackTrace));
            }
        }
    }
}
