/*
 * Shows one client's derivative margin rows in a banded DevExpress grid grouped by underlying,
 * with a header strip above the grid and a small expand/collapse button laid over it. A refresh
 * from the header clears the bound list, builds a TranscationsQueryRequest, records its unique ID
 * in _requestID and raises OperationCompleted for the host. Replies come back through the static
 * CacheManager.ServerDataRecived event, which the constructor subscribes to and Dispose leaves.
 * Only replies carrying the recorded ID are moved to the UI thread and appended to m_DataBind. The
 * type string given to the second constructor chooses the request's Product code, the wording of
 * each group row and the persistence key. A control built with only the parameterless constructor
 * therefore sends no Product and uses the shorter group text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;

using FenbeNor.Interfaces;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

namespace FenbeNor.BaseUI.Common
{
    public class DerivativeMargins : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        private System.ComponentModel.IContainer components = null;
        private TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TxXtraGrid grdDerMar;
        private StatementsHeader Header;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BandedGridView grdDerMarBandView;
        private BandedGridColumn colContract;
        private BandedGridColumn colSegment;
        private BandedGridColumn colOpenBuyQty;
        private BandedGridColumn colOpenBuyValue;
        private BandedGridColumn colOpenSellQty;
        private BandedGridColumn colOpenSellValue;
        private BandedGridColumn colNettQty;
        private BandedGridColumn colNettValue;
        private BandedGridColumn colOutBuyQty;
        private BandedGridColumn colOutBuyValue;
        private BandedGridColumn colOutSellQty;
        private BandedGridColumn colOutSellValue;
        private BandedGridColumn colMarginHeld;
        private BandedGridColumn colUnderlying;
        private BandedGridColumn colHedgeMargin;
        private BandedGridColumn colGrossExposure;
        private BandedGridColumn colMiscMargin;
        private BandedGridColumn colTotalMargin;
        private BandedGridColumn colMargins;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private GridBand gridBand4;
        private GridBand gridBand5;
        private GridBand gridBand6;
        private GridBand gridBand7;
        private GridBand gridBand8;
        private GridBand gridBand9;
        private GridBand gridBand10;
        private GridBand gridBand11;
        private GridBand gridBand12;
        private GridBand gridBand13;
        private GridBand gridBand14;
        private GridBand gridBand15;
        private GridBand gridBand16;
        private CommandButton btnExpand;

        /// <summary>
        /// Unique ID of the last request raised, and replies whose UID differs are ignored. It
        /// stays null until the first refresh, so every reply before then is dropped.
        /// </summary>
        private string _requestID;
        /// <summary>
        /// Copied into every UIManagerTransactions built on refresh and set only through
        /// RequestType.
        /// </summary>
        private string m_sRequestType;
        private string _uiMode;
        private string _syncLink;

        /// <summary>
        /// Holds the rows of the current request in arrival order and grows by one per matching
        /// reply. It is replaced in the typed constructor and cleared on each refresh and by
        /// ResetData.
        /// </summary>
        private BindingList<DerivativeMarginDetailInfo> m_DataBind = new BindingList<DerivativeMarginDetailInfo>();
        /// <summary>
        /// Empty unless the typed constructor sets it. It is compared case-insensitively against
        /// EQUITY, CURRENCY and COMMODITY.
        /// </summary>
        private string strDerivativeMarginsType = String.Empty;
        /// <summary>
        /// Runs first for both constructors. Outside design mode it configures the grid, wires the
        /// header and button, and joins the static reply event before any type string is known.
        /// </summary>
        public DerivativeMargins()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // Rows are pushed in from CacheManager callbacks, which may run on a non-UI
                // thread. This switches off DevExpress's detection of cross-thread data access for
                // the data controller.
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                // InitAdvBandGrid looks up columns and bands that InitializeComponent created, so
                // it must follow it. InitItems then places btnExpand from the grid's position.
                InitAdvBandGrid();
                InitItems();
                // Removing before adding keeps exactly one subscription per instance.
                // CacheManager.ServerDataRecived is static, so the handler stays live until
                // Dispose removes it.
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            }
        }

        /// <summary>
        /// Child controls are disposed here whether or not disposing is true. The finally block
        /// makes sure the static CacheManager subscription is still removed if one of those calls
        /// throws. Without that removal, the static event would keep this control reachable.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                txLayoutControl1.Dispose();
                layoutControlGroup1.Dispose();
                grdDerMar.Dispose();
                Header.Dispose();
                layoutControlItem1.Dispose();
                layoutControlItem2.Dispose();
                grdDerMarBandView.Dispose();
                colContract.Dispose();
                colSegment.Dispose();
                colOpenBuyQty.Dispose();
                colOpenBuyValue.Dispose();
                colOpenSellQty.Dispose();
                colOpenSellValue.Dispose();
                colNettQty.Dispose();
                colNettValue.Dispose();
                colOutBuyQty.Dispose();
                colOutBuyValue.Dispose();
                colOutSellQty.Dispose();
                colOutSellValue.Dispose();
                colMarginHeld.Dispose();
                colUnderlying.Dispose();
                colHedgeMargin.Dispose();
                colGrossExposure.Dispose();
                colMiscMargin.Dispose();
                colTotalMargin.Dispose();
                colMargins.Dispose();
                gridBand1.Dispose();
                gridBand2.Dispose();
                gridBand3.Dispose();
                gridBand4.Dispose();
                gridBand5.Dispose();
                gridBand6.Dispose();
                gridBand7.Dispose();
                gridBand8.Dispose();
                gridBand9.Dispose();
                gridBand10.Dispose();
                gridBand11.Dispose();
                gridBand12.Dispose();
                gridBand13.Dispose();
                gridBand14.Dispose();
                gridBand15.Dispose();
                gridBand16.Dispose();
                btnExpand.Dispose();
            }
            finally
            {
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                // components is disposed only on a disposing call, following the standard pattern
                // that finalizer-time disposal leaves other managed objects alone.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// The view gets twelve top-level bands, and Open Position and Outstanding Orders each nest
        /// Buy and Sell bands holding a Qty and a Value column. Quantities use the format #,#0 and
        /// money uses #,#0.00, so 1234.5 shows as 1,234.50. Each FieldName must match a property of
        /// the bound row objects for its cell to fill. btnExpand is added to this control before
        /// the layout control, which puts it in front of the layout in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new TxLayoutControl();
            this.grdDerMar = new TxXtraGrid();
            this.grdDerMarBandView = new BandedGridView();
            this.gridBand1 = new GridBand();
            this.colContract = new BandedGridColumn();
            this.gridBand2 = new GridBand();
            this.colSegment = new BandedGridColumn();
            this.gridBand3 = new GridBand();
            this.gridBand4 = new GridBand();
            this.colOpenBuyQty = new BandedGridColumn();
            this.colOpenBuyValue = new BandedGridColumn();
            this.gridBand5 = new GridBand();
            this.colOpenSellQty = new BandedGridColumn();
            this.colOpenSellValue = new BandedGridColumn();
            this.gridBand6 = new GridBand();
            this.colNettQty = new BandedGridColumn();
            this.colNettValue = new BandedGridColumn();
            this.gridBand7 = new GridBand();
            this.gridBand8 = new GridBand();
            this.colOutBuyQty = new BandedGridColumn();
            this.colOutBuyValue = new BandedGridColumn();
            this.gridBand9 = new GridBand();
            this.colOutSellQty = new BandedGridColumn();
            this.colOutSellValue = new BandedGridColumn();
            this.gridBand10 = new GridBand();
            this.colMarginHeld = new BandedGridColumn();
            this.gridBand11 = new GridBand();
            this.colUnderlying = new BandedGridColumn();
            this.gridBand12 = new GridBand();
            this.colHedgeMargin = new BandedGridColumn();
            this.gridBand13 = new GridBand();
            this.colGrossExposure = new BandedGridColumn();
            this.gridBand14 = new GridBand();
            this.colMiscMargin = new BandedGridColumn();
            this.gridBand15 = new GridBand();
            this.colTotalMargin = new BandedGridColumn();
            this.gridBand16 = new GridBand();
            this.colMargins = new BandedGridColumn();
            this.Header = new StatementsHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnExpand = new CommandButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDerMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDerMarBandView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grdDerMar);
            this.txLayoutControl1.Controls.Add(this.Header);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(851, 400);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grdDerMar
            // 
            this.grdDerMar.Location = new System.Drawing.Point(2, 66);
            this.grdDerMar.MainView = this.grdDerMarBandView;
            this.grdDerMar.Name = "grdDerMar";
            this.grdDerMar.Size = new System.Drawing.Size(847, 332);
            this.grdDerMar.TabIndex = 1;
            this.grdDerMar.TabStop = false;
            this.grdDerMar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdDerMarBandView});
            // 
            // grdDerMarBandView
            // 
            this.grdDerMarBandView.Bands.AddRange(new GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand6,
            this.gridBand7,
            this.gridBand10,
            this.gridBand11,
            this.gridBand12,
            this.gridBand13,
            this.gridBand14,
            this.gridBand15,
            this.gridBand16});
            this.grdDerMarBandView.Columns.AddRange(new BandedGridColumn[] {
            this.colUnderlying,
            this.colContract,
            this.colSegment,
            this.colOpenBuyQty,
            this.colOpenBuyValue,
            this.colOpenSellQty,
            this.colOpenSellValue,
            this.colNettQty,
            this.colNettValue,
            this.colOutBuyQty,
            this.colOutBuyValue,
            this.colOutSellQty,
            this.colOutSellValue,
            this.colMarginHeld,
            this.colHedgeMargin,
            this.colGrossExposure,
            this.colMiscMargin,
            this.colTotalMargin,
            this.colMargins});
            this.grdDerMarBandView.GridControl = this.grdDerMar;
            this.grdDerMarBandView.Name = "grdDerMarBandView";
            this.grdDerMarBandView.CellMerge += new DevExpress.XtraGrid.Views.Grid.CellMergeEventHandler(this.grdEquDerMarBandView_CellMerge);
            this.grdDerMarBandView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdEquDerMarBandView_CustomDrawGroupRow);
            this.grdDerMarBandView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grdEquDerMarBandView_RowCellStyle);
            this.grdDerMarBandView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdEquDerMarBandView_CellValueChanged);
            this.grdDerMarBandView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdEquDerMarBandView_CustomColumnDisplayText);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand1.Caption = "Contract";
            this.gridBand1.Columns.Add(this.colContract);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 62;
            // 
            // colContract
            // 
            this.colContract.AppearanceHeader.Options.UseTextOptions = true;
            this.colContract.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colContract.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colContract.Caption = "Contract";
            this.colContract.FieldName = "ContractID";
            this.colContract.Name = "colContract";
            this.colContract.Visible = true;
            this.colContract.Width = 62;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand2.Caption = "Segment";
            this.gridBand2.Columns.Add(this.colSegment);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 62;
            // 
            // colSegment
            // 
            this.colSegment.AppearanceHeader.Options.UseTextOptions = true;
            this.colSegment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSegment.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colSegment.Caption = "Segment";
            this.colSegment.FieldName = "SegmentType";
            this.colSegment.Name = "colSegment";
            this.colSegment.Visible = true;
            this.colSegment.Width = 62;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand3.Caption = "Open Position";
            this.gridBand3.Children.AddRange(new GridBand[] {
            this.gridBand4,
            this.gridBand5});
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 248;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand4.Caption = "Buy";
            this.gridBand4.Columns.Add(this.colOpenBuyQty);
            this.gridBand4.Columns.Add(this.colOpenBuyValue);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 124;
            // 
            // colOpenBuyQty
            // 
            this.colOpenBuyQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOpenBuyQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOpenBuyQty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOpenBuyQty.Caption = "Qty";
            this.colOpenBuyQty.DisplayFormat.FormatString = "#,#0";
            this.colOpenBuyQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOpenBuyQty.FieldName = "OpenPosBuyQty";
            this.colOpenBuyQty.Name = "colOpenBuyQty";
            this.colOpenBuyQty.Visible = true;
            this.colOpenBuyQty.Width = 62;
            // 
            // colOpenBuyValue
            // 
            this.colOpenBuyValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colOpenBuyValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOpenBuyValue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOpenBuyValue.Caption = "Value";
            this.colOpenBuyValue.DisplayFormat.FormatString = "#,#0.00";
            this.colOpenBuyValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOpenBuyValue.FieldName = "OpenPosBuyValue";
            this.colOpenBuyValue.Name = "colOpenBuyValue";
            this.colOpenBuyValue.Visible = true;
            this.colOpenBuyValue.Width = 62;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand5.Caption = "Sell";
            this.gridBand5.Columns.Add(this.colOpenSellQty);
            this.gridBand5.Columns.Add(this.colOpenSellValue);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 124;
            // 
            // colOpenSellQty
            // 
            this.colOpenSellQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOpenSellQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOpenSellQty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOpenSellQty.Caption = "Qty";
            this.colOpenSellQty.DisplayFormat.FormatString = "#,#0";
            this.colOpenSellQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOpenSellQty.FieldName = "OpenPosSellQty";
            this.colOpenSellQty.Name = "colOpenSellQty";
            this.colOpenSellQty.Visible = true;
            this.colOpenSellQty.Width = 62;
            // 
            // colOpenSellValue
            // 
            this.colOpenSellValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colOpenSellValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOpenSellValue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOpenSellValue.Caption = "Value";
            this.colOpenSellValue.DisplayFormat.FormatString = "#,#0.00";
            this.colOpenSellValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOpenSellValue.FieldName = "OpenPosSellValue";
            this.colOpenSellValue.Name = "colOpenSellValue";
            this.colOpenSellValue.Visible = true;
            this.colOpenSellValue.Width = 62;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand6.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand6.Caption = "Net Position";
            this.gridBand6.Columns.Add(this.colNettQty);
            this.gridBand6.Columns.Add(this.colNettValue);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Width = 124;
            // 
            // colNettQty
            // 
            this.colNettQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colNettQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNettQty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colNettQty.Caption = "Qty";
            this.colNettQty.DisplayFormat.FormatString = "#,#0";
            this.colNettQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colNettQty.FieldName = "NetPosQty";
            this.colNettQty.Name = "colNettQty";
            this.colNettQty.Visible = true;
            this.colNettQty.Width = 62;
            // 
            // colNettValue
            // 
            this.colNettValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colNettValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNettValue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colNettValue.Caption = "Value";
            this.colNettValue.DisplayFormat.FormatString = "#,#0.00";
            this.colNettValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colNettValue.FieldName = "NetPosValue";
            this.colNettValue.Name = "colNettValue";
            this.colNettValue.Visible = true;
            this.colNettValue.Width = 62;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand7.Caption = "Outstanding Orders";
            this.gridBand7.Children.AddRange(new GridBand[] {
            this.gridBand8,
            this.gridBand9});
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Width = 248;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand8.Caption = "Buy";
            this.gridBand8.Columns.Add(this.colOutBuyQty);
            this.gridBand8.Columns.Add(this.colOutBuyValue);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 124;
            // 
            // colOutBuyQty
            // 
            this.colOutBuyQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutBuyQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutBuyQty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOutBuyQty.Caption = "Qty";
            this.colOutBuyQty.DisplayFormat.FormatString = "#,#0";
            this.colOutBuyQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOutBuyQty.FieldName = "OutStandingBuyQty";
            this.colOutBuyQty.Name = "colOutBuyQty";
            this.colOutBuyQty.Visible = true;
            this.colOutBuyQty.Width = 62;
            // 
            // colOutBuyValue
            // 
            this.colOutBuyValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutBuyValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutBuyValue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOutBuyValue.Caption = "Value";
            this.colOutBuyValue.DisplayFormat.FormatString = "#,#0.00";
            this.colOutBuyValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOutBuyValue.FieldName = "OutStandingBuyValue";
            this.colOutBuyValue.Name = "colOutBuyValue";
            this.colOutBuyValue.Visible = true;
            this.colOutBuyValue.Width = 62;
            // 
            // gridBand9
            // 
            this.gridBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand9.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand9.Caption = "Sell";
            this.gridBand9.Columns.Add(this.colOutSellQty);
            this.gridBand9.Columns.Add(this.colOutSellValue);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Width = 124;
            // 
            // colOutSellQty
            // 
            this.colOutSellQty.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutSellQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutSellQty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOutSellQty.Caption = "Qty";
            this.colOutSellQty.DisplayFormat.FormatString = "#,#0";
            this.colOutSellQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOutSellQty.FieldName = "OutStandingSellQty";
            this.colOutSellQty.Name = "colOutSellQty";
            this.colOutSellQty.Visible = true;
            this.colOutSellQty.Width = 62;
            // 
            // colOutSellValue
            // 
            this.colOutSellValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colOutSellValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOutSellValue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOutSellValue.Caption = "Value";
            this.colOutSellValue.DisplayFormat.FormatString = "#,#0.00";
            this.colOutSellValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOutSellValue.FieldName = "OutStandingSellValue";
            this.colOutSellValue.Name = "colOutSellValue";
            this.colOutSellValue.Visible = true;
            this.colOutSellValue.Width = 62;
            // 
            // gridBand10
            // 
            this.gridBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand10.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand10.Caption = "Margin Held";
            this.gridBand10.Columns.Add(this.colMarginHeld);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Width = 62;
            // 
            // colMarginHeld
            // 
            this.colMarginHeld.AppearanceHeader.Options.UseTextOptions = true;
            this.colMarginHeld.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMarginHeld.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colMarginHeld.Caption = "Margin Held";
            this.colMarginHeld.DisplayFormat.FormatString = "#,#0.00";
            this.colMarginHeld.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colMarginHeld.FieldName = "MarginHeld";
            this.colMarginHeld.Name = "colMarginHeld";
            this.colMarginHeld.Visible = true;
            this.colMarginHeld.Width = 62;
            // 
            // gridBand11
            // 
            this.gridBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand11.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand11.Caption = "Underlying";
            this.gridBand11.Columns.Add(this.colUnderlying);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Width = 62;
            // 
            // colUnderlying
            // 
            this.colUnderlying.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnderlying.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnderlying.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colUnderlying.Caption = "Underlying";
            this.colUnderlying.FieldName = "GroupedUnderlying";
            this.colUnderlying.Name = "colUnderlying";
            this.colUnderlying.Visible = true;
            this.colUnderlying.Width = 62;
            // 
            // gridBand12
            // 
            this.gridBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand12.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand12.Caption = "Hedge Margin";
            this.gridBand12.Columns.Add(this.colHedgeMargin);
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.Width = 62;
            // 
            // colHedgeMargin
            // 
            this.colHedgeMargin.AppearanceHeader.Options.UseTextOptions = true;
            this.colHedgeMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHedgeMargin.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colHedgeMargin.Caption = "Hedge Margin";
            this.colHedgeMargin.DisplayFormat.FormatString = "#,#0.00";
            this.colHedgeMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colHedgeMargin.FieldName = "HedgeMargin";
            this.colHedgeMargin.Name = "colHedgeMargin";
            this.colHedgeMargin.Visible = true;
            this.colHedgeMargin.Width = 62;
            // 
            // gridBand13
            // 
            this.gridBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand13.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand13.Caption = "Gross Exposure";
            this.gridBand13.Columns.Add(this.colGrossExposure);
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.Width = 62;
            // 
            // colGrossExposure
            // 
            this.colGrossExposure.AppearanceHeader.Options.UseTextOptions = true;
            this.colGrossExposure.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGrossExposure.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colGrossExposure.Caption = "Gross Exposure";
            this.colGrossExposure.DisplayFormat.FormatString = "#,#0.00";
            this.colGrossExposure.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colGrossExposure.FieldName = "GrossExposureMarginHeld";
            this.colGrossExposure.Name = "colGrossExposure";
            this.colGrossExposure.Visible = true;
            this.colGrossExposure.Width = 62;
            // 
            // gridBand14
            // 
            this.gridBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand14.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand14.Caption = "Misc Margin";
            this.gridBand14.Columns.Add(this.colMiscMargin);
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.Width = 62;
            // 
            // colMiscMargin
            // 
            this.colMiscMargin.AppearanceHeader.Options.UseTextOptions = true;
            this.colMiscMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMiscMargin.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colMiscMargin.Caption = "Misc Margin";
            this.colMiscMargin.DisplayFormat.FormatString = "#,#0.00";
            this.colMiscMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colMiscMargin.FieldName = "SpecialMargin";
            this.colMiscMargin.Name = "colMiscMargin";
            this.colMiscMargin.Visible = true;
            this.colMiscMargin.Width = 62;
            // 
            // gridBand15
            // 
            this.gridBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand15.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand15.Caption = "Total Margin";
            this.gridBand15.Columns.Add(this.colTotalMargin);
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.Width = 62;
            // 
            // colTotalMargin
            // 
            this.colTotalMargin.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalMargin.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colTotalMargin.Caption = "Total Margin";
            this.colTotalMargin.DisplayFormat.FormatString = "#,#0.00";
            this.colTotalMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colTotalMargin.FieldName = "TotMargin";
            this.colTotalMargin.Name = "colTotalMargin";
            this.colTotalMargin.Visible = true;
            this.colTotalMargin.Width = 62;
            // 
            // gridBand16
            // 
            this.gridBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand16.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridBand16.Caption = "Margins";
            this.gridBand16.Columns.Add(this.colMargins);
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Width = 62;
            // 
            // colMargins
            // 
            this.colMargins.AppearanceHeader.Options.UseTextOptions = true;
            this.colMargins.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMargins.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colMargins.Caption = "Margins";
            this.colMargins.FieldName = "Margins";
            this.colMargins.Name = "colMargins";
            this.colMargins.Visible = true;
            this.colMargins.Width = 62;
            // 
            // Header
            // 
            this.Header.ClientID = "";
            this.Header.Location = new System.Drawing.Point(2, 2);
            this.Header.Name = "Header";
            this.Header.RequestObject = null;
            this.Header.RequestObjectType = default(BookType);
            this.Header.Size = new System.Drawing.Size(847, 60);
            this.Header.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(851, 400);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.Header;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 64);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 64);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(851, 64);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdDerMar;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(851, 336);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // btnExpand
            // 
            this.btnExpand.Location = new System.Drawing.Point(2, 66);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(20, 20);
            this.btnExpand.TabIndex = 1;
            this.btnExpand.Text = "+";
            // 
            // DerivativeMargins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExpand);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "DerivativeMargins";
            this.Size = new System.Drawing.Size(851, 400);
            this.Load += new System.EventHandler(this.DerivativeMargins_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDerMar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDerMarBandView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Every panel receives every server reply, so the UID is matched against the request ID
        /// issued by the last refresh. Replies to an earlier request are dropped once a new refresh
        /// has replaced _requestID. Each accepted reply appends one row. The grid is then rebound
        /// through SetDataObject.
        /// </summary>
        void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            // A reply needs both a payload and a UID. A null payload is dropped without being
            // logged.
            if (Data != null && UID != null && _requestID != null)
            {
                if (UID == _requestID)
                {
                    // The reply is handed to the grid's thread before the bound list is touched.
                    if (grdDerMar.InvokeRequired)
                    {
                        // Invoke re-enters this same method on the grid's thread, where
                        // InvokeRequired is false, and blocks the CacheManager thread until the
                        // row is added. The return keeps the row from being added a second time.
                        grdDerMar.Invoke((MethodInvoker)(() => CacheManager_ServerDataRecived(Data, Topic, UID)));
                        return;
                    }
                    m_DataBind.Add(Data as DerivativeMarginDetailInfo);
                    // The list passed is the one the grid already shows, except after ResetData
                    // has left the grid unbound. In that case this call binds it again so the new
                    // row appears.
                    SetDataObject(m_DataBind);
                }
            }
        }

        /// <summary>
        /// The type string chooses the Product code sent in the request, the layout of the group
        /// row text, and WidgetClassName. Comparisons against it ignore case.
        /// </summary>
        public DerivativeMargins(string DerivativeMarginsType) : this()
        {
            if (!DesignMode)
            {
                // A fresh list replaces the one from the field initializer. The grid is bound to
                // it directly, so later Add calls in the reply handler show up in the grid.
                m_DataBind = new BindingList<DerivativeMarginDetailInfo>();
                grdDerMar.DataSource = m_DataBind;
                // The refresh handler, the group-row painter and WidgetClassName read this only
                // when they run, so it takes effect even though the header was wired in the
                // chained constructor.
                strDerivativeMarginsType = DerivativeMarginsType;
                // The button starts as "+", so this click expands all groups and leaves the button
                // showing "-".
                btnExpand.PerformClick();
            }
        }

        public bool InvokeAutoRefresh()
        {
            // Returns whatever the header's AutoRefresh reports, with no logic of its own.
            return Header.AutoRefresh();
        }

        private void InitItems()
        {
            
            // Each handler is removed before it is added, so a second call to InitItems would not
            // make one click raise two requests.
            Header.OnRefreshClicked -= new ButtonClick(Header_OnRefreshClicked);
            Header.OnRefreshClicked += new ButtonClick(Header_OnRefreshClicked);
            Header.RefreshButtonClicked -= new ButtonClick(Header_RefreshButtonClicked);
            Header.RefreshButtonClicked += new ButtonClick(Header_RefreshButtonClicked);
            // The button belongs to this control, not to the layout control. Because the layout is
            // docked at (0,0), the grid's coordinates line up with this control's. With the grid
            // at (2,66) and a 20-pixel button, the button lands at (1,43), just above the grid's
            // top-left corner.
            btnExpand.Left = grdDerMar.Left - 1;
            btnExpand.Top = grdDerMar.Top - btnExpand.Height - 3;
            btnExpand.Click -= new EventHandler(btnExpand_Click);
            btnExpand.Click += new EventHandler(btnExpand_Click);
            btnExpand.ToolTip = "Expand / Collapse data-rows";
            
        }

        /// <summary>
        /// Subscribed alongside OnRefreshClicked, but unlike that handler it never builds a
        /// request.
        /// </summary>
        void Header_RefreshButtonClicked(object sender, EventArgs e)
        {
            // A refresh with no investor selected empties the grid instead of sending a request.
            if (Header.GetInvestorObject.EditValue == null)
            {
                ResetData();
            }           
        }

        public void SetClientID(String _ClientID)
        {
            // The ID stored in the header is read back as req.ClientID on the next refresh.
            // Setting it does not by itself request data.
            Header.ClientID = _ClientID;
        }

        public void PerformRefreshClick()
        {
            // Forwards to the header. Requests are built only in Header_OnRefreshClicked.
            Header.PerformRefreshClick();
        }
        /// <summary>
        /// The same combo that Header_RefreshButtonClicked checks and InitializeControl passes to
        /// CacheManager.
        /// </summary>
        public InvestorCombo GetInvestorObject
        {
            get { return Header.GetInvestorObject; }
        }
        /// <summary>
        /// The subscriber receives the UIManagerTransactions object as the first argument and a
        /// fixed status text as the second.
        /// </summary>
        public event OperationCompeled OperationCompleted;
        /// <summary>
        /// Copied as-is into each request's RequestType with no check, so a null passes straight
        /// through.
        /// </summary>
        public string RequestType
        {
            get
            {
                return m_sRequestType;
            }
            set
            {
                m_sRequestType = value;
            }
        }

        /// <summary>
        /// A request is only built and sent when someone listens to OperationCompleted. Otherwise
        /// the click does nothing and the old rows stay.
        /// </summary>
        void Header_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                if (OperationCompleted != null)
                {
                    TranscationsQueryRequest req = new TranscationsQueryRequest();
                    req.ClientID = Header.ClientID;
                    // These fixed values go into every request whatever the type. Only ClientID,
                    // Product and the request ID vary between clicks.
                    req.MarginType = "9";
                    req.MKINumber = 0;
                    req.LastSecRecv = "9";
                    req.CashMargin = " ";
                    // A type other than the three listed leaves req.Product unset.
                    if (strDerivativeMarginsType.ToLower() == "EQUITY".ToLower())
                    {
                        // Both sides are lowercased, so "Equity", "EQUITY" and "equity" all match
                        // this branch and send Product "13". Likewise "Currency" sends "4" and
                        // "Commodity" sends "2".
                        req.Product = 13.ToString();
                    }
                    else if (strDerivativeMarginsType.ToLower() == "CURRENCY".ToLower())
                    {
                        req.Product = 4.ToString();
                    }
                    else if (strDerivativeMarginsType.ToLower() == "COMMODITY".ToLower())
                    {
                        req.Product = 2.ToString(); 
                    }
                    req.BoardID = "";
                    req.APITopic = "MRGNDQ";
                    
                    // The old rows are cleared before the new request is raised, so rows from two
                    // requests are never mixed.
                    m_DataBind.Clear();
                    UIManagerTransactions obj = new UIManagerTransactions();
                    obj.RequestObject = req;
                    // DataBinding stays null. Rows reach the grid through
                    // CacheManager_ServerDataRecived once a reply's UID matches.
                    obj.DataBinding = null;
                    obj.RequestType = m_sRequestType;
                    // Each click draws a new ID from GetUniqueNumber. The same value travels in
                    // obj and is kept in _requestID.
                    obj.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                    // _requestID is stored before OperationCompleted is raised. That way a reply
                    // arriving during the call is already matched to this request.
                    _requestID = obj.UniqueRequestID;
                    // The status text is the same literal for all three types, currency and
                    // commodity included.
                    OperationCompleted(obj, "Equity Derivative Margin Requested");
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, so a failed refresh leaves the grid as it was
                // after the Clear.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }
       
        /// <summary>
        /// The DataSource must be set on the grid's own thread, so the call is marshalled when
        /// needed. Passing null unbinds the grid. Exceptions, including those from Invoke, are only
        /// logged.
        /// </summary>
        private void SetDataObject(object Data)
        {
            try
            {
                if (grdDerMar.InvokeRequired)
                {
                    // Invoke waits for the UI thread, so the caller returns only after the grid
                    // holds the new source.
                    grdDerMar.Invoke((MethodInvoker)(()
                    =>
                    {
                        grdDerMar.DataSource = Data;
                    }));
                }
                else
                {
                    grdDerMar.DataSource = Data;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Columns are looked up by FieldName and bands by Name. Renaming either in the designer
        /// breaks these lookups. The empty catch means a failing step silently skips every step
        /// after it.
        /// </summary>
        private void InitAdvBandGrid()
        {
            try
            {
                // The view is made read-only, and the group panel, indicator, band and column
                // moving and the column, footer and group-panel menus are switched off. The layout
                // set here and in the designer therefore stays fixed.
                grdDerMarBandView.OptionsView.ShowGroupPanel = false;
                grdDerMarBandView.OptionsView.ShowIndicator = false;
                grdDerMarBandView.OptionsBehavior.Editable = false;
                grdDerMarBandView.OptionsCustomization.AllowBandMoving = false;
                grdDerMarBandView.OptionsCustomization.AllowColumnMoving = false;
                grdDerMarBandView.OptionsMenu.EnableColumnMenu = false;
                grdDerMarBandView.OptionsMenu.EnableFooterMenu = false;
                grdDerMarBandView.OptionsMenu.EnableGroupPanelMenu = false;
                // ColumnAutoWidth stretches the visible columns to fill the grid, so the designer
                // widths act as proportions.
                grdDerMarBandView.OptionsView.ColumnAutoWidth = true;
                grdDerMarBandView.BestFitColumns();

                grdDerMarBandView.Appearance.GroupRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                // Subscribed here rather than in InitializeComponent. The handler adds the wrapped
                // group-text height to each group row.
                grdDerMarBandView.CalcRowHeight += new RowHeightEventHandler(grdDerMarBandView_CalcRowHeight);

                // Grouping
                grdDerMarBandView.ClearGrouping();
                // Rows are grouped by underlying. The Underlying band is hidden because its value
                // is already shown in the group row.
                grdDerMarBandView.Columns["GroupedUnderlying"].Group();
                grdDerMarBandView.Bands["gridBand11"].Visible = false;
                // Footers stay shown even for collapsed groups, so the Margin Held sum remains
                // visible.
                grdDerMarBandView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
                // The group summaries hold a row count per underlying and the MarginHeld sum. The
                // sum is shown under the Margin Held column in the always-visible group footer.
                GridGroupSummaryItem gSummaryOne = new GridGroupSummaryItem();
                // Counting on the grouping field gives the number of rows per underlying. An
                // underlying with three contract rows shows 3.
                gSummaryOne.FieldName = "GroupedUnderlying";
                gSummaryOne.SummaryType = DevExpress.Data.SummaryItemType.Count;
                grdDerMarBandView.GroupSummary.Add(gSummaryOne);

                GridGroupSummaryItem gSummaryTwo = new GridGroupSummaryItem();
                gSummaryTwo.FieldName = "MarginHeld";
                gSummaryTwo.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                // For example, rows holding 625 and 0 give 625.00, and a total of 1500 shows as
                // 1,500.00.
                gSummaryTwo.DisplayFormat = "{0:#,#0.00}";
                gSummaryTwo.ShowInGroupColumnFooter = grdDerMarBandView.Columns["MarginHeld"];
                grdDerMarBandView.GroupSummary.Add(gSummaryTwo);
                 // End -- Grouping

                // SPAN
                grdDerMarBandView.Bands["gridBand12"].Visible = false;
                grdDerMarBandView.Bands["gridBand13"].Visible = false;
                grdDerMarBandView.Bands["gridBand14"].Visible = false;
                grdDerMarBandView.Bands["gridBand15"].Visible = false;
                grdDerMarBandView.Bands["gridBand16"].Visible = false;                
                if (grdDerMarBandView.Bands["gridBand16"].Visible == true)
                {
                    grdDerMarBandView.OptionsView.AllowCellMerge = true;
                    RepositoryItemMemoEdit mm = new RepositoryItemMemoEdit();
                    grdDerMarBandView.Columns["Margins"].ColumnEdit = mm;
                    grdDerMarBandView.Columns["Margins"].AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                    grdDerMarBandView.OptionsView.RowAutoHeight = true;
                }
                // End -- SPAN
                grdDerMarBandView.ExpandAllGroups();
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// Group rows grow by the height of their wrapped text, added on top of the height the grid
        /// already computed. The text width is the rows area less one PreviewIndent per nesting
        /// level plus two. For example, 800 pixels with an indent of 10 at level 0 gives 780.
        /// </summary>
        void grdDerMarBandView_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            // Helps to Arrange Columns Text of Rows
            try
            {
                // Only group rows are resized, and data rows keep the height the grid computed.
                // BandedGridView passes the cast because it derives from GridView.
                if ((sender as GridView).IsGroupRow(e.RowHandle))
                {
                    GridViewInfo viewInfo = (sender as GridView).GetViewInfo() as GridViewInfo;
                    int minHeight = viewInfo.PaintAppearance.GroupRow.CalcTextSizeInt(viewInfo.GInfo.Graphics, "Wg", 100).Height; // Min height = single text row
                    int rowHeight = e.RowHeight;
                    //Calc the height depending on the row text
                    string rowText = viewInfo.View.GetGroupRowDisplayText(e.RowHandle);
                    int width = viewInfo.ViewRects.Rows.Width - (viewInfo.PreviewIndent * (viewInfo.View.GetRowLevel(e.RowHandle) + 2));
                    // This is the text height at that width, so text needing two lines adds two
                    // line heights to the row.
                    int height = viewInfo.PaintAppearance.GroupRow.CalcTextSizeInt(viewInfo.GInfo.Graphics, rowText, width).Height;
                    e.RowHeight = e.RowHeight + height;
                }
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// The edited row is committed first, and summaries are recomputed only when that commit
        /// succeeds.
        /// </summary>
        private void grdEquDerMarBandView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView advBandView = (sender as GridView);
            if (advBandView.UpdateCurrentRow())
            {
                advBandView.UpdateSummary();
            }
        }

        /// <summary>
        /// The group row reads "Underlying: value [margins]". The margin figures come from the row
        /// object that GetRow returns for the group's first child row. When that is not a
        /// DerivativeMarginDetailInfo, only the caption and value are shown. The commodity type
        /// adds special, additional and other margins to the four common figures.
        /// </summary>
        private void grdEquDerMarBandView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // Format Group-Summary Text of GroupedUnderlying
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null) return;
            // Only groups by GroupedUnderlying are rewritten. Any other grouping keeps its default
            // text.
            if (info.Column.FieldName == "GroupedUnderlying")
            {
                string _caption = "Underlying";
                // A null group value is shown as an empty string rather than throwing.
                string _groupUnderlying = grdDerMarBandView.GetGroupRowValue(info.RowHandle) != null ? grdDerMarBandView.GetGroupRowValue(info.RowHandle).ToString() : String.Empty;
                string _groupSummaryText = grdDerMarBandView.GetGroupSummaryText(info.RowHandle);
                string _additionalText = String.Empty;
                // Index 0 picks the group's first child, so the bracketed figures are that row's
                // values, not a sum over the group.
                DerivativeMarginDetailInfo mInfo = grdDerMarBandView.GetRow(grdDerMarBandView.GetChildRowHandle(info.RowHandle, 0)) as DerivativeMarginDetailInfo;
                if (mInfo != null)
                {
                    if (strDerivativeMarginsType.ToLower() == "COMMODITY".ToLower())
                    {
                        // The Misc. figure in both branches is MarginSubTot. The hidden Misc
                        // Margin column is bound to SpecialMargin, which this branch prints as
                        // Special.
                        _additionalText = String.Format("[Hedge {0:#,#0.00}, Gross Exp. {1:#,#0.00}, Misc. {2:#,#0.00}, Total {3:#,#0.00}, Special {4:#,#0.00}, Additional {5:#,#0.00}, Other {6:#,#0.00}]",
                                mInfo.HedgeMargin, mInfo.GrossExposureMarginHeld, mInfo.MarginSubTot, mInfo.TotMargin, mInfo.SpecialMargin, mInfo.AdditionalMargin, mInfo.AdhocMargin);
                    }
                    else
                    {
                        // For example, HedgeMargin 18180, GrossExposureMarginHeld 20.1,
                        // MarginSubTot 0 and TotMargin 38.28 print as "[Hedge 18,180.00, Gross
                        // Exp. 20.10, Misc. 0.00, Total 38.28]".
                        _additionalText = String.Format("[Hedge {0:#,#0.00}, Gross Exp. {1:#,#0.00}, Misc. {2:#,#0.00}, Total {3:#,#0.00}]",
                                mInfo.HedgeMargin, mInfo.GrossExposureMarginHeld, mInfo.MarginSubTot, mInfo.TotMargin);
                    }

                }
                // With no row object the bracket part is empty, giving "Underlying: ABC " with a
                // trailing space.
                info.GroupText = String.Format("{0}: {1} {2}", _caption, _groupUnderlying, _additionalText);
            }
        }

        /// <summary>
        /// IntervalByValue - Construct intervals according to a value
        /// </summary>
        /// <param name="val"></param>
        private String IntervalByValue(Object val)
        {
            double IntervalVector = Math.Floor(Convert.ToDouble(val) / 100);
            String _IntervalsRank = String.Format("{0:c} - {1:c} ", IntervalVector * 100, (IntervalVector + 1) * 100);
            // Buckets above 14, meaning values of 1500 and up, collapse into one open-ended range,
            // so 1550 gives ">= " followed by 1500 as currency. A negative value such as -50
            // floors to -1 and spans -100 to 0.
            if (IntervalVector > 14)
            {
                _IntervalsRank = String.Format(">= {0:c} ", IntervalVector * 100);
            }
            return _IntervalsRank;
        }

        /// <summary>
        /// Subscribed in InitializeComponent. The empty body leaves each cell's text as its
        /// DisplayFormat produces it.
        /// </summary>
        private void grdEquDerMarBandView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            
        }

        /// <summary>
        /// Subscribed in InitializeComponent. The empty body leaves merging and cell styles to the
        /// grid's defaults.
        /// </summary>
        private void grdEquDerMarBandView_CellMerge(object sender, CellMergeEventArgs e)
        {  
        }
        
        private void grdEquDerMarBandView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            
        }

        /// <summary>
        /// Builds a DataTable named GroupSummary with 19 typed columns, the numeric ones as double,
        /// and eight fixed rows.
        /// </summary>
        private DataTable LoadTable()
        {
            // Add the columns.
            DataTable dtMember = new DataTable("GroupSummary");
            dtMember.Columns.Add("Contract", typeof(string));
            dtMember.Columns.Add("Segment", typeof(string));
            dtMember.Columns.Add("OpenBuyQty", typeof(double));
            dtMember.Columns.Add("OpenBuyValue", typeof(double));
            dtMember.Columns.Add("OpenSellQty", typeof(double));
            dtMember.Columns.Add("OpenSellValue", typeof(double));
            dtMember.Columns.Add("NettQty", typeof(double));
            dtMember.Columns.Add("NettValue", typeof(double));
            dtMember.Columns.Add("OutBuyQty", typeof(double));
            dtMember.Columns.Add("OutBuyValue", typeof(double));
            dtMember.Columns.Add("OutSellQty", typeof(double));
            dtMember.Columns.Add("OutSellValue", typeof(double));
            dtMember.Columns.Add("MarginHeld", typeof(double));
            dtMember.Columns.Add("Underlying", typeof(string));
            dtMember.Columns.Add("HedgeMargin", typeof(double));
            dtMember.Columns.Add("GrossExposure", typeof(double));
            dtMember.Columns.Add("MiscMargin", typeof(double));
            dtMember.Columns.Add("TotalMargin", typeof(double));
            dtMember.Columns.Add("Margins", typeof(string));
            // Add the rows.
            dtMember.Rows.Add(new object[] { "FUTSTK-IDFC-29Nov2012-XX", "Carry Forward", 0, 0, 0, 0, 0, 0, 2000, 2000, 0, 0, 0, "IDFC, NSE (150.00 LTP @ 01/10/2012)", 18180, 20.1, 0, 38.28, "Hedge_Margin,18180,Gross_Exposure,20.1,Margin_Misc,0,Total_Margin,38.28" });
            dtMember.Rows.Add(new object[] { "FUTSTK-IDFC-29Nov2012-XX", "Carry Forward", 0, 0, 0, 0, 0, 0, 0, 0, -2000, 20000, 0, "IDFC, NSE (150.00 LTP @ 01/10/2012)", 18180, 20.1, 0, 38.28, "Hedge_Margin,18180,Gross_Exposure,20.1,Margin_Misc,0,Total_Margin,38.28" });
            dtMember.Rows.Add(new object[] { "FUTIDX-MINIFTY-29Nov2012-XX", "Carry Forward", 0, 0, 0, 0, 0, 0, 40, 4086, 0, 0, 0, "NIFTY, NSE (150.00 LTP @ 01/10/2012)", 12092.9400000000, 6545.9200000000, 0, 39706.3600000000, "Hedge_Margin,12092.94,Gross_Exposure,6545.92,Margin_Misc,0,Total_Margin,39706.36" });
            dtMember.Rows.Add(new object[] { "FUTIDX-NIFTY-29Nov2012-XX", "Carry Forward", 0, 0, 0, 0, 0, 0, 800, 9650, -50, 7500, 0, "NIFTY, NSE (150.00 LTP @ 01/10/2012)", 12092.9400000000, 6545.9200000000, 0, 39706.3600000000, "Hedge_Margin,12092.94,Gross_Exposure,6545.92,Margin_Misc,0,Total_Margin,39706.36" });
            dtMember.Rows.Add(new object[] { "FUTIDX-MINIFTY-29Oct2012-XX", "Carry Forward", 0, 0, -40, 84, -40, 84, 0, 0, 0, 0, 0, "NIFTY, NSE (150.00 LTP @ 01/10/2012)", 12092.9400000000, 6545.9200000000, 0, 39706.3600000000, "Hedge_Margin,12092.94,Gross_Exposure,6545.92,Margin_Misc,0,Total_Margin,39706.36" });
            dtMember.Rows.Add(new object[] { "FUTIDX-NIFTY-29Oct2012-XX", "Carry Forward", 0, 0, 500, 3422.5, -500, 3422.5, 50, 5000, 0, 0, 0, "NIFTY, NSE (150.00 LTP @ 01/10/2012)", 12092.9400000000, 6545.9200000000, 0, 39706.3600000000, "Hedge_Margin,12092.94,Gross_Exposure,6545.92,Margin_Misc,0,Total_Margin,39706.36" });
            dtMember.Rows.Add(new object[] { "OPTIDX-BANKNIFTY-25Oct2012-XX", "Carry Forward", 250, 25000, 0, 0, 250, 25000, 25, 25000, 0, 0, 625, "BANKNIFTY, NSE (150.00 LTP @ 01/10/2012)", 2872.4200000000, 2643.0800000000, 0, 6140.5000000000, "Hedge_Margin,2872.42,Gross_Exposure,2643.08,Margin_Misc,0,Total_Margin,6140.5" });
            dtMember.Rows.Add(new object[] { "FUTIDX-BANKNIFTY-29Nov2012-XX", "Carry Forward", 0, 0, 0, 0, 0, 0, 400, 9690, -25, 625, 0, "BANKNIFTY, NSE (150.00 LTP @ 01/10/2012)", 2872.4200000000, 2643.0800000000, 0, 6140.5000000000, "Hedge_Margin,2872.42,Gross_Exposure,2643.08,Margin_Misc,0,Total_Margin,6140.5" });
            return dtMember;
        }

        /// <summary>
        /// The paint helper is given the Contract, Segment and Margin Held bands. No reference to
        /// it is kept here.
        /// </summary>
        private void DerivativeMargins_Load(object sender, EventArgs e)
        {
            // Load fires once, when the control is first displayed, so the helper is attached
            // after the designer layout and InitAdvBandGrid have run.
            var txGridView = new TxXtraGridPaintHelper(grdDerMarBandView,  new[] { gridBand1, gridBand2, gridBand10 });
        }

        /// <summary>
        /// The button text doubles as the toggle state. Any text other than "+" or "-" makes the
        /// click do nothing.
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            if (btnExpand.Text.Equals("+"))
            {
                grdDerMarBandView.ExpandAllGroups();
                btnExpand.Text = "-";
            }
            else if (btnExpand.Text.Equals("-"))
            {
                grdDerMarBandView.CollapseAllGroups();
                btnExpand.Text = "+";
            }
        }

        #region IPersistentWidget Members

        /// <summary>
        /// The persistence key is built from the constructor's type string, so "Equity" gives
        /// "Equity_MARGINS". The parameterless constructor leaves the type empty and gives
        /// "_MARGINS".
        /// </summary>
        public string WidgetClassName
        {
            get
            {
                return strDerivativeMarginsType + "_MARGINS";
            }
        }

        public string WidgetClassUSymbol
        {
            // Always empty for this widget.
            get { return String.Empty; }
        }

        /// <summary>
        /// Both grid-layout calls are no-ops, so column changes are not persisted through them.
        /// </summary>
        public void RestoreIDefaultGridLayout() { }

        public void SaveIGridLayout() { }

        /// <summary>
        /// Always true, whatever the state of the grid.
        /// </summary>
        public bool ShowGridLayoutContextMenu { get { return true; } }
        #endregion

        #region IWidget Members

        /// <summary>
        /// The shared list is emptied and rebound, then SetDataObject(null) unbinds the grid. The
        /// grid ends with no data source, while m_DataBind stays in place for the next reply.
        /// </summary>
        public void ResetData()
        {
            m_DataBind.Clear();
            grdDerMar.DataSource = m_DataBind;
            SetDataObject(null);
        }

        #endregion

        #region IWidgetUI Members

        /// <summary>
        /// Uses the same combo exposed by GetInvestorObject.
        /// </summary>
        public void InitializeControl()
        {
            // This hands the header's investor combo to CacheManager.ProcessRetainInvesterCode.
            CacheManager.CacheManager.ProcessRetainInvesterCode(Header.GetInvestorObject);
        }

        #endregion

        #region IPersistentWidget Members

        /// <summary>
        /// Both save overloads return an empty string, and both load overloads ignore their
        /// arguments.
        /// </summary>
        public string SaveInternalLayout()
        {
            return String.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
            
        }

        #endregion

        #region IPersistentWidget Members


        public void LoadInternalLayout(string FileName, params object[] Values)
        {
            
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return String.Empty;
        }

        #endregion

        #region IPersistentWidget Members

        /// <summary>
        /// UIMode and SyncLink are stored and returned unchanged. Nothing else in this class reads
        /// them.
        /// </summary>
        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }

        #endregion
    }
}
