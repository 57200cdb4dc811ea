/*
 * Builds and configures the TransactionBooks control, which shows buy and sell grids (QueryOB_Buy,
 * QueryOB_Sell) for order, trade and spread books, and restores its saved header layouts. The main
 * constructor reads the clicked menu item's name and picks both what the two grids bind to and
 * which BookType the header reports. Query books bind the caller's list, while local books bind
 * shared CacheManager caches. Layout files are restored later through the public Restore/Header
 * methods. Those methods hide the order-entry and trade-summary splitters and, for trade books,
 * use one-shot CacheManager flags to decide whether the summary group opens expanded.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


using Dapfor.Net.Ui;
using Appearance = Dapfor.Net.Ui.Appearance;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;

using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class TransactionBooks : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region************************* GLOBAL EVENT DECLARATION SECTION ***************************

        /// <summary>
        /// Backing delegate for TransactionOrderClicked. It stays null until a handler subscribes,
        /// so code that raises it must check for null first.
        /// </summary>
        private DevExpress.XtraBars.ItemClickEventHandler transactionOrderClicked;
        public event DevExpress.XtraBars.ItemClickEventHandler TransactionOrderClicked
        {
            add { transactionOrderClicked += value; }
            remove { transactionOrderClicked -= value; }
        }
        /// <summary>
        /// Backing delegate for ProcessCompleted, holding progress-style completion handlers. It is
        /// null while no handler is attached.
        /// </summary>
        private ProgressChangedEventHandler processCompleted;
        public event ProgressChangedEventHandler ProcessCompleted
        {
            add { processCompleted += value; }
            remove { processCompleted -= value; }
        }
        /// <summary>
        /// Holds the product category set by the local equity or debt menu items ("EQUITY" or
        /// "DEBT"). It is empty for every other book type.
        /// </summary>
        public string GetProductFilterEnabled { get { return _getProductFilterEnabled; } set { _getProductFilterEnabled = value; } }
        public TxLayoutControl Layoutcontrol { get { return this.txLayoutControl1; } set { this.txLayoutControl1 = value; } }
        public bool IsMakeSelectEnabled { get { return _isMakeSelectEnabled; } set { _isMakeSelectEnabled = value; } }

        /// <summary>
        /// Backing delegate for OrdersCancel, which uses the BatchUploadOperationCompeled
        /// signature.
        /// </summary>
        private BatchUploadOperationCompeled ordersCancel;
        public event BatchUploadOperationCompeled OrdersCancel
        {
            add { ordersCancel += value; }
            remove { ordersCancel -= value; }
        }

        #endregion
        #region************************** DECLARATION SECTION ****************************************

        public bool IsInSplitMode { get { return _isInSplitMode; } set { _isInSplitMode = value; } }
        public bool IsFilterDisabled { get { return _isFilterDisabled; } set { _isFilterDisabled = value; } }
        /// <summary>
        /// Grid data for query books. The main constructor replaces it with the caller's list, so
        /// this empty list remains only when the menu name matches none of the cases.
        /// </summary>
        private BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        private BindingList<BaseObject> m_HistoryDataBind = new BindingList<BaseObject>();

        string _sumFormat = string.Empty;
        /// <summary>
        /// Both limits start at 10. Nothing in this part of the class reads or changes them.
        /// </summary>
        int _xLimit = 10;
        int _yLimit = 10;
        string _getProductFilterEnabled = string.Empty;
        private string _getSyncLinkFilter = string.Empty;

        #endregion
        #region ************************* CONSTRUCTORS *************************

        /// <summary>
        /// The designer and default constructor skip the menu-driven binding. Both grids keep
        /// whatever InitControl sets up, and the request type stays unset.
        /// </summary>
        public TransactionBooks()
        {
            InitControl();
            // Uses the control's own font family and size with bold added. For a 9-point regular
            // font this gives 9-point bold for summary rows.
            _summaryFont = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
            this.OrderEntry.Expanded = false;
            IsOrderModifyMode = false;
        }
        #endregion
        #region*************************** INTERFACE LISTING *********************************

        public BaseObject RequestObject
        {
            get { return this.m_RequestObj; }
            set { this.m_RequestObj = value; }
        }

        public bool IsOrderModifyMode
        {
            get { return _IsOrderModifyMode; }
            set { _IsOrderModifyMode = value; }
        }

        /// <summary>
        /// The menu item's Name selects the book type. A null e or e.Item throws before any setup
        /// runs. For the local books (order, trade and spread), DataSource is stored in m_DataBind,
        /// but the grids bind to the shared caches instead.
        /// </summary>
        public TransactionBooks(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e, bool IsIntegratedOrderEntry = false)
        {
            // Both values are assigned before InitControl, so they already hold these values while
            // InitControl runs.
            _isIntegratedOrderEntry = IsIntegratedOrderEntry;
            m_sRequestType = e.Item.Name;
            InitControl();
            // In the designer, the constructor stops here, so no cache, binding or appearance
            // setup happens at design time.
            if (this.DesignMode) { return; }
            this.OrderEntry.Expanded = false;
            IsOrderModifyMode = false;
            _summaryFont = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);

            // When buy/sell colouring is off, each grid's even and odd row appearances are rebuilt
            // from their current fore and back colours, and grid lines are turned on.
            if (!CacheManager.ApplicationSettings.EnableBuySellColor)
            {
                QueryOB_Buy.Appearance.EvenRows = new Appearance(QueryOB_Buy.Appearance.EvenRows.ForeColor, QueryOB_Buy.Appearance.EvenRows.BackColor);
                QueryOB_Buy.Appearance.HorizontalLines = true;
                QueryOB_Buy.Appearance.OddRows = new Appearance(QueryOB_Buy.Appearance.OddRows.ForeColor, QueryOB_Buy.Appearance.OddRows.BackColor);
                QueryOB_Buy.Appearance.VerticalLines = true;
                QueryOB_Buy.BackColor = QueryOB_Buy.BackColor;

                QueryOB_Sell.Appearance.EvenRows = new Appearance(QueryOB_Sell.Appearance.EvenRows.ForeColor, QueryOB_Sell.Appearance.EvenRows.BackColor);
                QueryOB_Sell.Appearance.HorizontalLines = true;
                QueryOB_Sell.Appearance.OddRows = new Appearance(QueryOB_Sell.Appearance.OddRows.ForeColor, QueryOB_Sell.Appearance.OddRows.BackColor);
                QueryOB_Sell.Appearance.VerticalLines = true;
                QueryOB_Sell.BackColor = QueryOB_Sell.BackColor;
            }
            // The checks that follow are separate ifs, not else-ifs. The names differ, so one of
            // them matches at most, plus the shared MM block further down. An unknown name leaves
            // the grids unbound by this constructor.
            if (e.Item.Name == "MNU_QUERYORDERBOOK")//"If the menu buddon is the To Query the Orderbook
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                // The header receives both the request object and the book type, which the header
                // uses for its queries.
                orderBookHeader1.RequestObject = m_RequestObj;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                orderBookHeader1.RequestObjectType = BookType.ORDERBOOK;
            }
            if (e.Item.Name == "MNU_DEALERQUERYORDERBOOK")//"If the menu buddon is the To Query the Orderbook
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                orderBookHeader1.RequestObject = m_RequestObj;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                orderBookHeader1.RequestObjectType = BookType.DEALERORDERBOOK;
            }
            if (e.Item.Name == "MNU_QUERYTRADEBOOK")  // If the menu button is the one to Query the Tradebook.
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                orderBookHeader1.RequestObject = m_RequestObj;
                orderBookHeader1.RequestObjectType = BookType.TRADEBOOK;
                // Order entry is hidden for trade books, which take no new orders from this view.
                this.orderEntry1.Visible = false;

            }
            if (e.Item.Name == "MNU_TRADES_CANCELLATION")  // If the menu button is the one for Trades Cancellation.
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                orderBookHeader1.RequestObject = m_RequestObj;
                orderBookHeader1.RequestObjectType = BookType.TRADECANCELLATION;
                this.orderEntry1.Visible = false;
                // The date range control is given false here, and only for trade cancellation.
                orderBookHeader1.DisableDateRange(false);

            }
            if (e.Item.Name == "MNU_QUERYSPREADORDERBOOK")//"If the menu buddon is the To Query the Orderbook
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                orderBookHeader1.RequestObject = m_RequestObj;
                orderBookHeader1.RequestObjectType = BookType.SPREADORDERBOOK;
                // Spread queries need a different header layout, which this call prepares after
                // the book type is set.
                orderBookHeader1.PrepareSpreadQueryHeader();
            }
            if ((e.Item.Name == "MNU_LOCALORDERBOOK") || (e.Item.Name == "MNU_LOCALORDERBOOK_EQUITY") || (e.Item.Name == "MNU_LOCALORDERBOOK_DEBT"))
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                // Both grids share the same local cache list, so each grid shows the same rows
                // through its own view.
                QueryOB_Buy.DataSource = CacheManager.GetLocalOrderBookCache;
                QueryOB_Sell.DataSource = CacheManager.GetLocalOrderBookCache;
                this.orderEntry1.Visible = false;
                // The equity and debt variants record a product category and filter at once. The
                // plain local order book leaves the filter string empty.
                if (e.Item.Name == "MNU_LOCALORDERBOOK_EQUITY") { _getProductFilterEnabled = "EQUITY"; ApplyProductFilter(); }
                else if (e.Item.Name == "MNU_LOCALORDERBOOK_DEBT") { _getProductFilterEnabled = "DEBT"; ApplyProductFilter(); }
            }
            if (e.Item.Name == "MNU_LOCALTRADEBOOK" || (e.Item.Name == "MNU_LOCALTRADEBOOK_EQUITY") || (e.Item.Name == "MNU_LOCALTRADEBOOK_DEBT"))  //When the user clicks on the Local Trade book button, then the second condition is to be fulfilled as the same control is used for the Orderbook entry as well.
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                QueryOB_Buy.DataSource = CacheManager.GetLocalTradeBookCache;
                QueryOB_Sell.DataSource = CacheManager.GetLocalTradeBookCache;
                // The last flag is the only one passed as true. The other eight are false.
                this.headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                // The all-trades option is available only to non-investors whose all-trade topic
                // ID is positive. In every other case it is unchecked, disabled and its handler
                // runs once.
                if (!CacheManager.IsInvestor && (CacheManager.GetLongValue(CacheManager.AllTradeFacility.APITopic) > 0))
                {
                    headerOrderBookSettings1.ChkAllTrades.Enabled = true;
                    headerOrderBookSettings1.ChkAllTrades.Checked = true;
                }
                else
                {
                    headerOrderBookSettings1.ChkAllTrades.Checked = false;
                    headerOrderBookSettings1.ChkAllTrades.Enabled = false;
                    // The click handler is called directly with a null sender and null args to
                    // apply the unchecked state, so it must not depend on either argument.
                    headerOrderBookSettings1_OnAllTradesClicked(null, null);
                }
                if (e.Item.Name == "MNU_LOCALTRADEBOOK_EQUITY") { _getProductFilterEnabled = "EQUITY"; ApplyProductFilter(); }
                else if (e.Item.Name == "MNU_LOCALTRADEBOOK_DEBT") { _getProductFilterEnabled = "DEBT"; ApplyProductFilter(); }
            }
            if (e.Item.Name == "MNU_SPEADORDERBOOK")  // When the user clicks on the Local Spread book.
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                // The local spread book binds the spread cache and leaves the header's book type
                // and the order-entry visibility as InitControl set them.
                QueryOB_Buy.DataSource = CacheManager.GetLocalSpreadOrderBookCache;
                QueryOB_Sell.DataSource = CacheManager.GetLocalSpreadOrderBookCache;
            }

            if (e.Item.Name == "MNU_QUERYORDERBOOK_MM")//"If the menu buddon is the To Query the Orderbook
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                orderBookHeader1.RequestObject = m_RequestObj;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                orderBookHeader1.RequestObjectType = BookType.MMQUERYORDERBOOK ;
            }

            if (e.Item.Name == "MNU_QUERYTRADEBOOK_MM")  // If the menu button is the one to Query the Tradebook.
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                orderBookHeader1.RequestObject = m_RequestObj;
                orderBookHeader1.RequestObjectType = BookType.MMQUERYTRADEBOOK;
                this.orderEntry1.Visible = false;
            }
            // Runs after one of the two MM blocks above has already bound the grids. It adds the
            // MM-only columns to the first header of both grids.
            if (e.Item.Name == "MNU_QUERYORDERBOOK_MM" || e.Item.Name == "MNU_QUERYTRADEBOOK_MM")
            {
                #region Make the Client Ref Id visible in Query Orders and Trades

                // A column is changed only if it exists in both grids, so the buy and sell layouts
                // stay the same.
                if (QueryOB_Buy.Headers[0]["ClientReferenceID"] != null && QueryOB_Sell.Headers[0]["ClientReferenceID"] != null)
                {
                    // VisibleIndex 0 moves the client reference column to the far left before it
                    // is shown.
                    QueryOB_Buy.Headers[0]["ClientReferenceID"].VisibleIndex = 0;
                    QueryOB_Buy.Headers[0]["ClientReferenceID"].Visible = true;
                    // LayoutChanged is reset after these changes made in code.
                    QueryOB_Buy.LayoutChanged = false;

                    QueryOB_Sell.Headers[0]["ClientReferenceID"].VisibleIndex = 0;
                    QueryOB_Sell.Headers[0]["ClientReferenceID"].Visible = true;
                    QueryOB_Sell.LayoutChanged = false;
                }

                #endregion

                #region//Make the Elapsed time column visible in QueryOrders and Trades 

                if (QueryOB_Buy.Headers[0]["ElapsedTime"] != null && QueryOB_Sell.Headers[0]["ElapsedTime"] != null)
                {
                    QueryOB_Buy.Headers[0]["ElapsedTime"].Visible = true;
                    QueryOB_Buy.LayoutChanged = false;
                    QueryOB_Sell.Headers[0]["ElapsedTime"].Visible = true;
                    QueryOB_Sell.LayoutChanged = false;
                }

                #endregion

            }

            // Header height is 3.5 times the caption font size, truncated toward zero. An 8pt font
            // gives 28 and a 9pt font gives 31 (from 31.5).
            if (QueryOB_Buy.Headers[0] != null)
                QueryOB_Buy.Headers[0].ColumnPanelHeight = (int)(QueryOB_Buy.Headers[0].Appearance.ColumnCaptionFont.SizeInPoints * 3.5);

            if (QueryOB_Sell.Headers[0] != null)
                QueryOB_Sell.Headers[0].ColumnPanelHeight = (int)(QueryOB_Sell.Headers[0].Appearance.ColumnCaptionFont.SizeInPoints * 3.5);

        }

        /// <summary>
        /// Hands the refresh to the header and returns the header's result unchanged.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            return orderBookHeader1.AutoRefresh();
        }
        private OperationCompeled operationCompleted;
        public event OperationCompeled OperationCompleted
        {
            add { operationCompleted += value; }
            remove { operationCompleted -= value; }
        }
        /// <summary>
        /// Setting Checked on the split checkbox can trigger that checkbox's own change handling,
        /// as if a user had clicked it.
        /// </summary>
        public void ChangeCheckStatus(bool CheckState)
        {
            headerOrderBookSettings1.ChkSplit.Checked = CheckState;
        }

        #endregion
        #region************************* PRIVATE MEMBER AND EVENT HANDLER ********************************


        /// <summary>
        /// Holds the menu item name from the main constructor. The restore methods compare against
        /// it, so it stays null after the parameterless constructor unless set here.
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }


        /// <summary>
        /// Hidden from the designer and never serialized, because the value lives in the header
        /// control and is passed through on each access.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime OrderBookDateFrom
        {
            get { return orderBookHeader1.dateFrom; }
            set { orderBookHeader1.dateFrom = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime OrderBookDateTo
        {
            get { return orderBookHeader1.dateTo; }
            set { orderBookHeader1.dateTo = value; }
        }


        #endregion
        #region************************* SAVE LAYOUT SECTION *******************************

        /// <summary>
        /// Restores the header layout from FileName, then hides both splitters. Any caller should
        /// run this after construction so that RequestType is already set.
        /// </summary>
        public void RestoreOrderBookHeader(String FileName, bool SymbolFilterEnabled = false)
        {
            orderBookHeader1.LayoutControl.RestoreLayoutFromXml(FileName);
            orderBookHeader1.SymbolFilterEnabled = SymbolFilterEnabled;
            // BeginUpdate and EndUpdate group the two visibility changes into one relayout.
            txLayoutControl1.BeginUpdate();
            splitOrderEntry.Visibility = LayoutVisibility.Never;
            splitTradeSummary.Visibility = LayoutVisibility.Never;
            txLayoutControl1.EndUpdate();

            if (RequestType == "MNU_QUERYTRADEBOOK" || RequestType == "MNU_TRADES_CANCELLATION" || (RequestType == "MNU_QUERYTRADEBOOK_MM"))
            {
                // ShowQueryTradeSummary works as a one-shot flag. The first query trade book
                // restored while it is true opens with the summary expanded and clears it, and
                // later ones open collapsed.
                if (CacheManager.ShowQueryTradeSummary)
                {
                    CacheManager.ShowQueryTradeSummary = false;
                    this.layGrpTradeSummary.Expanded = true;
                }
                else
                {
                    this.layGrpTradeSummary.Expanded = false;
                }
            }

            if (RequestType == "MNU_LOCALTRADEBOOK" || (RequestType == "MNU_LOCALTRADEBOOK_EQUITY") || (RequestType == "MNU_LOCALTRADEBOOK_DEBT"))
            {
                // ShowTradeSummary is the same one-shot flag for local trade books, kept apart
                // from the query flag.
                if (CacheManager.ShowTradeSummary)
                {
                    CacheManager.ShowTradeSummary = false;
                    this.layGrpTradeSummary.Expanded = true;
                }
                else
                {
                    this.layGrpTradeSummary.Expanded = false;
                }
            }

        }




        /// <summary>
        /// Restores the details header from FileName and hides both splitters, without the
        /// BeginUpdate batching that RestoreOrderBookHeader uses.
        /// </summary>
        public void HeaderBookDetails(String FileName)
        {
            headerBookDetails1.LayoutControl.RestoreLayoutFromXml(FileName);

            splitOrderEntry.Visibility = LayoutVisibility.Never;
            splitTradeSummary.Visibility = LayoutVisibility.Never;


        }

        /// <summary>
        /// Restores the settings header layout. The splitters are hidden here too, so whichever
        /// restore method runs last still leaves them hidden.
        /// </summary>
        public void HeaderorderBookSettings(String FileName)
        {
            headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(FileName);
            splitOrderEntry.Visibility = LayoutVisibility.Never;
            splitTradeSummary.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Picks the spread or standard export/print layout file under the application's CFG\Layout
        /// folder.
        /// </summary>
        private void RestoreExportAndPrintLayout(Boolean IsSpreadBook = false)
        {
            string SPlayoutFilePath = string.Empty;
            if (IsSpreadBook)
            {
                SPlayoutFilePath = Application.StartupPath + @"\CFG\Layout\Exp_Prt_Header_Layout.xml";
            }
            else
            {
                SPlayoutFilePath = Application.StartupPath + @"\CFG\Layout\Trans_Book_Ex_Prn_Layout.xml";
            }
            // If the file is missing, nothing is restored and the settings header keeps its
            // current layout, with no error raised.
            if (System.IO.File.Exists(SPlayoutFilePath))
                headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(SPlayoutFilePath);
        }
        #endregion
    }
}
