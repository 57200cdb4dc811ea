/*
 * Declares the state of a DevExpress XtraUserControl that hosts a StockChartX chart control, two
 * combo boxes, a DevExpress bar manager with popup menus, menu buttons and status items, file and
 * colour dialogs, and a legend group of labels and buttons, along with plain integer, boolean and
 * string fields. The only behaviour defined here is disposal. When the control is disposed
 * explicitly, its components container is released first and the base control is disposed
 * afterwards.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using FenbeNor.DataLayer;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;

namespace FenbeNor.Graph.UI
{
    public partial class AxGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Holds the components that are released together in Dispose. It can be null, which is why
        /// Dispose checks it before use.
        /// </summary>
        private IContainer components;
        private ComboBox cboPriceStyles;
        private ComboBox cboIndicators;
        private AxSTOCKCHARTXLib.AxStockChartX AxStockChartX;
        /// <summary>
        /// A DevExpress BarManager places its bars inside BarDockControls along the edges of the
        /// control it manages. That is why four dock controls follow, one for each of the top,
        /// bottom, left and right edges.
        /// </summary>
        private BarManager MyBarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// PopupMenu instances show bar items as context menus. Their entries are BarButtonItem
        /// links, so one item can appear both in a popup and on a bar.
        /// </summary>
        private PopupMenu popDeleteSeries;
        private PopupMenu popDeleteObject;
        private PopupMenu popScrollOnDrag;
        private BarButtonItem munDeleteSeries;
        private BarButtonItem mnuDeleteObject;
        private BarButtonItem mnuScrollOnDrag;
        private BarButtonItem mnuShowLegend;
        private BarButtonItem mnuCandle;
        private BarButtonItem mnuLineAllPrice;
        private BarButtonItem mnuShowVolume;
        private BarButtonItem mnuShowTrades;
        private BarButtonItem mnuShowValue;
        private BarButtonItem mnuCompareChart;
        private BarButtonItem mnuSaveChart;
        private BarButtonItem mnuReloadChart;
        private BarButtonItem mnuSaveGeneralTemplate;
        private BarButtonItem mnuLoadGeneralTemplate;
        private BarSubItem barSubItem1;
        private BarSubItem barSubItem2;
        private BarButtonItem mnuLineOpenPrice;
        private BarButtonItem mnuLineHighPrice;
        private BarButtonItem mnuLineLowPrice;
        private BarButtonItem mnuLineClosePrice;
        private BarButtonItem mnuOHLCBar;
        private BarButtonItem mnuHLCBar;
        private BarSubItem barSubItem3;
        private BarButtonItem mnuHistogramOpenPrice;
        private BarButtonItem mnuHistogramHighPrice;
        private BarButtonItem mnuHistogramLowPrice;
        private BarButtonItem mnuHistogramClosePrice;
        private BarButtonItem mnuCandlePointFigure;
        private BarButtonItem mnuCandleRenko;
        private BarButtonItem mnuCandleKagi;
        private BarButtonItem mnuCandleThreeLineBreak;
        private BarButtonItem mnuCandleEquivolume;
        private BarButtonItem mnuCandleEquivolumeShadow;
        private BarButtonItem mnuCandleCandleVolume;
        private BarButtonItem mnuCandleHeikinAshi;
        private BarSubItem barSubItem4;
        private BarSubItem barSubItem7;
        private BarSubItem barSubItem6;
        private BarSubItem barSubItem5;
        private BarButtonItem mnu1Day1Week;
        private BarButtonItem mnu1Day2Week;
        private BarButtonItem mnu1Day3Week;
        private BarButtonItem mnu1Day1Month;
        private BarButtonItem mnu1Day2Month;
        private BarButtonItem mnu1Day3Month;
        private BarButtonItem mnu1Day6Month;
        private BarButtonItem mnu1Day1Year;
        private BarButtonItem mnu1Day2Year;
        private BarButtonItem mnu1Day3Year;
        private BarButtonItem mnu1Day5Year;
        private BarButtonItem mnu1Day10Year;
        private BarButtonItem mnu1Week1Month;
        private BarButtonItem mnu1Week2Month;
        private BarButtonItem mnu1Week3Month;
        private BarButtonItem mnu1Week6Month;
        private BarButtonItem mnu1Week1Year;
        private BarButtonItem mnu1Week2Year;
        private BarButtonItem mnu1Week3Year;
        private BarButtonItem mnu1Week5Year;
        private BarButtonItem mnu1Week10Year;
        private BarButtonItem mnu1Month1Year;
        private BarButtonItem mnu1Month2Year;
        private BarButtonItem mnu1Month3Year;
        private BarButtonItem mnu1Month5Year;
        private BarButtonItem mnu1Month10Year;
        private BarSubItem barSubItem8;
        private BarButtonItem mnuForeColor;
        private BarButtonItem mnuBackColor;
        private BarButtonItem mnuGridColor;
        private BarButtonItem mnuUpTickColor;
        private BarButtonItem mnuDownTickColor;
        private BarButtonItem mnuSeriesColor;
        private BarButtonItem mnuSingleBarColor;
        private BarButtonItem mnuGradientTop;
        private BarButtonItem mnuGradientBottom;
        private BarButtonItem mnuGradientValueView;
        private BarSubItem barSubItem9;
        private BarSubItem barSubItem10;
        private BarButtonItem mnuAlignRight;
        private BarButtonItem mnuAlignLeft;
        private BarButtonItem mnuSetYscale;
        private BarButtonItem mnuResetYscale;
        private BarButtonItem mnuRightDrawingSpace;
        private BarSubItem barSubItem11;
        private BarSubItem barSubItem12;
        private BarSubItem barSubItem13;
        private BarSubItem barSubItem14;
        private BarButtonItem mnuShowRecordsForXlables;
        private BarButtonItem mnuEnableLeftClickBox;
        private BarButtonItem mnuShowCrossHair;
        private BarButtonItem mnuPanelSeperators;
        private BarButtonItem mnuPanelBorders;
        private BarButtonItem mnuDisplayTiles;
        private BarButtonItem mnuZoomIn;
        private BarButtonItem mnuZoomOut;
        private BarButtonItem mnuCustomZoom;
        private BarButtonItem mnuResetZoom;
        private BarButtonItem mnuFitWholeChart;
        private BarButtonItem mnuScrollBeginning;
        private BarButtonItem mnuScrollLeft;
        private BarButtonItem mnuScrollRight;
        private BarButtonItem mnuScrollEnd;
        private BarButtonItem mnuShowXgrid;
        private BarButtonItem mnuShowYgrid;
        private BarSubItem barSubItem15;
        private BarSubItem barSubItem16;
        private BarButtonItem mnuTrendLine;
        private BarButtonItem mnuEllipse;
        private BarButtonItem mnuRectangle;
        private BarButtonItem mnuSpeedLines;
        private BarButtonItem mnuGannFan;
        private BarButtonItem mnuFibonacciArcs;
        private BarButtonItem mnuFibonacciFan;
        private BarButtonItem mnuFibonacciRetracements;
        private BarButtonItem mnuFibonacciTimeZones;
        private BarButtonItem mnuTironeLevels;
        private BarButtonItem mnuErrorChannels;
        private BarButtonItem mnuDrawSolidRectangle;
        private BarButtonItem mnuAddHorizontalLine;
        private BarButtonItem mnuRemoveHorizontalLine;
        private BarButtonItem mnuAddSymbolObjects;
        private BarButtonItem mnuAddFileBMPSymbols;
        private BarButtonItem mnuAddTextObjects;
        private BarButtonItem mnuQuadrantLines;
        private BarButtonItem mnuRaffRegression;
        private BarButtonItem mnuClearDrawings;
        private Bar bar3;
        private BarStaticItem stbChartRealtimeStatus;
        private BarStaticItem stbChartInfoStatus;
        private BarStaticItem stbChartStatus;
        private BarStaticItem stbChartScrollStatus;
        /// <summary>
        /// A BarAndDockingController supplies shared appearance and look-and-feel settings to the
        /// bar managers and dock controls that are assigned to it.
        /// </summary>
        private BarAndDockingController MyBarAndDockingController;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private ColorDialog colorDialog;
        private BarButtonItem mnuRealtimeMode;
        private BarSubItem barSubItem17;
        private BarButtonItem mnuSellOrder;
        private BarButtonItem mnuBuyOrder;
        private GroupControl grcLegend;
        private PanelControl pnlCandleChart;
        private LabelControl labelControl4;
        private LabelControl lblSeriesColor;
        private LabelControl labelControl2;
        private LabelControl lblDownColor;
        private LabelControl labelControl5;
        private LabelControl lblUpColor;
        private SimpleButton btnClose;
        private SimpleButton btnRefresh;
        private ListBoxControl lstSeries;
        private LabelControl lblLowMax;
        private LabelControl lblHighMax;
        private LabelControl lblCloseMax;
        private LabelControl lblOpenMax;
        private LabelControl lblLowMin;
        private LabelControl lblHighMin;
        private LabelControl lblCloseMin;
        private LabelControl lblOpenMin;
        private PanelControl pnlLineChart;
        private LabelControl labelControl8;
        private LabelControl lblLowColor;
        private LabelControl labelControl10;
        private LabelControl lblHighColor;
        private LabelControl labelControl12;
        private LabelControl lblCloseColor;
        private LabelControl labelControl14;
        private LabelControl lblOpenColor;
        private BarButtonItem barZoomIn;
        private BarButtonItem barZoomOut;
        private BarButtonItem barCustomZoom;
        private BarButtonItem barResetZoom;
        private BarButtonItem barFitWholeChart;
        private int m_X;
        private int m_Y;
        private STOCKCHARTXLib.ObjectType m_objectType;
        private bool blnLeftButtonDownCapture;
        private bool blnLeftButtonDown;
        private int intPanXpos;
        private int intPanYpos;
        private bool blnGrcMouseDown;
        private int intRecordIndex;
        private string strSeriesList;
        private Dictionary<string, BarButtonItem> _dicMenuItem;
        private AxSTOCKCHARTXLib.AxStockChartX _AxChart;
        private DevExpress.XtraBars.Bar _statusBar;
        private Dictionary<string, BarStaticItem> _dicStatusbar;
        /// <summary>
        /// The explicit null initializer gives the same value the runtime already gives an
        /// unassigned reference field.
        /// </summary>
        private object _external = null;
        private ItemClickEventHandler aa;
        private ItemClickEventHandler ab;
        private WsCharting.Charter _Charter;
        private WsStreamCharting.Charter _StreamCharter;
        private string _WsKey;
        private string _uiMode;
        private string _syncLink;

        /// <summary>
        /// Follows the standard dispose pattern. The disposing argument is true for an explicit
        /// Dispose call and false when the finalizer runs, so managed components are released only
        /// in the first case. base.Dispose runs in both cases so the XtraUserControl can release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // If components was never assigned it is null, and calling Dispose on it would throw
            // NullReferenceException. The disposing check keeps the finalizer path from touching
            // other managed objects, which may already have been finalized.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call sits outside the if block so it runs even when disposing is false or
            // components is null. It comes after the container release, so the components are
            // released before the control itself is torn down.
            base.Dispose(disposing);
        }
    }
}
