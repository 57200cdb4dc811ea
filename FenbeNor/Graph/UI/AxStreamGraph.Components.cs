/*
 * Builds the chart control's layout: an ActiveX stock chart, a bottom status bar, three popup
 * menus with nested chart-type, period, color, view and drawing submenus, file and color dialogs,
 * and a legend.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AxSTOCKCHARTXLib;
using System.IO;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using System.ComponentModel.Design;
using DevExpress.XtraEditors.Mask;
using FenbeNor.DataLayer;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;

namespace FenbeNor.Graph.UI
{
    /// <summary>
    /// Summary description for AxStreamGraph.
    /// </summary>
    public partial class AxStreamGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Every BeginInit and SuspendLayout at the start is matched by an EndInit or ResumeLayout
        /// at the end, so the properties set in between are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxStreamGraph));
            this.cboPriceStyles = new System.Windows.Forms.ComboBox();
            this.cboIndicators = new System.Windows.Forms.ComboBox();
            this.AxStockChartX = new AxSTOCKCHARTXLib.AxStockChartX();
            this.MyBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.stbChartStatus = new DevExpress.XtraBars.BarStaticItem();
            this.stbChartScrollStatus = new DevExpress.XtraBars.BarStaticItem();
            this.stbChartRealtimeStatus = new DevExpress.XtraBars.BarStaticItem();
            this.stbChartInfoStatus = new DevExpress.XtraBars.BarStaticItem();
            this.MyBarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.munDeleteSeries = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDeleteObject = new DevExpress.XtraBars.BarButtonItem();
            this.mnuScrollOnDrag = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowLegend = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandle = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLineAllPrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowVolume = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowTrades = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowValue = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCompareChart = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSaveChart = new DevExpress.XtraBars.BarButtonItem();
            this.mnuReloadChart = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSaveGeneralTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLoadGeneralTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.mnuLineOpenPrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLineHighPrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLineLowPrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLineClosePrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuOHLCBar = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHLCBar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.mnuHistogramOpenPrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHistogramHighPrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHistogramLowPrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHistogramClosePrice = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandlePointFigure = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandleRenko = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandleKagi = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandleThreeLineBreak = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandleEquivolume = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandleEquivolumeShadow = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandleCandleVolume = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandleHeikinAshi = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.mnu1Day1Week = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day2Week = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day3Week = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day1Month = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day2Month = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day3Month = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day6Month = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day1Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day2Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day3Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day5Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Day10Year = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.mnu1Week1Month = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Week2Month = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Week3Month = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Week6Month = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Week1Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Week2Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Week3Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Week5Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Week10Year = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.mnu1Month1Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Month2Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Month3Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Month5Year = new DevExpress.XtraBars.BarButtonItem();
            this.mnu1Month10Year = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            this.mnuForeColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuBackColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGridColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuUpTickColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDownTickColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSeriesColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSingleBarColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGradientTop = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGradientBottom = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGradientValueView = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem9 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem10 = new DevExpress.XtraBars.BarSubItem();
            this.mnuAlignRight = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAlignLeft = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSetYscale = new DevExpress.XtraBars.BarButtonItem();
            this.mnuResetYscale = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRightDrawingSpace = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem11 = new DevExpress.XtraBars.BarSubItem();
            this.mnuPanelSeperators = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPanelBorders = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDisplayTiles = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem12 = new DevExpress.XtraBars.BarSubItem();
            this.mnuZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.mnuZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCustomZoom = new DevExpress.XtraBars.BarButtonItem();
            this.mnuResetZoom = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFitWholeChart = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem13 = new DevExpress.XtraBars.BarSubItem();
            this.mnuScrollBeginning = new DevExpress.XtraBars.BarButtonItem();
            this.mnuScrollLeft = new DevExpress.XtraBars.BarButtonItem();
            this.mnuScrollRight = new DevExpress.XtraBars.BarButtonItem();
            this.mnuScrollEnd = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem14 = new DevExpress.XtraBars.BarSubItem();
            this.mnuShowXgrid = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowYgrid = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRealtimeMode = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowRecordsForXlables = new DevExpress.XtraBars.BarButtonItem();
            this.mnuEnableLeftClickBox = new DevExpress.XtraBars.BarButtonItem();
            this.mnuClearDrawings = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowCrossHair = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem15 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem16 = new DevExpress.XtraBars.BarSubItem();
            this.mnuTrendLine = new DevExpress.XtraBars.BarButtonItem();
            this.mnuEllipse = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSpeedLines = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGannFan = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFibonacciArcs = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFibonacciFan = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFibonacciRetracements = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFibonacciTimeZones = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTironeLevels = new DevExpress.XtraBars.BarButtonItem();
            this.mnuQuadrantLines = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRaffRegression = new DevExpress.XtraBars.BarButtonItem();
            this.mnuErrorChannels = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDrawSolidRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAddHorizontalLine = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRemoveHorizontalLine = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAddSymbolObjects = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAddFileBMPSymbols = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAddTextObjects = new DevExpress.XtraBars.BarButtonItem();
            this.popDeleteSeries = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popDeleteObject = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popScrollOnDrag = new DevExpress.XtraBars.PopupMenu(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.grcLegend = new DevExpress.XtraEditors.GroupControl();
            this.pnlCandleChart = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblSeriesColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDownColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblUpColor = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.lstSeries = new DevExpress.XtraEditors.ListBoxControl();
            this.lblLowMax = new DevExpress.XtraEditors.LabelControl();
            this.lblHighMax = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseMax = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenMax = new DevExpress.XtraEditors.LabelControl();
            this.lblLowMin = new DevExpress.XtraEditors.LabelControl();
            this.lblHighMin = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseMin = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenMin = new DevExpress.XtraEditors.LabelControl();
            this.pnlLineChart = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblLowColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblHighColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenColor = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.AxStockChartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyBarAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popScrollOnDrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcLegend)).BeginInit();
            this.grcLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCandleChart)).BeginInit();
            this.pnlCandleChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLineChart)).BeginInit();
            this.pnlLineChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboPriceStyles
            // 
            this.cboPriceStyles.FormattingEnabled = true;
            this.cboPriceStyles.Location = new System.Drawing.Point(3, 30);
            this.cboPriceStyles.Name = "cboPriceStyles";
            this.cboPriceStyles.Size = new System.Drawing.Size(182, 21);
            this.cboPriceStyles.TabIndex = 11;
            this.cboPriceStyles.Visible = false;
            // 
            // cboIndicators
            // 
            this.cboIndicators.FormattingEnabled = true;
            this.cboIndicators.Location = new System.Drawing.Point(3, 3);
            this.cboIndicators.Name = "cboIndicators";
            this.cboIndicators.Size = new System.Drawing.Size(182, 21);
            this.cboIndicators.TabIndex = 10;
            this.cboIndicators.Visible = false;
            // 
            // AxStockChartX
            // 
            this.AxStockChartX.Enabled = true;
            this.AxStockChartX.Location = new System.Drawing.Point(3, 60);
            this.AxStockChartX.Name = "AxStockChartX";
            this.AxStockChartX.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxStockChartX.OcxState")));
            this.AxStockChartX.Size = new System.Drawing.Size(119, 60);
            this.AxStockChartX.TabIndex = 19;
            // 
            // MyBarManager
            // 
            this.MyBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.MyBarManager.Controller = this.MyBarAndDockingController;
            this.MyBarManager.DockControls.Add(this.barDockControlTop);
            this.MyBarManager.DockControls.Add(this.barDockControlBottom);
            this.MyBarManager.DockControls.Add(this.barDockControlLeft);
            this.MyBarManager.DockControls.Add(this.barDockControlRight);
            this.MyBarManager.Form = this;
            this.MyBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.munDeleteSeries,
            this.mnuDeleteObject,
            this.mnuScrollOnDrag,
            this.mnuShowLegend,
            this.mnuCandle,
            this.mnuLineAllPrice,
            this.mnuShowVolume,
            this.mnuShowTrades,
            this.mnuShowValue,
            this.mnuCompareChart,
            this.mnuSaveChart,
            this.mnuReloadChart,
            this.mnuSaveGeneralTemplate,
            this.mnuLoadGeneralTemplate,
            this.barSubItem1,
            this.barSubItem2,
            this.mnuLineOpenPrice,
            this.mnuLineHighPrice,
            this.mnuLineLowPrice,
            this.mnuLineClosePrice,
            this.mnuOHLCBar,
            this.mnuHLCBar,
            this.barSubItem3,
            this.mnuHistogramOpenPrice,
            this.mnuHistogramHighPrice,
            this.mnuHistogramLowPrice,
            this.mnuHistogramClosePrice,
            this.mnuCandlePointFigure,
            this.mnuCandleRenko,
            this.mnuCandleKagi,
            this.mnuCandleThreeLineBreak,
            this.mnuCandleEquivolume,
            this.mnuCandleEquivolumeShadow,
            this.mnuCandleCandleVolume,
            this.mnuCandleHeikinAshi,
            this.barSubItem4,
            this.barSubItem5,
            this.barSubItem6,
            this.barSubItem7,
            this.mnu1Day1Week,
            this.mnu1Day2Week,
            this.mnu1Day3Week,
            this.mnu1Day1Month,
            this.mnu1Day2Month,
            this.mnu1Day3Month,
            this.mnu1Day6Month,
            this.mnu1Day1Year,
            this.mnu1Day2Year,
            this.mnu1Day3Year,
            this.mnu1Day5Year,
            this.mnu1Day10Year,
            this.mnu1Week1Month,
            this.mnu1Week2Month,
            this.mnu1Week3Month,
            this.mnu1Week6Month,
            this.mnu1Week1Year,
            this.mnu1Week2Year,
            this.mnu1Week3Year,
            this.mnu1Week5Year,
            this.mnu1Week10Year,
            this.mnu1Month1Year,
            this.mnu1Month2Year,
            this.mnu1Month3Year,
            this.mnu1Month5Year,
            this.mnu1Month10Year,
            this.barSubItem8,
            this.mnuForeColor,
            this.mnuBackColor,
            this.mnuGridColor,
            this.mnuUpTickColor,
            this.mnuDownTickColor,
            this.mnuSeriesColor,
            this.mnuSingleBarColor,
            this.mnuGradientTop,
            this.mnuGradientBottom,
            this.mnuGradientValueView,
            this.barSubItem9,
            this.barSubItem10,
            this.barSubItem11,
            this.barSubItem12,
            this.barSubItem13,
            this.barSubItem14,
            this.mnuShowRecordsForXlables,
            this.mnuEnableLeftClickBox,
            this.mnuShowCrossHair,
            this.mnuAlignRight,
            this.mnuAlignLeft,
            this.mnuSetYscale,
            this.mnuResetYscale,
            this.mnuRightDrawingSpace,
            this.mnuPanelSeperators,
            this.mnuPanelBorders,
            this.mnuDisplayTiles,
            this.mnuZoomIn,
            this.mnuZoomOut,
            this.mnuCustomZoom,
            this.mnuResetZoom,
            this.mnuFitWholeChart,
            this.mnuScrollBeginning,
            this.mnuScrollLeft,
            this.mnuScrollRight,
            this.mnuScrollEnd,
            this.mnuShowXgrid,
            this.mnuShowYgrid,
            this.barSubItem15,
            this.barSubItem16,
            this.mnuAddHorizontalLine,
            this.mnuRemoveHorizontalLine,
            this.mnuAddSymbolObjects,
            this.mnuAddFileBMPSymbols,
            this.mnuAddTextObjects,
            this.mnuTrendLine,
            this.mnuEllipse,
            this.mnuRectangle,
            this.mnuSpeedLines,
            this.mnuGannFan,
            this.mnuFibonacciArcs,
            this.mnuFibonacciFan,
            this.mnuFibonacciRetracements,
            this.mnuFibonacciTimeZones,
            this.mnuTironeLevels,
            this.mnuQuadrantLines,
            this.mnuRaffRegression,
            this.mnuErrorChannels,
            this.mnuDrawSolidRectangle,
            this.mnuClearDrawings,
            this.stbChartStatus,
            this.stbChartScrollStatus,
            this.stbChartRealtimeStatus,
            this.stbChartInfoStatus,
            this.mnuRealtimeMode});
            this.MyBarManager.MaxItemId = 138;
            this.MyBarManager.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.stbChartStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.stbChartScrollStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.stbChartRealtimeStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.stbChartInfoStatus)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // stbChartStatus
            // 
            this.stbChartStatus.Caption = "Ready";
            this.stbChartStatus.Id = 117;
            this.stbChartStatus.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stbChartStatus.ItemAppearance.Normal.Options.UseFont = true;
            this.stbChartStatus.Name = "stbChartStatus";
            this.stbChartStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // stbChartScrollStatus
            // 
            this.stbChartScrollStatus.Caption = "Scroll";
            this.stbChartScrollStatus.Id = 118;
            this.stbChartScrollStatus.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stbChartScrollStatus.ItemAppearance.Normal.Options.UseFont = true;
            this.stbChartScrollStatus.Name = "stbChartScrollStatus";
            this.stbChartScrollStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // stbChartRealtimeStatus
            // 
            this.stbChartRealtimeStatus.Caption = "Realtime";
            this.stbChartRealtimeStatus.Id = 119;
            this.stbChartRealtimeStatus.Name = "stbChartRealtimeStatus";
            this.stbChartRealtimeStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // stbChartInfoStatus
            // 
            this.stbChartInfoStatus.Caption = "Info";
            this.stbChartInfoStatus.Id = 120;
            this.stbChartInfoStatus.Name = "stbChartInfoStatus";
            this.stbChartInfoStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(250, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 127);
            this.barDockControlBottom.Size = new System.Drawing.Size(250, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 127);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(250, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 127);
            // 
            // munDeleteSeries
            // 
            this.munDeleteSeries.Caption = "Delete Series";
            this.munDeleteSeries.Id = 0;
            this.munDeleteSeries.Name = "munDeleteSeries";
            this.munDeleteSeries.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.munDeleteSeries_ItemClick);
            // 
            // mnuDeleteObject
            // 
            this.mnuDeleteObject.Caption = "Delete Object";
            this.mnuDeleteObject.Id = 1;
            this.mnuDeleteObject.Name = "mnuDeleteObject";
            this.mnuDeleteObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDeleteObject_ItemClick);
            // 
            // mnuScrollOnDrag
            // 
            this.mnuScrollOnDrag.Caption = "Disable Scroll On Drag";
            this.mnuScrollOnDrag.Id = 2;
            this.mnuScrollOnDrag.Name = "mnuScrollOnDrag";
            this.mnuScrollOnDrag.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuScrollOnDrag_ItemClick);
            // 
            // mnuShowLegend
            // 
            this.mnuShowLegend.Caption = "Show Legend";
            this.mnuShowLegend.Id = 3;
            this.mnuShowLegend.Name = "mnuShowLegend";
            this.mnuShowLegend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuShowLegend_ItemClick);
            // 
            // mnuCandle
            // 
            this.mnuCandle.Caption = "Candle";
            this.mnuCandle.Id = 4;
            this.mnuCandle.Name = "mnuCandle";
            // 
            // mnuLineAllPrice
            // 
            this.mnuLineAllPrice.Caption = "All Price Series";
            this.mnuLineAllPrice.Id = 5;
            this.mnuLineAllPrice.Name = "mnuLineAllPrice";
            // 
            // mnuShowVolume
            // 
            this.mnuShowVolume.Caption = "Volume";
            this.mnuShowVolume.Id = 6;
            this.mnuShowVolume.Name = "mnuShowVolume";
            // 
            // mnuShowTrades
            // 
            this.mnuShowTrades.Caption = "Trades";
            this.mnuShowTrades.Id = 7;
            this.mnuShowTrades.Name = "mnuShowTrades";
            // 
            // mnuShowValue
            // 
            this.mnuShowValue.Caption = "Value";
            this.mnuShowValue.Id = 8;
            this.mnuShowValue.Name = "mnuShowValue";
            // 
            // mnuCompareChart
            // 
            this.mnuCompareChart.Caption = "Compare";
            this.mnuCompareChart.Id = 9;
            this.mnuCompareChart.Name = "mnuCompareChart";
            this.mnuCompareChart.ShortcutKeyDisplayString = "Ctrl+M";
            // 
            // mnuSaveChart
            // 
            this.mnuSaveChart.Caption = "Save";
            this.mnuSaveChart.Id = 10;
            this.mnuSaveChart.Name = "mnuSaveChart";
            this.mnuSaveChart.ShortcutKeyDisplayString = "Ctrl+S";
            // 
            // mnuReloadChart
            // 
            this.mnuReloadChart.Caption = "Reload";
            this.mnuReloadChart.Id = 11;
            this.mnuReloadChart.Name = "mnuReloadChart";
            this.mnuReloadChart.ShortcutKeyDisplayString = "F5";
            // 
            // mnuSaveGeneralTemplate
            // 
            this.mnuSaveGeneralTemplate.Caption = "Save General Template";
            this.mnuSaveGeneralTemplate.Id = 12;
            this.mnuSaveGeneralTemplate.Name = "mnuSaveGeneralTemplate";
            this.mnuSaveGeneralTemplate.ShortcutKeyDisplayString = "Ctrl+G";
            // 
            // mnuLoadGeneralTemplate
            // 
            this.mnuLoadGeneralTemplate.Caption = "Load General Template";
            this.mnuLoadGeneralTemplate.Id = 13;
            this.mnuLoadGeneralTemplate.Name = "mnuLoadGeneralTemplate";
            this.mnuLoadGeneralTemplate.ShortcutKeyDisplayString = "Ctrl+Shift+G";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Chart Type";
            this.barSubItem1.Id = 14;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandle),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuOHLCBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHLCBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandlePointFigure),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandleRenko),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandleKagi),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandleThreeLineBreak),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandleEquivolume),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandleEquivolumeShadow),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandleCandleVolume),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCandleHeikinAshi)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Line";
            this.barSubItem2.Id = 15;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLineAllPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLineOpenPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLineHighPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLineLowPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLineClosePrice)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // mnuLineOpenPrice
            // 
            this.mnuLineOpenPrice.Caption = "Open Price Series";
            this.mnuLineOpenPrice.Id = 16;
            this.mnuLineOpenPrice.Name = "mnuLineOpenPrice";
            // 
            // mnuLineHighPrice
            // 
            this.mnuLineHighPrice.Caption = "High Price Series";
            this.mnuLineHighPrice.Id = 17;
            this.mnuLineHighPrice.Name = "mnuLineHighPrice";
            // 
            // mnuLineLowPrice
            // 
            this.mnuLineLowPrice.Caption = "Low Price Series";
            this.mnuLineLowPrice.Id = 18;
            this.mnuLineLowPrice.Name = "mnuLineLowPrice";
            // 
            // mnuLineClosePrice
            // 
            this.mnuLineClosePrice.Caption = "Close Price Series";
            this.mnuLineClosePrice.Id = 19;
            this.mnuLineClosePrice.Name = "mnuLineClosePrice";
            // 
            // mnuOHLCBar
            // 
            this.mnuOHLCBar.Caption = "OHLC Bar";
            this.mnuOHLCBar.Id = 20;
            this.mnuOHLCBar.Name = "mnuOHLCBar";
            // 
            // mnuHLCBar
            // 
            this.mnuHLCBar.Caption = "HLC Bar";
            this.mnuHLCBar.Id = 21;
            this.mnuHLCBar.Name = "mnuHLCBar";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Histogram Bar";
            this.barSubItem3.Id = 23;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHistogramOpenPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHistogramHighPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHistogramLowPrice),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHistogramClosePrice)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // mnuHistogramOpenPrice
            // 
            this.mnuHistogramOpenPrice.Caption = "Open Price Series";
            this.mnuHistogramOpenPrice.Id = 24;
            this.mnuHistogramOpenPrice.Name = "mnuHistogramOpenPrice";
            // 
            // mnuHistogramHighPrice
            // 
            this.mnuHistogramHighPrice.Caption = "High Price Series";
            this.mnuHistogramHighPrice.Id = 25;
            this.mnuHistogramHighPrice.Name = "mnuHistogramHighPrice";
            // 
            // mnuHistogramLowPrice
            // 
            this.mnuHistogramLowPrice.Caption = "Low Price Series";
            this.mnuHistogramLowPrice.Id = 26;
            this.mnuHistogramLowPrice.Name = "mnuHistogramLowPrice";
            // 
            // mnuHistogramClosePrice
            // 
            this.mnuHistogramClosePrice.Caption = "Close Price Series";
            this.mnuHistogramClosePrice.Id = 27;
            this.mnuHistogramClosePrice.Name = "mnuHistogramClosePrice";
            // 
            // mnuCandlePointFigure
            // 
            this.mnuCandlePointFigure.Caption = "Point && Figure";
            this.mnuCandlePointFigure.Id = 29;
            this.mnuCandlePointFigure.Name = "mnuCandlePointFigure";
            // 
            // mnuCandleRenko
            // 
            this.mnuCandleRenko.Caption = "Renko";
            this.mnuCandleRenko.Id = 30;
            this.mnuCandleRenko.Name = "mnuCandleRenko";
            // 
            // mnuCandleKagi
            // 
            this.mnuCandleKagi.Caption = "Kagi";
            this.mnuCandleKagi.Id = 31;
            this.mnuCandleKagi.Name = "mnuCandleKagi";
            // 
            // mnuCandleThreeLineBreak
            // 
            this.mnuCandleThreeLineBreak.Caption = "Three Line Break";
            this.mnuCandleThreeLineBreak.Id = 32;
            this.mnuCandleThreeLineBreak.Name = "mnuCandleThreeLineBreak";
            // 
            // mnuCandleEquivolume
            // 
            this.mnuCandleEquivolume.Caption = "Equivolume";
            this.mnuCandleEquivolume.Id = 33;
            this.mnuCandleEquivolume.Name = "mnuCandleEquivolume";
            // 
            // mnuCandleEquivolumeShadow
            // 
            this.mnuCandleEquivolumeShadow.Caption = "Equivolume Shadow";
            this.mnuCandleEquivolumeShadow.Id = 34;
            this.mnuCandleEquivolumeShadow.Name = "mnuCandleEquivolumeShadow";
            // 
            // mnuCandleCandleVolume
            // 
            this.mnuCandleCandleVolume.Caption = "Candle Volume";
            this.mnuCandleCandleVolume.Id = 35;
            this.mnuCandleCandleVolume.Name = "mnuCandleCandleVolume";
            // 
            // mnuCandleHeikinAshi
            // 
            this.mnuCandleHeikinAshi.Caption = "Heikin Ashi";
            this.mnuCandleHeikinAshi.Id = 36;
            this.mnuCandleHeikinAshi.Name = "mnuCandleHeikinAshi";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "Periods";
            this.barSubItem4.Id = 38;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barSubItem7
            // 
            this.barSubItem7.Caption = "1 Day";
            this.barSubItem7.Id = 44;
            this.barSubItem7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day1Week),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day2Week),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day3Week),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day1Month, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day2Month),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day3Month),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day6Month),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day1Year, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day2Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day3Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day5Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Day10Year)});
            this.barSubItem7.Name = "barSubItem7";
            // 
            // mnu1Day1Week
            // 
            this.mnu1Day1Week.Caption = "1 Week";
            this.mnu1Day1Week.Id = 45;
            this.mnu1Day1Week.Name = "mnu1Day1Week";
            // 
            // mnu1Day2Week
            // 
            this.mnu1Day2Week.Caption = "2 Week";
            this.mnu1Day2Week.Id = 46;
            this.mnu1Day2Week.Name = "mnu1Day2Week";
            // 
            // mnu1Day3Week
            // 
            this.mnu1Day3Week.Caption = "3 Week";
            this.mnu1Day3Week.Id = 47;
            this.mnu1Day3Week.Name = "mnu1Day3Week";
            // 
            // mnu1Day1Month
            // 
            this.mnu1Day1Month.Caption = "1 Month";
            this.mnu1Day1Month.Id = 48;
            this.mnu1Day1Month.Name = "mnu1Day1Month";
            // 
            // mnu1Day2Month
            // 
            this.mnu1Day2Month.Caption = "2 Month";
            this.mnu1Day2Month.Id = 49;
            this.mnu1Day2Month.Name = "mnu1Day2Month";
            // 
            // mnu1Day3Month
            // 
            this.mnu1Day3Month.Caption = "3 Month";
            this.mnu1Day3Month.Id = 50;
            this.mnu1Day3Month.Name = "mnu1Day3Month";
            // 
            // mnu1Day6Month
            // 
            this.mnu1Day6Month.Caption = "6 Month";
            this.mnu1Day6Month.Id = 51;
            this.mnu1Day6Month.Name = "mnu1Day6Month";
            // 
            // mnu1Day1Year
            // 
            this.mnu1Day1Year.Caption = "1 Year";
            this.mnu1Day1Year.Id = 52;
            this.mnu1Day1Year.Name = "mnu1Day1Year";
            // 
            // mnu1Day2Year
            // 
            this.mnu1Day2Year.Caption = "2 Year";
            this.mnu1Day2Year.Id = 53;
            this.mnu1Day2Year.Name = "mnu1Day2Year";
            // 
            // mnu1Day3Year
            // 
            this.mnu1Day3Year.Caption = "3 Year";
            this.mnu1Day3Year.Id = 54;
            this.mnu1Day3Year.Name = "mnu1Day3Year";
            // 
            // mnu1Day5Year
            // 
            this.mnu1Day5Year.Caption = "5 Year";
            this.mnu1Day5Year.Id = 55;
            this.mnu1Day5Year.Name = "mnu1Day5Year";
            // 
            // mnu1Day10Year
            // 
            this.mnu1Day10Year.Caption = "10 Year";
            this.mnu1Day10Year.Id = 56;
            this.mnu1Day10Year.Name = "mnu1Day10Year";
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "1 Week";
            this.barSubItem6.Id = 43;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week1Month),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week2Month),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week3Month),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week6Month),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week1Year, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week2Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week3Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week5Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Week10Year)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // mnu1Week1Month
            // 
            this.mnu1Week1Month.Caption = "1 Month";
            this.mnu1Week1Month.Id = 57;
            this.mnu1Week1Month.Name = "mnu1Week1Month";
            // 
            // mnu1Week2Month
            // 
            this.mnu1Week2Month.Caption = "2 Month";
            this.mnu1Week2Month.Id = 58;
            this.mnu1Week2Month.Name = "mnu1Week2Month";
            // 
            // mnu1Week3Month
            // 
            this.mnu1Week3Month.Caption = "3 Month";
            this.mnu1Week3Month.Id = 59;
            this.mnu1Week3Month.Name = "mnu1Week3Month";
            // 
            // mnu1Week6Month
            // 
            this.mnu1Week6Month.Caption = "6 Month";
            this.mnu1Week6Month.Id = 60;
            this.mnu1Week6Month.Name = "mnu1Week6Month";
            // 
            // mnu1Week1Year
            // 
            this.mnu1Week1Year.Caption = "1 Year";
            this.mnu1Week1Year.Id = 61;
            this.mnu1Week1Year.Name = "mnu1Week1Year";
            // 
            // mnu1Week2Year
            // 
            this.mnu1Week2Year.Caption = "2 Year";
            this.mnu1Week2Year.Id = 62;
            this.mnu1Week2Year.Name = "mnu1Week2Year";
            // 
            // mnu1Week3Year
            // 
            this.mnu1Week3Year.Caption = "3 Year";
            this.mnu1Week3Year.Id = 63;
            this.mnu1Week3Year.Name = "mnu1Week3Year";
            // 
            // mnu1Week5Year
            // 
            this.mnu1Week5Year.Caption = "5 Year";
            this.mnu1Week5Year.Id = 64;
            this.mnu1Week5Year.Name = "mnu1Week5Year";
            // 
            // mnu1Week10Year
            // 
            this.mnu1Week10Year.Caption = "10 Year";
            this.mnu1Week10Year.Id = 65;
            this.mnu1Week10Year.Name = "mnu1Week10Year";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "1 Month";
            this.barSubItem5.Id = 42;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Month1Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Month2Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Month3Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Month5Year),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnu1Month10Year)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // mnu1Month1Year
            // 
            this.mnu1Month1Year.Caption = "1 Year";
            this.mnu1Month1Year.Id = 66;
            this.mnu1Month1Year.Name = "mnu1Month1Year";
            // 
            // mnu1Month2Year
            // 
            this.mnu1Month2Year.Caption = "2 Year";
            this.mnu1Month2Year.Id = 67;
            this.mnu1Month2Year.Name = "mnu1Month2Year";
            // 
            // mnu1Month3Year
            // 
            this.mnu1Month3Year.Caption = "3 Year";
            this.mnu1Month3Year.Id = 68;
            this.mnu1Month3Year.Name = "mnu1Month3Year";
            // 
            // mnu1Month5Year
            // 
            this.mnu1Month5Year.Caption = "5 Year";
            this.mnu1Month5Year.Id = 69;
            this.mnu1Month5Year.Name = "mnu1Month5Year";
            // 
            // mnu1Month10Year
            // 
            this.mnu1Month10Year.Caption = "10 Year";
            this.mnu1Month10Year.Id = 70;
            this.mnu1Month10Year.Name = "mnu1Month10Year";
            // 
            // barSubItem8
            // 
            this.barSubItem8.Caption = "Colors";
            this.barSubItem8.Id = 71;
            this.barSubItem8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuForeColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuBackColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGridColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuUpTickColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDownTickColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSeriesColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSingleBarColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGradientTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGradientBottom),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGradientValueView)});
            this.barSubItem8.Name = "barSubItem8";
            // 
            // mnuForeColor
            // 
            this.mnuForeColor.Caption = "Fore Color";
            this.mnuForeColor.Id = 72;
            this.mnuForeColor.Name = "mnuForeColor";
            this.mnuForeColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuForeColor_ItemClick);
            // 
            // mnuBackColor
            // 
            this.mnuBackColor.Caption = "Back Color";
            this.mnuBackColor.Id = 73;
            this.mnuBackColor.Name = "mnuBackColor";
            this.mnuBackColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuBackColor_ItemClick);
            // 
            // mnuGridColor
            // 
            this.mnuGridColor.Caption = "Grid Color";
            this.mnuGridColor.Id = 74;
            this.mnuGridColor.Name = "mnuGridColor";
            this.mnuGridColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGridColor_ItemClick);
            // 
            // mnuUpTickColor
            // 
            this.mnuUpTickColor.Caption = "Up Tick Color";
            this.mnuUpTickColor.Id = 75;
            this.mnuUpTickColor.Name = "mnuUpTickColor";
            this.mnuUpTickColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuUpTickColor_ItemClick);
            // 
            // mnuDownTickColor
            // 
            this.mnuDownTickColor.Caption = "Down Tick Color";
            this.mnuDownTickColor.Id = 76;
            this.mnuDownTickColor.Name = "mnuDownTickColor";
            this.mnuDownTickColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDownTickColor_ItemClick);
            // 
            // mnuSeriesColor
            // 
            this.mnuSeriesColor.Caption = "Series Color";
            this.mnuSeriesColor.Id = 77;
            this.mnuSeriesColor.Name = "mnuSeriesColor";
            this.mnuSeriesColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSeriesColor_ItemClick);
            // 
            // mnuSingleBarColor
            // 
            this.mnuSingleBarColor.Caption = "Single Bar Color";
            this.mnuSingleBarColor.Id = 78;
            this.mnuSingleBarColor.Name = "mnuSingleBarColor";
            this.mnuSingleBarColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSingleBarColor_ItemClick);
            // 
            // mnuGradientTop
            // 
            this.mnuGradientTop.Caption = "Gradient Top";
            this.mnuGradientTop.Id = 79;
            this.mnuGradientTop.Name = "mnuGradientTop";
            this.mnuGradientTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGradientTop_ItemClick);
            // 
            // mnuGradientBottom
            // 
            this.mnuGradientBottom.Caption = "Gradient Bottom";
            this.mnuGradientBottom.Id = 80;
            this.mnuGradientBottom.Name = "mnuGradientBottom";
            this.mnuGradientBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGradientBottom_ItemClick);
            // 
            // mnuGradientValueView
            // 
            this.mnuGradientValueView.Caption = "GradientValue View";
            this.mnuGradientValueView.Id = 81;
            this.mnuGradientValueView.Name = "mnuGradientValueView";
            this.mnuGradientValueView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGradientValueView_ItemClick);
            // 
            // barSubItem9
            // 
            this.barSubItem9.Caption = "View";
            this.barSubItem9.Id = 82;
            this.barSubItem9.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem14),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRealtimeMode, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowRecordsForXlables),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEnableLeftClickBox),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuClearDrawings),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowCrossHair, true)});
            this.barSubItem9.Name = "barSubItem9";
            // 
            // barSubItem10
            // 
            this.barSubItem10.Caption = "Scale";
            this.barSubItem10.Id = 83;
            this.barSubItem10.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAlignRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAlignLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSetYscale, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuResetYscale),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRightDrawingSpace, true)});
            this.barSubItem10.Name = "barSubItem10";
            // 
            // mnuAlignRight
            // 
            this.mnuAlignRight.Caption = "Align Right";
            this.mnuAlignRight.Id = 91;
            this.mnuAlignRight.Name = "mnuAlignRight";
            this.mnuAlignRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAlignRight_ItemClick);
            // 
            // mnuAlignLeft
            // 
            this.mnuAlignLeft.Caption = "Align Left";
            this.mnuAlignLeft.Id = 92;
            this.mnuAlignLeft.Name = "mnuAlignLeft";
            this.mnuAlignLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAlignLeft_ItemClick);
            // 
            // mnuSetYscale
            // 
            this.mnuSetYscale.Caption = "Set Y scale";
            this.mnuSetYscale.Id = 93;
            this.mnuSetYscale.Name = "mnuSetYscale";
            this.mnuSetYscale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSetYscale_ItemClick);
            // 
            // mnuResetYscale
            // 
            this.mnuResetYscale.Caption = "Reset Y scale";
            this.mnuResetYscale.Id = 94;
            this.mnuResetYscale.Name = "mnuResetYscale";
            this.mnuResetYscale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuResetYscale_ItemClick);
            // 
            // mnuRightDrawingSpace
            // 
            this.mnuRightDrawingSpace.Caption = "Right Drawing Space";
            this.mnuRightDrawingSpace.Id = 95;
            this.mnuRightDrawingSpace.Name = "mnuRightDrawingSpace";
            this.mnuRightDrawingSpace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuRightDrawingSpace_ItemClick);
            // 
            // barSubItem11
            // 
            this.barSubItem11.Caption = "Panel";
            this.barSubItem11.Id = 84;
            this.barSubItem11.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPanelSeperators),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPanelBorders),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDisplayTiles)});
            this.barSubItem11.Name = "barSubItem11";
            // 
            // mnuPanelSeperators
            // 
            this.mnuPanelSeperators.Caption = "Panel Seperators";
            this.mnuPanelSeperators.Id = 96;
            this.mnuPanelSeperators.Name = "mnuPanelSeperators";
            this.mnuPanelSeperators.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPanelSeperators_ItemClick);
            // 
            // mnuPanelBorders
            // 
            this.mnuPanelBorders.Caption = "Panel Borders";
            this.mnuPanelBorders.Id = 97;
            this.mnuPanelBorders.Name = "mnuPanelBorders";
            this.mnuPanelBorders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPanelBorders_ItemClick);
            // 
            // mnuDisplayTiles
            // 
            this.mnuDisplayTiles.Caption = "Display Tiles";
            this.mnuDisplayTiles.Id = 98;
            this.mnuDisplayTiles.Name = "mnuDisplayTiles";
            this.mnuDisplayTiles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDisplayTiles_ItemClick);
            // 
            // barSubItem12
            // 
            this.barSubItem12.Caption = "Zoom";
            this.barSubItem12.Id = 85;
            this.barSubItem12.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCustomZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuResetZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFitWholeChart)});
            this.barSubItem12.Name = "barSubItem12";
            // 
            // mnuZoomIn
            // 
            this.mnuZoomIn.Caption = "Zoom In";
            this.mnuZoomIn.Id = 99;
            this.mnuZoomIn.Name = "mnuZoomIn";
            this.mnuZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuZoomIn_ItemClick);
            // 
            // mnuZoomOut
            // 
            this.mnuZoomOut.Caption = "Zoom Out";
            this.mnuZoomOut.Id = 100;
            this.mnuZoomOut.Name = "mnuZoomOut";
            this.mnuZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuZoomOut_ItemClick);
            // 
            // mnuCustomZoom
            // 
            this.mnuCustomZoom.Caption = "Custom Zoom";
            this.mnuCustomZoom.Id = 101;
            this.mnuCustomZoom.Name = "mnuCustomZoom";
            this.mnuCustomZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCustomZoom_ItemClick);
            // 
            // mnuResetZoom
            // 
            this.mnuResetZoom.Caption = "Reset Zoom";
            this.mnuResetZoom.Id = 102;
            this.mnuResetZoom.Name = "mnuResetZoom";
            this.mnuResetZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuResetZoom_ItemClick);
            // 
            // mnuFitWholeChart
            // 
            this.mnuFitWholeChart.Caption = "Fit Whole Chart";
            this.mnuFitWholeChart.Id = 103;
            this.mnuFitWholeChart.Name = "mnuFitWholeChart";
            this.mnuFitWholeChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuFitWholeChart_ItemClick);
            // 
            // barSubItem13
            // 
            this.barSubItem13.Caption = "Scroll";
            this.barSubItem13.Id = 86;
            this.barSubItem13.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollBeginning),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollEnd)});
            this.barSubItem13.Name = "barSubItem13";
            // 
            // mnuScrollBeginning
            // 
            this.mnuScrollBeginning.Caption = "Scroll Beginning";
            this.mnuScrollBeginning.Id = 104;
            this.mnuScrollBeginning.Name = "mnuScrollBeginning";
            this.mnuScrollBeginning.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuScrollBeginning_ItemClick);
            // 
            // mnuScrollLeft
            // 
            this.mnuScrollLeft.Caption = "Scroll Left";
            this.mnuScrollLeft.Id = 105;
            this.mnuScrollLeft.Name = "mnuScrollLeft";
            this.mnuScrollLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuScrollLeft_ItemClick);
            // 
            // mnuScrollRight
            // 
            this.mnuScrollRight.Caption = "Scroll Right";
            this.mnuScrollRight.Id = 106;
            this.mnuScrollRight.Name = "mnuScrollRight";
            this.mnuScrollRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuScrollRight_ItemClick);
            // 
            // mnuScrollEnd
            // 
            this.mnuScrollEnd.Caption = "Scroll End";
            this.mnuScrollEnd.Id = 107;
            this.mnuScrollEnd.Name = "mnuScrollEnd";
            this.mnuScrollEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuScrollEnd_ItemClick);
            // 
            // barSubItem14
            // 
            this.barSubItem14.Caption = "Grid";
            this.barSubItem14.Id = 87;
            this.barSubItem14.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowXgrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowYgrid)});
            this.barSubItem14.Name = "barSubItem14";
            // 
            // mnuShowXgrid
            // 
            this.mnuShowXgrid.Caption = "Show X Grid";
            this.mnuShowXgrid.Id = 108;
            this.mnuShowXgrid.Name = "mnuShowXgrid";
            this.mnuShowXgrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuShowXgrid_ItemClick);
            // 
            // mnuShowYgrid
            // 
            this.mnuShowYgrid.Caption = "Show Y Grid";
            this.mnuShowYgrid.Id = 109;
            this.mnuShowYgrid.Name = "mnuShowYgrid";
            this.mnuShowYgrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuShowYgrid_ItemClick);
            // 
            // mnuRealtimeMode
            // 
            this.mnuRealtimeMode.Caption = "Realtime Mode";
            this.mnuRealtimeMode.Id = 137;
            this.mnuRealtimeMode.Name = "mnuRealtimeMode";
            this.mnuRealtimeMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuRealtimeMode_ItemClick);
            // 
            // mnuShowRecordsForXlables
            // 
            this.mnuShowRecordsForXlables.Caption = "Show Records For X lables";
            this.mnuShowRecordsForXlables.Id = 88;
            this.mnuShowRecordsForXlables.Name = "mnuShowRecordsForXlables";
            this.mnuShowRecordsForXlables.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuShowRecordsForXlables_ItemClick);
            // 
            // mnuEnableLeftClickBox
            // 
            this.mnuEnableLeftClickBox.Caption = "Enable Left Click Box";
            this.mnuEnableLeftClickBox.Id = 89;
            this.mnuEnableLeftClickBox.Name = "mnuEnableLeftClickBox";
            this.mnuEnableLeftClickBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuEnableLeftClickBox_ItemClick);
            // 
            // mnuClearDrawings
            // 
            this.mnuClearDrawings.Caption = "Clear Drawings";
            this.mnuClearDrawings.Id = 132;
            this.mnuClearDrawings.Name = "mnuClearDrawings";
            this.mnuClearDrawings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuClearDrawings_ItemClick);
            // 
            // mnuShowCrossHair
            // 
            this.mnuShowCrossHair.Caption = "Show Cross Hair";
            this.mnuShowCrossHair.Id = 90;
            this.mnuShowCrossHair.Name = "mnuShowCrossHair";
            this.mnuShowCrossHair.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuShowCrossHair_ItemClick);
            // 
            // barSubItem15
            // 
            this.barSubItem15.Caption = "Drawing";
            this.barSubItem15.Id = 110;
            this.barSubItem15.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem16),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddHorizontalLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRemoveHorizontalLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddSymbolObjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddFileBMPSymbols),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddTextObjects)});
            this.barSubItem15.Name = "barSubItem15";
            // 
            // barSubItem16
            // 
            this.barSubItem16.Caption = "Add Line Study";
            this.barSubItem16.Id = 111;
            this.barSubItem16.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTrendLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEllipse),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSpeedLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGannFan),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFibonacciArcs),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFibonacciFan),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFibonacciRetracements),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFibonacciTimeZones),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTironeLevels),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuQuadrantLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRaffRegression),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuErrorChannels),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDrawSolidRectangle, true)});
            this.barSubItem16.Name = "barSubItem16";
            // 
            // mnuTrendLine
            // 
            this.mnuTrendLine.Caption = "Trend Line";
            this.mnuTrendLine.Id = 117;
            this.mnuTrendLine.Name = "mnuTrendLine";
            this.mnuTrendLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuTrendLine_ItemClick);
            // 
            // mnuEllipse
            // 
            this.mnuEllipse.Caption = "Ellipse";
            this.mnuEllipse.Id = 118;
            this.mnuEllipse.Name = "mnuEllipse";
            this.mnuEllipse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuEllipse_ItemClick);
            // 
            // mnuRectangle
            // 
            this.mnuRectangle.Caption = "Rectangle";
            this.mnuRectangle.Id = 119;
            this.mnuRectangle.Name = "mnuRectangle";
            this.mnuRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuRectangle_ItemClick);
            // 
            // mnuSpeedLines
            // 
            this.mnuSpeedLines.Caption = "Speed Lines";
            this.mnuSpeedLines.Id = 120;
            this.mnuSpeedLines.Name = "mnuSpeedLines";
            this.mnuSpeedLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSpeedLines_ItemClick);
            // 
            // mnuGannFan
            // 
            this.mnuGannFan.Caption = "Gann Fan";
            this.mnuGannFan.Id = 121;
            this.mnuGannFan.Name = "mnuGannFan";
            this.mnuGannFan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGannFan_ItemClick);
            // 
            // mnuFibonacciArcs
            // 
            this.mnuFibonacciArcs.Caption = "Fibonacci Arcs";
            this.mnuFibonacciArcs.Id = 122;
            this.mnuFibonacciArcs.Name = "mnuFibonacciArcs";
            this.mnuFibonacciArcs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuFibonacciArcs_ItemClick);
            // 
            // mnuFibonacciFan
            // 
            this.mnuFibonacciFan.Caption = "Fibonacci Fan";
            this.mnuFibonacciFan.Id = 123;
            this.mnuFibonacciFan.Name = "mnuFibonacciFan";
            this.mnuFibonacciFan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuFibonacciFan_ItemClick);
            // 
            // mnuFibonacciRetracements
            // 
            this.mnuFibonacciRetracements.Caption = "Fibonacci Retracements";
            this.mnuFibonacciRetracements.Id = 124;
            this.mnuFibonacciRetracements.Name = "mnuFibonacciRetracements";
            this.mnuFibonacciRetracements.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuFibonacciRetracements_ItemClick);
            // 
            // mnuFibonacciTimeZones
            // 
            this.mnuFibonacciTimeZones.Caption = "Fibonacci Time Zones";
            this.mnuFibonacciTimeZones.Id = 125;
            this.mnuFibonacciTimeZones.Name = "mnuFibonacciTimeZones";
            this.mnuFibonacciTimeZones.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuFibonacciTimeZones_ItemClick);
            // 
            // mnuTironeLevels
            // 
            this.mnuTironeLevels.Caption = "Tirone Levels";
            this.mnuTironeLevels.Id = 126;
            this.mnuTironeLevels.Name = "mnuTironeLevels";
            this.mnuTironeLevels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuTironeLevels_ItemClick);
            // 
            // mnuQuadrantLines
            // 
            this.mnuQuadrantLines.Caption = "Quadrant Lines";
            this.mnuQuadrantLines.Id = 127;
            this.mnuQuadrantLines.Name = "mnuQuadrantLines";
            this.mnuQuadrantLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuQuadrantLines_ItemClick);
            // 
            // mnuRaffRegression
            // 
            this.mnuRaffRegression.Caption = "Raff Regression";
            this.mnuRaffRegression.Id = 128;
            this.mnuRaffRegression.Name = "mnuRaffRegression";
            this.mnuRaffRegression.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuRaffRegression_ItemClick);
            // 
            // mnuErrorChannels
            // 
            this.mnuErrorChannels.Caption = "Error Channels";
            this.mnuErrorChannels.Id = 129;
            this.mnuErrorChannels.Name = "mnuErrorChannels";
            this.mnuErrorChannels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuErrorChannels_ItemClick);
            // 
            // mnuDrawSolidRectangle
            // 
            this.mnuDrawSolidRectangle.Caption = "Draw Solid Rectangle";
            this.mnuDrawSolidRectangle.Id = 130;
            this.mnuDrawSolidRectangle.Name = "mnuDrawSolidRectangle";
            this.mnuDrawSolidRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDrawSolidRectangle_ItemClick);
            // 
            // mnuAddHorizontalLine
            // 
            this.mnuAddHorizontalLine.Caption = "Add Horizontal Line";
            this.mnuAddHorizontalLine.Id = 112;
            this.mnuAddHorizontalLine.Name = "mnuAddHorizontalLine";
            this.mnuAddHorizontalLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAddHorizontalLine_ItemClick);
            // 
            // mnuRemoveHorizontalLine
            // 
            this.mnuRemoveHorizontalLine.Caption = "Remove Horizontal Line";
            this.mnuRemoveHorizontalLine.Id = 113;
            this.mnuRemoveHorizontalLine.Name = "mnuRemoveHorizontalLine";
            this.mnuRemoveHorizontalLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuRemoveHorizontalLine_ItemClick);
            // 
            // mnuAddSymbolObjects
            // 
            this.mnuAddSymbolObjects.Caption = "Add Symbol Objects";
            this.mnuAddSymbolObjects.Id = 114;
            this.mnuAddSymbolObjects.Name = "mnuAddSymbolObjects";
            this.mnuAddSymbolObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAddSymbolObjects_ItemClick);
            // 
            // mnuAddFileBMPSymbols
            // 
            this.mnuAddFileBMPSymbols.Caption = "Add File BMP Symbols";
            this.mnuAddFileBMPSymbols.Id = 115;
            this.mnuAddFileBMPSymbols.Name = "mnuAddFileBMPSymbols";
            this.mnuAddFileBMPSymbols.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.mnuAddFileBMPSymbols.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAddFileBMPSymbols_ItemClick);
            // 
            // mnuAddTextObjects
            // 
            this.mnuAddTextObjects.Caption = "Add Text Objects";
            this.mnuAddTextObjects.Id = 116;
            this.mnuAddTextObjects.Name = "mnuAddTextObjects";
            this.mnuAddTextObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAddTextObjects_ItemClick);
            // 
            // popDeleteSeries
            // 
            this.popDeleteSeries.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.munDeleteSeries)});
            this.popDeleteSeries.Manager = this.MyBarManager;
            this.popDeleteSeries.Name = "popDeleteSeries";
            // 
            // popDeleteObject
            // 
            this.popDeleteObject.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDeleteObject)});
            this.popDeleteObject.Manager = this.MyBarManager;
            this.popDeleteObject.Name = "popDeleteObject";
            // 
            // popScrollOnDrag
            // 
            this.popScrollOnDrag.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowLegend, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollOnDrag),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem8, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem15)});
            this.popScrollOnDrag.Manager = this.MyBarManager;
            this.popScrollOnDrag.Name = "popScrollOnDrag";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // grcLegend
            // 
            this.grcLegend.Controls.Add(this.pnlCandleChart);
            this.grcLegend.Controls.Add(this.btnClose);
            this.grcLegend.Controls.Add(this.btnRefresh);
            this.grcLegend.Controls.Add(this.lstSeries);
            this.grcLegend.Controls.Add(this.lblLowMax);
            this.grcLegend.Controls.Add(this.lblHighMax);
            this.grcLegend.Controls.Add(this.lblCloseMax);
            this.grcLegend.Controls.Add(this.lblOpenMax);
            this.grcLegend.Controls.Add(this.lblLowMin);
            this.grcLegend.Controls.Add(this.lblHighMin);
            this.grcLegend.Controls.Add(this.lblCloseMin);
            this.grcLegend.Controls.Add(this.lblOpenMin);
            this.grcLegend.Controls.Add(this.pnlLineChart);
            this.grcLegend.Location = new System.Drawing.Point(128, 57);
            this.grcLegend.Name = "grcLegend";
            this.grcLegend.Size = new System.Drawing.Size(270, 123);
            this.grcLegend.TabIndex = 24;
            this.grcLegend.Text = "Legend";
            // 
            // pnlCandleChart
            // 
            this.pnlCandleChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCandleChart.Controls.Add(this.labelControl4);
            this.pnlCandleChart.Controls.Add(this.lblSeriesColor);
            this.pnlCandleChart.Controls.Add(this.labelControl2);
            this.pnlCandleChart.Controls.Add(this.lblDownColor);
            this.pnlCandleChart.Controls.Add(this.labelControl5);
            this.pnlCandleChart.Controls.Add(this.lblUpColor);
            this.pnlCandleChart.Location = new System.Drawing.Point(5, 24);
            this.pnlCandleChart.Name = "pnlCandleChart";
            this.pnlCandleChart.Size = new System.Drawing.Size(90, 75);
            this.pnlCandleChart.TabIndex = 30;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(32, 39);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(29, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "Series";
            // 
            // lblSeriesColor
            // 
            this.lblSeriesColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSeriesColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblSeriesColor.LineColor = System.Drawing.Color.White;
            this.lblSeriesColor.Location = new System.Drawing.Point(2, 40);
            this.lblSeriesColor.Name = "lblSeriesColor";
            this.lblSeriesColor.Size = new System.Drawing.Size(24, 12);
            this.lblSeriesColor.TabIndex = 12;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(32, 20);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "Down Tick";
            // 
            // lblDownColor
            // 
            this.lblDownColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDownColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblDownColor.LineColor = System.Drawing.Color.White;
            this.lblDownColor.Location = new System.Drawing.Point(2, 21);
            this.lblDownColor.Name = "lblDownColor";
            this.lblDownColor.Size = new System.Drawing.Size(24, 12);
            this.lblDownColor.TabIndex = 10;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(32, 1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(34, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Up Tick";
            // 
            // lblUpColor
            // 
            this.lblUpColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUpColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblUpColor.LineColor = System.Drawing.Color.White;
            this.lblUpColor.Location = new System.Drawing.Point(2, 2);
            this.lblUpColor.Name = "lblUpColor";
            this.lblUpColor.Size = new System.Drawing.Size(24, 12);
            this.lblUpColor.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(246, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 20);
            this.btnClose.TabIndex = 30;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(223, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 20);
            this.btnRefresh.TabIndex = 29;
            // 
            // lstSeries
            // 
            this.lstSeries.HorizontalScrollbar = true;
            this.lstSeries.Location = new System.Drawing.Point(101, 24);
            this.lstSeries.Name = "lstSeries";
            this.lstSeries.Size = new System.Drawing.Size(164, 75);
            this.lstSeries.TabIndex = 26;
            // 
            // lblLowMax
            // 
            this.lblLowMax.Location = new System.Drawing.Point(135, 121);
            this.lblLowMax.Name = "lblLowMax";
            this.lblLowMax.Size = new System.Drawing.Size(62, 13);
            this.lblLowMax.TabIndex = 24;
            this.lblLowMax.Text = "Low Max = 0";
            this.lblLowMax.Visible = false;
            // 
            // lblHighMax
            // 
            this.lblHighMax.Location = new System.Drawing.Point(5, 153);
            this.lblHighMax.Name = "lblHighMax";
            this.lblHighMax.Size = new System.Drawing.Size(64, 13);
            this.lblHighMax.TabIndex = 23;
            this.lblHighMax.Text = "High Max = 0";
            this.lblHighMax.Visible = false;
            // 
            // lblCloseMax
            // 
            this.lblCloseMax.Location = new System.Drawing.Point(135, 105);
            this.lblCloseMax.Name = "lblCloseMax";
            this.lblCloseMax.Size = new System.Drawing.Size(69, 13);
            this.lblCloseMax.TabIndex = 22;
            this.lblCloseMax.Text = "Close Max = 0";
            // 
            // lblOpenMax
            // 
            this.lblOpenMax.Location = new System.Drawing.Point(5, 121);
            this.lblOpenMax.Name = "lblOpenMax";
            this.lblOpenMax.Size = new System.Drawing.Size(69, 13);
            this.lblOpenMax.TabIndex = 21;
            this.lblOpenMax.Text = "Open Max = 0";
            this.lblOpenMax.Visible = false;
            // 
            // lblLowMin
            // 
            this.lblLowMin.Location = new System.Drawing.Point(135, 153);
            this.lblLowMin.Name = "lblLowMin";
            this.lblLowMin.Size = new System.Drawing.Size(58, 13);
            this.lblLowMin.TabIndex = 20;
            this.lblLowMin.Text = "Low Min = 0";
            this.lblLowMin.Visible = false;
            // 
            // lblHighMin
            // 
            this.lblHighMin.Location = new System.Drawing.Point(5, 137);
            this.lblHighMin.Name = "lblHighMin";
            this.lblHighMin.Size = new System.Drawing.Size(60, 13);
            this.lblHighMin.TabIndex = 19;
            this.lblHighMin.Text = "High Min = 0";
            this.lblHighMin.Visible = false;
            // 
            // lblCloseMin
            // 
            this.lblCloseMin.Location = new System.Drawing.Point(5, 105);
            this.lblCloseMin.Name = "lblCloseMin";
            this.lblCloseMin.Size = new System.Drawing.Size(65, 13);
            this.lblCloseMin.TabIndex = 18;
            this.lblCloseMin.Text = "Close Min = 0";
            // 
            // lblOpenMin
            // 
            this.lblOpenMin.Location = new System.Drawing.Point(135, 137);
            this.lblOpenMin.Name = "lblOpenMin";
            this.lblOpenMin.Size = new System.Drawing.Size(65, 13);
            this.lblOpenMin.TabIndex = 17;
            this.lblOpenMin.Text = "Open Min = 0";
            this.lblOpenMin.Visible = false;
            // 
            // pnlLineChart
            // 
            this.pnlLineChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLineChart.Controls.Add(this.labelControl8);
            this.pnlLineChart.Controls.Add(this.lblLowColor);
            this.pnlLineChart.Controls.Add(this.labelControl10);
            this.pnlLineChart.Controls.Add(this.lblHighColor);
            this.pnlLineChart.Controls.Add(this.labelControl12);
            this.pnlLineChart.Controls.Add(this.lblCloseColor);
            this.pnlLineChart.Controls.Add(this.labelControl14);
            this.pnlLineChart.Controls.Add(this.lblOpenColor);
            this.pnlLineChart.Location = new System.Drawing.Point(5, 24);
            this.pnlLineChart.Name = "pnlLineChart";
            this.pnlLineChart.Size = new System.Drawing.Size(90, 75);
            this.pnlLineChart.TabIndex = 16;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(32, 58);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(19, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Low";
            this.labelControl8.Visible = false;
            // 
            // lblLowColor
            // 
            this.lblLowColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLowColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblLowColor.LineColor = System.Drawing.Color.White;
            this.lblLowColor.Location = new System.Drawing.Point(2, 59);
            this.lblLowColor.Name = "lblLowColor";
            this.lblLowColor.Size = new System.Drawing.Size(24, 12);
            this.lblLowColor.TabIndex = 16;
            this.lblLowColor.Visible = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(32, 39);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(21, 13);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = "High";
            this.labelControl10.Visible = false;
            // 
            // lblHighColor
            // 
            this.lblHighColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHighColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblHighColor.LineColor = System.Drawing.Color.White;
            this.lblHighColor.Location = new System.Drawing.Point(2, 40);
            this.lblHighColor.Name = "lblHighColor";
            this.lblHighColor.Size = new System.Drawing.Size(24, 12);
            this.lblHighColor.TabIndex = 14;
            this.lblHighColor.Visible = false;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(32, 1);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(26, 13);
            this.labelControl12.TabIndex = 13;
            this.labelControl12.Text = "Close";
            // 
            // lblCloseColor
            // 
            this.lblCloseColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCloseColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblCloseColor.LineColor = System.Drawing.Color.White;
            this.lblCloseColor.Location = new System.Drawing.Point(2, 2);
            this.lblCloseColor.Name = "lblCloseColor";
            this.lblCloseColor.Size = new System.Drawing.Size(24, 12);
            this.lblCloseColor.TabIndex = 12;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(32, 20);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(26, 13);
            this.labelControl14.TabIndex = 11;
            this.labelControl14.Text = "Open";
            this.labelControl14.Visible = false;
            // 
            // lblOpenColor
            // 
            this.lblOpenColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOpenColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblOpenColor.LineColor = System.Drawing.Color.White;
            this.lblOpenColor.Location = new System.Drawing.Point(2, 21);
            this.lblOpenColor.Name = "lblOpenColor";
            this.lblOpenColor.Size = new System.Drawing.Size(24, 12);
            this.lblOpenColor.TabIndex = 10;
            this.lblOpenColor.Visible = false;
            // 
            // AxStreamGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grcLegend);
            this.Controls.Add(this.AxStockChartX);
            this.Controls.Add(this.cboPriceStyles);
            this.Controls.Add(this.cboIndicators);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AxStreamGraph";
            this.Size = new System.Drawing.Size(250, 150);
            this.Load += new System.EventHandler(this.AxStreamGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AxStockChartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyBarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popScrollOnDrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcLegend)).EndInit();
            this.grcLegend.ResumeLayout(false);
            this.grcLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCandleChart)).EndInit();
            this.pnlCandleChart.ResumeLayout(false);
            this.pnlCandleChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLineChart)).EndInit();
            this.pnlLineChart.ResumeLayout(false);
            this.pnlLineChart.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
