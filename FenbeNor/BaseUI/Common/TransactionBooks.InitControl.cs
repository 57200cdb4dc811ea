/*
 * Sets up the TransactionBooks control at run time, covering its look, its event wiring and its
 * optional context menu. InitializeComponent builds the controls, and then layout items are
 * hidden, the number format is read from the cache, and the three Dapfor grids are re-themed
 * whenever the DevExpress look-and-feel style changes. Named handlers are removed and then added
 * again, so calling InitControl more than once does not stack duplicate subscriptions. The
 * anonymous row and mouse handlers are added with a plain +=. Row events on the buy and sell grids
 * repaint the quantity and value columns and refresh the trade summary. For order-book request
 * types, a popup menu is built from the cached menu configuration and shown on a right-click over
 * the grid body.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Linq;

using Dapfor.Net.Ui;
using Dapfor.Net.Theming;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.BandedGrid;

using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class TransactionBooks : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Entry point for all run-time setup of the control. Every member used below is one of the
        /// controls created by InitializeComponent, so this method must run before any of them are
        /// read.
        /// </summary>
        private void InitControl()
        {
            // Must stay first, because each line below dereferences controls that this call
            // creates.
            InitializeComponent();

            // DesignMode is false only at run time, so the designer never touches the cache, the
            // file system or the event wiring below.
            if (!DesignMode)
            {
                if (!DesignMode)
                {
                    // If no language is active, _sumFormat is left unchanged and keeps whatever
                    // value it already had.
                    if (CacheManager.ActiveLanguage != null)
                    {
                        // The number format of the active language is stored in _sumFormat for
                        // other members of the class to read.
                        _sumFormat = CacheManager.ActiveLanguage.NumberFormat;
                    }
                }

                // The filter button's image is set even when the language file check further down
                // fails, but its Click handler is only attached inside that check.
                cmdFilter.Image = Properties.Resources.Filter;

                // The filter button and the filter info label start hidden, so the layout opens
                // without a filter row.
                layFilterButton.Visibility = LayoutVisibility.Never;
                layFilterInfo.Visibility = LayoutVisibility.Never;
                // A new Font is built from the label's own family and point size, so only the
                // style changes to bold and the size stays the same.
                lblFilterInfo.Font = new Font(lblFilterInfo.Font.FontFamily, lblFilterInfo.Font.SizeInPoints, FontStyle.Bold);

                // Both splitters start hidden, together with the collapsed order entry group set
                // further down.
                splitOrderEntry.Visibility = LayoutVisibility.Never;
                splitTradeSummary.Visibility = LayoutVisibility.Never;

                // Runs on every look-and-feel style change and applies one theme to the sell, buy
                // and print grids. The print grid therefore always matches the grids on screen.
                LookAndFeel.StyleChanged += (s, e) =>
                {
                    if (CacheManager.CurrentTheme != null)
                    {
                        // GridThemeName is matched to a KnownTheme member by name, ignoring case.
                        // The result is then turned into a Dapfor Theme for each of the three
                        // grids.
                        KnownTheme col = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CurrentTheme.GridThemeName, true);
                        QueryOB_Sell.Theme = Theme.FromKnownTheme(col);
                        QueryOB_Buy.Theme = Theme.FromKnownTheme(col);
                        QueryOB_Print.Theme = Theme.FromKnownTheme(col);
                    }
                    else
                    {
                        // When no current theme is cached, all three grids fall back to
                        // Theme.YellowNight.
                        QueryOB_Sell.Theme = Theme.YellowNight;
                        QueryOB_Buy.Theme = Theme.YellowNight;
                        QueryOB_Print.Theme = Theme.YellowNight;
                    }
                };

                // All nine flags passed to EnableDisableControls are false at start. The MouseUp
                // handlers below later read the Enabled state of the Modify, Cancel and Copy
                // buttons on headerBookDetails1 to set the menu items.
                headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, false);

                // m_DataBind may not exist yet when this runs; in that case the ListChanged wiring
                // is skipped.
                if (m_DataBind != null)
                {
                    // BindingList-style sources raise ListChanged only while
                    // RaiseListChangedEvents is true, so this must be set before the handler below
                    // can receive anything.
                    m_DataBind.RaiseListChangedEvents = true;

                    // Removing a handler that is not attached does nothing in C#. Removing before
                    // adding therefore leaves a single subscription from this code, however many
                    // times InitControl runs. The same pairing is used for every named handler in
                    // this method.
                    m_DataBind.ListChanged -= new ListChangedEventHandler(m_DataBind_ListChanged);
                    m_DataBind.ListChanged += new ListChangedEventHandler(m_DataBind_ListChanged);
                }

                // Only the first panel of the split container is shown, so the area on the other
                // side takes no space until something changes PanelVisibility again.
                splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
                OrderEntry.ExpandButtonVisible = false;
                // The order entry group is collapsed, and its expand button and caption are
                // hidden, so the user cannot open it from the group itself.
                OrderEntry.Expanded = false;
                // Clears any modify state, so the control starts in the normal entry mode.
                IsOrderModifyMode = false;
                OrderEntry.TextVisible = false;

                // Grid Click handlers are wired outside the file check below, so they work even
                // when the language file is missing.
                QueryOB_Sell.Click -= new EventHandler(QueryOB_Sell_Click);
                QueryOB_Buy.Click -= new EventHandler(QueryOB_Buy_Click);
                QueryOB_Sell.Click += new EventHandler(QueryOB_Sell_Click);
                QueryOB_Buy.Click += new EventHandler(QueryOB_Buy_Click);

                // The layout restore, the header, selection, paint, print and link-colour
                // handlers, and InitMakeSelect all run only if CFG\Language\English.Resources
                // exists under the application's startup folder. The path is built by appending a
                // backslash-separated relative path to Application.StartupPath.
                if (File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
                {
                    // Runs before any handler in this block is attached, and before the column
                    // handlers further down. On the first call, events raised while the layout is
                    // restored reach none of those handlers.
                    RestoreLayouts(true);

                    // The refresh button on the order book header is routed to this control.
                    orderBookHeader1.OnRefreshClicked -= new ButtonClick(orderBookHeader1_OnRefreshClicked);
                    orderBookHeader1.OnRefreshClicked += new ButtonClick(orderBookHeader1_OnRefreshClicked);

                    // The settings header's check-status change and its all-trades button are each
                    // wired to a handler of this control.
                    headerOrderBookSettings1.OnCheckStatusChanged -= new CheckStatChanged(headerOrderBookSettings1_OnCheckStatusChanged);
                    headerOrderBookSettings1.OnCheckStatusChanged += new CheckStatChanged(headerOrderBookSettings1_OnCheckStatusChanged);

                    headerOrderBookSettings1.OnAllTradesClicked -= new ButtonClick(headerOrderBookSettings1_OnAllTradesClicked);
                    headerOrderBookSettings1.OnAllTradesClicked += new ButtonClick(headerOrderBookSettings1_OnAllTradesClicked);

                    // These are the nine button events of headerBookDetails1, one handler each:
                    // history, modify, cancel, cancel all, copy, accept, reject, assign and
                    // return.
                    headerBookDetails1.OnHistoryClicked -= new ButtonClick(headerBookDetails1_OnHistoryClicked);
                    headerBookDetails1.OnHistoryClicked += new ButtonClick(headerBookDetails1_OnHistoryClicked);
                    headerBookDetails1.OnModifyClicked -= new ButtonClick(headerBookDetails1_OnModifyClicked);
                    headerBookDetails1.OnModifyClicked += new ButtonClick(headerBookDetails1_OnModifyClicked);
                    headerBookDetails1.OnCancelClicked -= new ButtonClick(headerBookDetails1_OnCancelClicked);
                    headerBookDetails1.OnCancelClicked += new ButtonClick(headerBookDetails1_OnCancelClicked);
                    headerBookDetails1.OnCancelAllClicked -= new ButtonClick(headerBookDetails1_OnCancelAllClicked);
                    headerBookDetails1.OnCancelAllClicked += new ButtonClick(headerBookDetails1_OnCancelAllClicked);
                    headerBookDetails1.OnCopyClicked -= new ButtonClick(headerBookDetails1_OnCopyClicked);
                    headerBookDetails1.OnCopyClicked += new ButtonClick(headerBookDetails1_OnCopyClicked);
                    headerBookDetails1.OnAcceptClicked -= new ButtonClick(headerBookDetails1_OnAcceptClicked);
                    headerBookDetails1.OnAcceptClicked += new ButtonClick(headerBookDetails1_OnAcceptClicked);
                    headerBookDetails1.OnRejectClicked -= new ButtonClick(headerBookDetails1_OnRejectClicked);
                    headerBookDetails1.OnRejectClicked += new ButtonClick(headerBookDetails1_OnRejectClicked);
                    headerBookDetails1.OnAssignClicked -= new ButtonClick(headerBookDetails1_OnAssignClicked);
                    headerBookDetails1.OnAssignClicked += new ButtonClick(headerBookDetails1_OnAssignClicked);
                    headerBookDetails1.OnReturnClicked -= new ButtonClick(headerBookDetails1_OnReturnClicked);
                    headerBookDetails1.OnReturnClicked += new ButtonClick(headerBookDetails1_OnReturnClicked);

                    // The export and print buttons on the settings header are wired here. The
                    // print path continues through the PrintPage handler attached to QueryOB_Print
                    // below.
                    headerOrderBookSettings1.OnExportButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);
                    headerOrderBookSettings1.OnExportButtonClicked += new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);

                    headerOrderBookSettings1.OnPrintButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);
                    headerOrderBookSettings1.OnPrintButtonClicked += new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);

                    // Selection changes on each grid go to that grid's own handler; the buy and
                    // sell grids do not share one.
                    QueryOB_Buy.SelectionChanged -= new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(QueryOB_Buy_SelectionChanged);
                    QueryOB_Buy.SelectionChanged += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(QueryOB_Buy_SelectionChanged);

                    // Caption painting is handled per grid, for the buy grid here and for the sell
                    // grid just below.
                    QueryOB_Buy.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(QueryOB_Buy_PaintColumnCaption);
                    QueryOB_Buy.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(QueryOB_Buy_PaintColumnCaption);

                    QueryOB_Sell.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(QueryOB_Sell_PaintColumnCaption);
                    QueryOB_Sell.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(QueryOB_Sell_PaintColumnCaption);

                    QueryOB_Sell.SelectionChanged -= new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(QueryOB_Sell_SelectionChanged);
                    QueryOB_Sell.SelectionChanged += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(QueryOB_Sell_SelectionChanged);

                    // The order entry's modify event and the layout control's group expand or
                    // collapse are wired here. OrderEntry was collapsed earlier, so the expand
                    // handler first runs when a group is toggled later.
                    orderEntry1.ModifyBuyOrderClicked -= new ModifyBuyOrderClick(orderEntry1_ModifyBuyOrderClicked);
                    orderEntry1.ModifyBuyOrderClicked += new ModifyBuyOrderClick(orderEntry1_ModifyBuyOrderClicked);
                    txLayoutControl1.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
                    txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);

                    // Custom cell painting is wired per grid. It sits alongside the column
                    // invalidation in the row handlers below, which makes the affected columns
                    // repaint.
                    QueryOB_Buy.PaintCell -= new EventHandler<PaintCellEventArgs>(QueryOB_Buy_PaintCell);
                    QueryOB_Buy.PaintCell += new EventHandler<PaintCellEventArgs>(QueryOB_Buy_PaintCell);

                    QueryOB_Sell.PaintCell -= new EventHandler<PaintCellEventArgs>(QueryOB_Sell_PaintCell);
                    QueryOB_Sell.PaintCell += new EventHandler<PaintCellEventArgs>(QueryOB_Sell_PaintCell);

                    cmdFilter.Click -= new EventHandler(cmdFilter_Click);
                    cmdFilter.Click += new EventHandler(cmdFilter_Click);

                    // Double-click on the buy grid is wired only when RequestType is none of the
                    // five trade book codes listed. Any other request type, including the
                    // order-book codes tested further down, gets it.
                    if (RequestType != "MNU_LOCALTRADEBOOK" && RequestType != "MNU_QUERYTRADEBOOK" && RequestType != "MNU_LOCALTRADEBOOK_EQUITY" && RequestType != "MNU_LOCALTRADEBOOK_DEBT" && RequestType != "MNU_QUERYTRADEBOOK_MM")
                    {
                        QueryOB_Buy.MouseDoubleClick -= new MouseEventHandler(QueryOB_Buy_MouseDoubleClick);
                        QueryOB_Buy.MouseDoubleClick += new MouseEventHandler(QueryOB_Buy_MouseDoubleClick);
                    }

                    // The sell grid uses the same five-code test as the buy grid above, so both
                    // grids either respond to double-click or neither does.
                    if (RequestType != "MNU_LOCALTRADEBOOK" && RequestType != "MNU_QUERYTRADEBOOK" && RequestType != "MNU_LOCALTRADEBOOK_EQUITY" && RequestType != "MNU_LOCALTRADEBOOK_DEBT" && RequestType != "MNU_QUERYTRADEBOOK_MM")
                    {
                        QueryOB_Sell.MouseDoubleClick -= new MouseEventHandler(QueryOB_Sell_MouseDoubleClick);
                        QueryOB_Sell.MouseDoubleClick += new MouseEventHandler(QueryOB_Sell_MouseDoubleClick);
                    }

                    // Focus and selection go to the buy grid only while it is visible. If the grid
                    // has no rows, it gets focus but nothing is scrolled into view.
                    if (QueryOB_Buy.Visible == true)
                    {
                        QueryOB_Buy.Select();
                        QueryOB_Buy.Focus();
                        if (QueryOB_Buy.Rows.Count > 0)
                        {
                            QueryOB_Buy.Rows[0].EnsureVisible();
                        }
                    }

                    // The column panel height is the caption font size in points times 3.5,
                    // truncated to an int. For example, a 9 pt font gives 31.5, which becomes 31.
                    Header gridHeader = QueryOB_Buy.Headers[0];
                    if (gridHeader != null)
                    {
                        gridHeader.ColumnPanelHeight = (int)(gridHeader.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);
                    }

                    // The sell grid gets the same height rule from its own caption font, so the
                    // two grids can differ if their fonts differ.
                    Header gridHeader2 = QueryOB_Sell.Headers[0];
                    if (gridHeader2 != null)
                    {
                        gridHeader2.ColumnPanelHeight = (int)(gridHeader2.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);
                    }

                    // Pages printed from QueryOB_Print pass through OnPrintPage.
                    QueryOB_Print.PrintPage -= new System.EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(OnPrintPage);
                    QueryOB_Print.PrintPage += new System.EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(OnPrintPage);

                    // The link colour combo gets its tooltip text and a handler that runs whenever
                    // its edit value changes.
                    cmbLinkColor.ToolTip = "Script Synchronize Link";
                    cmbLinkColor.EditValueChanged -= new System.EventHandler(cmbLinkColor_EditValueChanged);
                    cmbLinkColor.EditValueChanged += new System.EventHandler(cmbLinkColor_EditValueChanged);

                    // Runs last in this block, after every handler above has been attached.
                    InitMakeSelect();
                }

                // The anonymous handlers from here on are added without a matching removal, so one
                // copy is attached for each call of InitControl.
                QueryOB_Buy.RowAdded += (sender, e) =>
                {
                    try
                    {
                        // ColumnAutoAdjust runs before the columns are invalidated. Each of the
                        // five columns is then looked up by name in the row's header, and a name
                        // that returns null is skipped, so grids without some of these columns
                        // still work.
                        ColumnAutoAdjust(sender, e);
                        Column qtyColumn = null;
                        qtyColumn = e.Row.Header["OrderQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["OrderValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradeValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["ExecutedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        // After invalidation, the buy grid paints the new row, checks it for a
                        // cancelled trade, adds to the order ID combo, recomputes the trade
                        // summary and updates the record count, in that order. The sell grid's
                        // RowAdded below skips the combo and the record count.
                        PaintObject(sender, e);
                        CheckoutCancelledTrade(sender, e);
                        PopulateOrderIDCombo(sender, e);
                        ReComputeTradeSummary();
                        ShowRecCount();
                    }
                    catch (Exception ex)
                    {
                        // Any exception is logged with the grid and event name and is not
                        // rethrown, so a failing row does not break the grid's own event chain.
                        Log4FenbeNor.LogError("QueryOB_Buy.RowAdded :: " + ex.ToString());
                    }
                };
                // Fires while a buy row is being removed. It repaints the five columns and
                // refreshes the record count, but does not recompute the trade summary.
                QueryOB_Buy.RowRemoving += (sender, e) =>
                {
                    try
                    {
                        Column qtyColumn = null;
                        qtyColumn = e.Row.Header["OrderQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["OrderValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradeValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["ExecutedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        ShowRecCount();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Buy.RowRemoving :: " + ex.ToString());
                    }
                };
                // Updates only repaint the five columns; neither the summary nor the record count
                // is touched.
                QueryOB_Buy.RowUpdated += (sender, e) =>
                {
                    try
                    {
                        Column qtyColumn = null;
                        qtyColumn = e.Row.Header["OrderQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["OrderValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradeValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["ExecutedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Buy.RowUpdated :: " + ex.ToString());
                    }
                };
                // When a row is shown or hidden, the columns are repainted and the trade summary
                // is recomputed, so the summary follows row visibility as well as added rows.
                QueryOB_Buy.RowVisibilityChanged += (sender, e) =>
                {
                    try
                    {
                        Column qtyColumn = null;
                        qtyColumn = e.Row.Header["OrderQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["OrderValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradeValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["ExecutedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        ReComputeTradeSummary();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Buy.RowVisibilityChanged :: " + ex.ToString());
                    }
                };

                // Mirrors the buy grid's RowAdded, except that PopulateOrderIDCombo and
                // ShowRecCount are not called for sell rows.
                QueryOB_Sell.RowAdded += (sender, e) =>
                {
                    try
                    {
                        ColumnAutoAdjust(sender, e);
                        Column qtyColumn = null;
                        qtyColumn = e.Row.Header["OrderQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["OrderValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradeValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["ExecutedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        PaintObject(sender, e);
                        CheckoutCancelledTrade(sender, e);
                        ReComputeTradeSummary();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Sell.RowAdded :: " + ex.ToString());
                    }
                };
                // Unlike the buy grid, removing a sell row only repaints the columns and does not
                // call ShowRecCount.
                QueryOB_Sell.RowRemoving += (sender, e) =>
                {
                    try
                    {
                        Column qtyColumn = null;
                        qtyColumn = e.Row.Header["OrderQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["OrderValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradeValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["ExecutedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Sell.RowRemoving :: " + ex.ToString());
                    }
                };
                // Sell updates repaint the five columns only, as on the buy grid.
                QueryOB_Sell.RowUpdated += (sender, e) =>
                {
                    try
                    {
                        Column qtyColumn = null;
                        qtyColumn = e.Row.Header["OrderQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["OrderValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradeValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["ExecutedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Sell.RowUpdated :: " + ex.ToString());
                    }
                };
                // The trade summary is recomputed on sell row visibility changes too, so both
                // grids feed ReComputeTradeSummary.
                QueryOB_Sell.RowVisibilityChanged += (sender, e) =>
                {
                    try
                    {
                        Column qtyColumn = null;
                        qtyColumn = e.Row.Header["OrderQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["OrderValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();
                        qtyColumn = e.Row.Header["TradeValue"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        qtyColumn = e.Row.Header["ExecutedQty"];
                        if (qtyColumn != null)
                            qtyColumn.Invalidate();

                        ReComputeTradeSummary();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Sell.RowVisibilityChanged :: " + ex.ToString());
                    }
                };

                // CacheManager is the aliased class, and its ServerDataRecived event is reached
                // through the type name. The remove-then-add pair keeps this instance's
                // subscription single.
                CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

                // Any exception while building the menu is discarded, and setup continues with the
                // mouse and column handlers below.
                try
                {
                    // The context menu is built only for the six order-book request codes. Trade
                    // book and other types leave objPopupMenu and ObjMenuManager as they were.
                    if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType=="MNU_QUERYORDERBOOK_MM")
                    {
                        // All three checks must pass before the menu is built: the menu table
                        // exists, the ORDERBOOKOPT key is present, and its entry is not null.
                        if (CacheManager.MenuDB.Menu != null && CacheManager.MenuDB.Menu.ContainsKey("ORDERBOOKOPT") && CacheManager.MenuDB.Menu["ORDERBOOKOPT"] != null)
                        {
                            // A fresh popup menu and bar manager are created on each qualifying
                            // call, replacing any from an earlier call.
                            objPopupMenu = new TxPopupMenu();
                            ObjMenuManager = new TxBarManager();

                            Dictionary<string, FenbeNorMenuMaster> ObjMenuConfig = CacheManager.MenuDB.Menu["ORDERBOOKOPT"];
                            // CreateContextMenu receives both objects by ref and fills them from
                            // the ORDERBOOKOPT configuration, with this control as the owner.
                            CreateContextMenu(ObjMenuConfig, ref ObjMenuManager, this, ref objPopupMenu);

                            PopupMenuCloseHelper objCloseHelper = new PopupMenuCloseHelper(objPopupMenu);
                        }
                    }
                }
                catch { }

                // A right-click that does not land on a header (HeaderTest returns null) opens the
                // popup menu at Control.MousePosition in screen coordinates. A menu that is
                // already visible is not shown again.
                this.QueryOB_Buy.MouseUp += (sender, e) =>
                {
                    try
                    {
                        Header header = QueryOB_Buy.HitTests.HeaderTest(e.Location);
                        if (e.Button == MouseButtons.Right && header == null)
                        {
                            Point p = new Point(this.QueryOB_Buy.Left + e.Location.X, this.QueryOB_Buy.Top + e.Location.Y);
                            p = this.PointToScreen(p);

                            // When _rowMenuOrderEntry is null, Modify, Cancel and Copy are all
                            // disabled. Otherwise each menu item copies the Enabled state of the
                            // matching headerBookDetails1 button, so the menu and the header
                            // always agree.
                            if (_rowMenuOrderEntry == null)
                            {
                                if (!objPopupMenu.Visible)
                                {
                                    // Each menu item is looked up by its key and skipped if
                                    // ObjMenuManager has no item under that key, so a
                                    // configuration without it still shows the menu.
                                    if (ObjMenuManager.Items["MNU_MODIFY_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_MODIFY_ORDER"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_CANCEL_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_CANCEL_ORDER"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_COPY_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_COPY_ORDER"].Enabled = false;
                                    objPopupMenu.ShowPopup(Control.MousePosition);
                                }
                            }
                            else
                            {
                                if (!objPopupMenu.Visible)
                                {
                                    if (ObjMenuManager.Items["MNU_MODIFY_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_MODIFY_ORDER"].Enabled = this.headerBookDetails1.ModifyButton.Enabled;
                                    if (ObjMenuManager.Items["MNU_CANCEL_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_CANCEL_ORDER"].Enabled = this.headerBookDetails1.CancelButton.Enabled;
                                    if (ObjMenuManager.Items["MNU_COPY_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_COPY_ORDER"].Enabled = this.headerBookDetails1.CopyButton.Enabled;
                                    objPopupMenu.ShowPopup(Control.MousePosition);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Buy.MouseUp :: " + ex.ToString());
                    }
                };
                // The sell grid repeats the buy grid's right-click logic. It tests its own headers
                // but uses the same shared menu and _rowMenuOrderEntry.
                this.QueryOB_Sell.MouseUp += (sender, e) =>
                {
                    try
                    {
                        Header header = QueryOB_Sell.HitTests.HeaderTest(e.Location);
                        if (e.Button == MouseButtons.Right && header == null)
                        {
                            Point p = new Point(this.QueryOB_Sell.Left + e.Location.X, this.QueryOB_Sell.Top + e.Location.Y);
                            p = this.PointToScreen(p);

                            // This is the same rule as on the buy grid: with no _rowMenuOrderEntry
                            // the three order items are disabled, and otherwise they follow the
                            // header buttons.
                            if (_rowMenuOrderEntry == null)
                            {
                                if (!objPopupMenu.Visible)
                                {
                                    if (ObjMenuManager.Items["MNU_MODIFY_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_MODIFY_ORDER"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_CANCEL_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_CANCEL_ORDER"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_COPY_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_COPY_ORDER"].Enabled = false;
                                    objPopupMenu.ShowPopup(Control.MousePosition);
                                }
                            }
                            else
                            {
                                if (!objPopupMenu.Visible)
                                {
                                    if (ObjMenuManager.Items["MNU_MODIFY_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_MODIFY_ORDER"].Enabled = this.headerBookDetails1.ModifyButton.Enabled;
                                    if (ObjMenuManager.Items["MNU_CANCEL_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_CANCEL_ORDER"].Enabled = this.headerBookDetails1.CancelButton.Enabled;
                                    if (ObjMenuManager.Items["MNU_COPY_ORDER"] != null)
                                        ObjMenuManager.Items["MNU_COPY_ORDER"].Enabled = this.headerBookDetails1.CopyButton.Enabled;
                                    objPopupMenu.ShowPopup(Control.MousePosition);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("QueryOB_Sell.MouseUp :: " + ex.ToString());
                    }
                };

                // In WinForms, MouseDown is raised before MouseUp for the same click. The
                // MouseDown handlers therefore run before the popup logic above reads
                // _rowMenuOrderEntry and the header buttons.
                QueryOB_Buy.MouseDown -= new MouseEventHandler(QueryOB_Buy_MouseDown);
                QueryOB_Buy.MouseDown += new MouseEventHandler(QueryOB_Buy_MouseDown);

                QueryOB_Sell.MouseDown -= new MouseEventHandler(QueryOB_Sell_MouseDown);
                QueryOB_Sell.MouseDown += new MouseEventHandler(QueryOB_Sell_MouseDown);

                // Six appearance and column events on the buy grid are routed to named handlers:
                // appearance, column added, appearance, moved, removed, visibility and width. They
                // are attached after RestoreLayouts has run.
                QueryOB_Buy.AppearanceChanged -= new System.EventHandler<EventArgs>(QueryOB_Buy_AppearanceChanged);
                QueryOB_Buy.AppearanceChanged += new System.EventHandler<EventArgs>(QueryOB_Buy_AppearanceChanged);

                QueryOB_Buy.ColumnAdded -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnAdded);
                QueryOB_Buy.ColumnAdded += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnAdded);

                QueryOB_Buy.ColumnAppearanceChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnAppearanceChanged);
                QueryOB_Buy.ColumnAppearanceChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnAppearanceChanged);

                QueryOB_Buy.ColumnMoved -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnMoved);
                QueryOB_Buy.ColumnMoved += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnMoved);

                QueryOB_Buy.ColumnRemoved -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnRemoved);
                QueryOB_Buy.ColumnRemoved += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnRemoved);

                QueryOB_Buy.ColumnVisibilityChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnVisibilityChanged);
                QueryOB_Buy.ColumnVisibilityChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Buy_ColumnVisibilityChanged);

                QueryOB_Buy.ColumnWidthChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.QueryOB_Buy_ColumnWidthChanged);
                QueryOB_Buy.ColumnWidthChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.QueryOB_Buy_ColumnWidthChanged);

                // The sell grid gets the same six appearance and column handlers as the buy grid,
                // each with its own method.
                QueryOB_Sell.AppearanceChanged -= new System.EventHandler<EventArgs>(QueryOB_Sell_AppearanceChanged);
                QueryOB_Sell.AppearanceChanged += new System.EventHandler<EventArgs>(QueryOB_Sell_AppearanceChanged);

                QueryOB_Sell.ColumnAdded -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnAdded);
                QueryOB_Sell.ColumnAdded += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnAdded);

                QueryOB_Sell.ColumnAppearanceChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnAppearanceChanged);
                QueryOB_Sell.ColumnAppearanceChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnAppearanceChanged);

                QueryOB_Sell.ColumnMoved -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnMoved);
                QueryOB_Sell.ColumnMoved += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnMoved);

                QueryOB_Sell.ColumnRemoved -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnRemoved);
                QueryOB_Sell.ColumnRemoved += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnRemoved);

                QueryOB_Sell.ColumnVisibilityChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnVisibilityChanged);
                QueryOB_Sell.ColumnVisibilityChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(QueryOB_Sell_ColumnVisibilityChanged);

                QueryOB_Sell.ColumnWidthChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.QueryOB_Sell_ColumnWidthChanged);
                QueryOB_Sell.ColumnWidthChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.QueryOB_Sell_ColumnWidthChanged);
            }
        }
    }
}
