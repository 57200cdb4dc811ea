/*
 * Shows strategy orders in a DevExpress grid bound to a shared cache list, and turns header and
 * grid actions into requests raised through two events. The header's submit button clears that
 * cache list and raises ProcessCompleted with a new request, while the Load handler builds fixed
 * columns, binds the same list, and sets captions, number formats, grouping by StrategyNo and
 * Buy/Sell row colours. Focusing a row records the selected order, and the header's history button
 * or a double click on a row opens a modal history dialog fed by a request built from the
 * constructor's request object. Clicking a "cancel" link in the Action column checks the order's
 * status and raises OperationCompleted with a cancel request. The workspace interface members only
 * store values or return empty results.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;

using FenbeNor.Utilities;
using FenbeNor.Strategies.CacheManager;

using FenbeNor.Graph.Utilities;
using FenbeNor.Interfaces;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Reflection;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;



namespace FenbeNor.Strategy.BaseUI
{
    public partial class StrategyOrderBook : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        //Event
        public event System.ComponentModel.ProgressChangedEventHandler ProcessCompleted;
        /// <summary>
        /// Raised with either a cancel-request Orders object or a history UIManagerTransactions
        /// request as the first argument, plus a short status message; ProcessCompleted above is
        /// raised only by the submit button.
        /// </summary>
        public event OperationCompeled OperationCompleted;

        #region Member Variables

        /// <summary>
        /// Book type passed to the two-argument constructor, which also pushes it to the header as
        /// its RequestObjectType.
        /// </summary>
        private BookType _mode;
        
        /// <summary>
        /// Unique ID of the most recent submit request; each submit overwrites it.
        /// </summary>
        private string _requestID = null;
        /// <summary>
        /// Request object passed to the two-argument constructor; every history request casts it to
        /// TranscationsQueryRequest and overwrites its fields in place, so the same instance is
        /// reused.
        /// </summary>
        BaseObject m_RequestObj=null;
        /// <summary>
        /// Used as the RequestType of history requests only; submit requests always use the fixed
        /// "STRATEGYORDERBOOK".
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }
        private string m_sRequestType;

        

        /// <summary>
        /// Order on the focused grid row, or null when focus is on a group row or on no row; read
        /// by the header's history button.
        /// </summary>
        private Orders SelectedOrder = null;
        /// <summary>
        /// Single list shared by all history requests: it is cleared before each request and handed
        /// both to the request and to the OrderHistory control, so only the latest history is held.
        /// </summary>
        private System.ComponentModel.BindingList<BaseObject> m_HistoryDataBind = new System.ComponentModel.BindingList<BaseObject>();

        private string _workspaceName = string.Empty;
        private string _uiMode;
        private string _syncLink;

        #endregion

        /// <summary>
        /// Designer controls must exist before the header and grid events can be wired, so
        /// InitializeComponent runs first.
        /// </summary>
        public StrategyOrderBook()
        {
            try
            {
                InitializeComponent();
                // Skips filling the exchange combo when DesignMode reports true.
                if (!DesignMode)
                {
                    InitExchangeCombo();
                }
                trackStatergyHeader1.OnSubmitClick += new System.EventHandler(this.trackStatergyHeader1_OnSubmitClick);
                trackStatergyHeader1.OnHistoryClicked +=new FenbeNor.ObjectFactory.ButtonClick(trackStatergyHeader1_OnHistoryClicked);
                gridViewOrderDetails.FocusedRowChanged += new FocusedRowChangedEventHandler(gridViewOrderDetails_FocusedRowChanged);

                // Makes the grid read-only with no column, group-panel or footer menus, no user
                // grouping, filtering or column moving; grouping by StrategyNo is applied in code
                // at Load instead.
                gridViewOrderDetails.OptionsMenu.EnableColumnMenu = false;
                gridViewOrderDetails.OptionsMenu.EnableGroupPanelMenu = false;
                gridViewOrderDetails.OptionsMenu.EnableFooterMenu = false;
                gridViewOrderDetails.OptionsView.ShowGroupPanel = false;
                gridViewOrderDetails.OptionsView.ShowIndicator = false;
                gridViewOrderDetails.OptionsBehavior.Editable = false;
                gridViewOrderDetails.OptionsCustomization.AllowGroup = false;
                gridViewOrderDetails.OptionsCustomization.AllowFilter = false;
                gridViewOrderDetails.OptionsFilter.AllowFilterEditor = false;
                gridViewOrderDetails.OptionsCustomization.AllowColumnMoving = false;
                gridViewOrderDetails.OptionsView.ColumnAutoWidth = false;
                gridViewOrderDetails.OptionsDetail.EnableMasterViewMode = false;

                // This is a static setting, so it affects every DevExpress data controller in the
                // process, not only this grid.
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
            }
            catch (Exception ex)
            {
                // Any failure here is only logged, so the control can end up partly set up without
                // the caller knowing.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Runs the parameterless constructor first, so the designer controls and event wiring
        /// exist before the mode and request object are stored.
        /// </summary>
        public StrategyOrderBook(BookType Mode, BaseObject RequestObject = null)
            : this()
        {
            try
            {
                // The header's RequestObjectType later becomes the progress value sent with each
                // submit request.
                _mode = Mode;
                trackStatergyHeader1.RequestObjectType = Mode;
                m_RequestObj = RequestObject;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region BindingData

        /// <summary>
        /// Assigns the grid's data source on the UI thread, marshalling through Invoke when called
        /// from another thread; errors are logged, not thrown.
        /// </summary>
        private void SetDataObject(object Data)
        {
            try
            {
                if (grdOrderDetails.InvokeRequired)
                {
                    grdOrderDetails.Invoke(new MethodInvoker(delegate
                    {
                        grdOrderDetails.DataSource = Data;
                    }));
                }
                else
                {
                    grdOrderDetails.DataSource = Data;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Button Event
        /// <summary>
        /// Does nothing unless ProcessCompleted has a subscriber; the request carries the header's
        /// request object, and the header's BookType travels as the int progress value of the event
        /// arguments.
        /// </summary>
        private void trackStatergyHeader1_OnSubmitClick(object sender, EventArgs e)
        {
            if (ProcessCompleted != null)
            {
                UIManagerTransactions uiManagerBase = new UIManagerTransactions();
                uiManagerBase.RequestObject = trackStatergyHeader1.RequestObject;
                // This static list is the grid's data source from Load onward, so clearing it
                // empties the grid before new results arrive.
                FenbeNor.Strategies.CacheManager.CacheManager.StrategyOrderBookDataBinding.Clear();
                uiManagerBase.DataBinding = null;
                uiManagerBase.RequestType = "STRATEGYORDERBOOK";
                uiManagerBase.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                // Recorded so the latest submit request can be told apart from earlier ones.
                _requestID = uiManagerBase.UniqueRequestID;
                this.ProcessCompleted(uiManagerBase, new System.ComponentModel.ProgressChangedEventArgs((int)this.trackStatergyHeader1.RequestObjectType, new object()));
            }
        }

        /// <summary>
        /// IsDataRow is false for group rows created by the StrategyNo grouping, which resets the
        /// selection to null.
        /// </summary>
        private void gridViewOrderDetails_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                if (view.IsDataRow(e.FocusedRowHandle))
                {
                    SelectedOrder = view.GetRow(e.FocusedRowHandle) as Orders;
                }
                else
                {
                    SelectedOrder = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Opens history for the focused order, or shows an information box when no data row is
        /// focused.
        /// </summary>
        void trackStatergyHeader1_OnHistoryClicked(object sender, EventArgs e)
        {
            if (SelectedOrder != null)
            {
                OnCreateOrderHistory(SelectedOrder, SelectedOrder.CiffCode);
            }
            else
            {
                XtraMessageBox.Show("Please select a order to show history.", "Order History", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// Both methods only forward to the header control, which owns the exchange and strategy
        /// combos.
        /// </summary>
        public void InitExchangeCombo()
        {
            trackStatergyHeader1.InitExchangeCombo();
        }

        public void InitTradeStrategy()
        {
            trackStatergyHeader1.InitTradeStrategy();

        }


        /// <summary>
        /// Columns must be created before captions and formats are applied, because each later step
        /// looks columns up by field name and skips any that are missing.
        /// </summary>
        private void StrategyOrderBook_Load(object sender, EventArgs e)
        {
            PrePopulateColumns();

            // Binds the same static list that the submit handler clears, so the grid follows
            // whatever is added to or removed from it.
            SetDataObject(FenbeNor.Strategies.CacheManager.CacheManager.StrategyOrderBookDataBinding);

            // Entries are "FieldName~Caption" pairs separated by commas, so a caption may contain
            // neither character; names with no column in the view, such as Symbol or StrikePrice,
            // are skipped.
            SetColumnCaption("StrategyNo~Strategy No,"
                + "SecondaryOrderID~Exch Ref No.,"
                + "ClientOrderID~Order ID,"
                + "OrderID~FenbeNor Order No,"
                + "ExchangeSymbol~Contract ID,"
                + "LastModifiedTimeFormatted~Exch TimeStamp,"
                + "Symbol~Underlying,"
                + "OrderLegNo~Leg No,"
                + "OptionType~Class,"
                + "Side~B/S,"
                + "StrikePrice~Strike Price,"
                + "OrderQty~Total Qty,"
                + "Price~Premium Price,"
                + "ExpiryDateLocal~Expiry Month,"
                + "Lot~Lot Size,"
                + "ExecutedQty~Executed Qty,"
                + "RemainingQty~Pending Qty,"
                + "OrderStatus~Order Status,"
                + "Action~Action,"
                + "ClientID~Investor ID,"
                + "ExDestination~Exch,"
                + "Product~Product,"
                + "OrderValue~Order Value,"
                + "TransactionTimeLocal~fenbeNor Timestamp,"
                + "TransactionDateLocal~fenbeNor Date,"
                + "OrderType~Order Type,"
                + "TimeInForce~Fill Type,"
                + "StopPrice~Trigger Price");


            // The designer sets MainView to a GridView, so this cast yields the view that
            // PrePopulateColumns filled.
            DevExpress.XtraGrid.Views.Grid.GridView GridView = this.grdOrderDetails.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            //Fromatting
            if (GridView.Columns["Lot"] != null)
            {
                GridView.Columns["Lot"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // "#,#0" groups thousands with no decimals, so 12500 is shown as "12,500"; the
                // price format "#,#0.00" shows 1234.5 as "1,234.50".
                GridView.Columns["Lot"].DisplayFormat.FormatString = "#,#0";
            }
            if (GridView.Columns["Price"] != null)
            {
                GridView.Columns["Price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                GridView.Columns["Price"].DisplayFormat.FormatString = "#,#0.00";
            }
            if (GridView.Columns["OrderQty"] != null)
            {
                GridView.Columns["OrderQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                GridView.Columns["OrderQty"].DisplayFormat.FormatString = "#,#0";
            }
            if (GridView.Columns["ExecutedQty"] != null)
            {
                GridView.Columns["ExecutedQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                GridView.Columns["ExecutedQty"].DisplayFormat.FormatString = "#,#0";
            }
            if (GridView.Columns["RemainingQty"] != null)
            {
                GridView.Columns["RemainingQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                GridView.Columns["RemainingQty"].DisplayFormat.FormatString = "#,#0";
            }
            if (GridView.Columns["StrikePrice"] != null)
            {
                GridView.Columns["StrikePrice"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                GridView.Columns["StrikePrice"].DisplayFormat.FormatString = "#,#0.00";
            }
            
            //Editing
            RepositoryItemHyperLinkEdit repoHyperLink = new RepositoryItemHyperLinkEdit();
            // The editor must be registered with the grid before a column can use it; the
            // MouseDown handler recognises the Action column by this editor type.
            this.grdOrderDetails.RepositoryItems.Add(repoHyperLink);

            if (GridView.Columns["Action"] != null)
            {
                GridView.Columns["Action"].ColumnEdit = repoHyperLink;
            }

            // Grouping by StrategyNo inserts group rows with negative handles, which the row style
            // and focus handlers skip.
            GridView.ClearGrouping();
            
            if (GridView.Columns["StrategyNo"] != null)
            {
                GridView.Columns["StrategyNo"].Group();
            }

            // Mouse-down handles cancel links, double click opens history, and row style colours
            // rows by side.
            GridView.MouseDown += new MouseEventHandler(gView_MouseDown);
            GridView.DoubleClick += new EventHandler(gView_DoubleClick);

            GridView.RowStyle += new RowStyleEventHandler(this.gView_RowStyle);

        }

        /// <summary>
        /// Colours data rows only (group rows have negative handles) by the Side cell's display
        /// text, matched case-insensitively; sides other than buy or sell keep the default
        /// appearance.
        /// </summary>
        void gView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                DevExpress.XtraGrid.Views.Grid.GridView GridView = this.grdOrderDetails.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                // Relies on the Side column created by PrePopulateColumns being present in the
                // view.
                string strClass = GridView.GetRowCellDisplayText(e.RowHandle, GridView.Columns["Side"]);
                
                if (strClass.ToLower() == "buy")
                {
                    e.Appearance.ForeColor = FenbeNor.CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpDownTrendForecolor;
                    e.Appearance.BackColor = FenbeNor.CacheManager.CacheManager.ApplicationSettings.BuyColor;
                    e.Appearance.BackColor2 = FenbeNor.CacheManager.CacheManager.ApplicationSettings.BuyColor;
                }
                else if (strClass.ToLower() == "sell")
                {
                    e.Appearance.ForeColor = FenbeNor.CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpDownTrendForecolor;
                    e.Appearance.BackColor = FenbeNor.CacheManager.CacheManager.ApplicationSettings.SellColor;
                    e.Appearance.BackColor2 = FenbeNor.CacheManager.CacheManager.ApplicationSettings.SellColor;
                }
            }
        }

        #region Mouse Down Delegate

        /// <summary>
        /// A single click on a hyperlink cell (only the Action column gets that editor) whose value
        /// is "cancel" in any case starts cancellation of that row's order.
        /// </summary>
        private void gView_MouseDown(object sender, MouseEventArgs e)
        {

            GridHitInfo hInfo = (sender as GridView).CalcHitInfo(new Point(e.X, e.Y));

            // InRowCell is checked first so Column is read only for a hit on a data cell; header
            // and indicator hits have no cell column.
            if (hInfo.InRowCell && (hInfo.Column.ColumnEdit is RepositoryItemHyperLinkEdit)) // ignore the header and indicator cell
            {
                GridView view = sender as GridView;
                object objValue = view.GetRowCellValue(hInfo.RowHandle, hInfo.Column);
                Orders ObjOrderHistory = view.GetRow(hInfo.RowHandle) as Orders;
                if (objValue != null && ObjOrderHistory != null)
                {
                    if (objValue.ToString().ToLower() == "cancel")
                    {
                        OnCancelOrder(ObjOrderHistory);
                    }
                }
            }
        }

        #endregion

        #region Double Click Delegate

        /// <summary>
        /// MouseDown and DoubleClick are separate paths: a double click on any cell whose value is
        /// not "cancel" opens the order's history, while cells with a null value do nothing.
        /// </summary>
        private void gView_DoubleClick(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            // DoubleClick gives no coordinates, so the current screen mouse position is converted
            // into the grid's client coordinates to find the clicked cell.
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo info = view.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                object objValue = view.GetRowCellValue(info.RowHandle, info.Column);
                Orders ObjOrderHistory = view.GetRow(info.RowHandle) as Orders;
                if (objValue != null && ObjOrderHistory != null)
                {
                    if (objValue.ToString().ToLower() != "cancel")
                    {
                        this.OnCreateOrderHistory(ObjOrderHistory, ObjOrderHistory.CiffCode);

                    }
                }

            }

        }

        #endregion

        #region OrderHistory And Cancel Order


        /// <summary>
        /// Cancels only orders that are PENDING or PARTIALLY EXECUTED and do not already have a
        /// cancel or modify request pending; any other order is ignored with no message.
        /// </summary>
        private void OnCancelOrder(Orders order)
        {
            try
            {
                if (order != null)
                {
                    // For example an order with status PENDING and sub-status "MODIFY REQUESTED"
                    // fails the second test, so nothing happens.
                    if ((order.OrderStatus == "PENDING" || order.OrderStatus == "PARTIALLY EXECUTED")
                        && (order.OrderSubStatus != "CANCEL REQUESTED" && order.OrderSubStatus != "MODIFY REQUESTED"))
                    {
                        DialogResult dialogResult = XtraMessageBox.Show("Are you Sure to Cancel the selected Order ?", "Order Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            
                            #region Test
                            InstrumentMaster objStrInfo = null;
                            // The order's instrument must be in the instrument master cache; if
                            // its UniqueSymbol is missing an error box is shown and no request is
                            // raised.
                            if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(order.UniqueSymbol))
                            {
                                objStrInfo = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[order.UniqueSymbol];

                            #region Initial Parameters

                            // A new Orders object is built as the cancel request; the live order
                            // shown in the grid is not changed.
                            Orders m_RequestObject = new Orders();
                            m_RequestObject.OrderID = order.OrderID.Trim();
                            m_RequestObject.OriginalOrderID = "OrigClOrdId";
                            m_RequestObject.ClientOrderID = "Test";



                            

                            m_RequestObject.ClientID = order.ClientID;
                            m_RequestObject.NoOfOrderLegs = 0;
                            m_RequestObject.OrderLegNo = 0;

                            m_RequestObject.ApplicationType = "GU";
                            // A missing transaction date (zero or less) is replaced by today's
                            // date formatted as yyyyMMdd and parsed into an eight-digit number;
                            // the fixed fallback is used only if that parse yields zero or less.
                            if (order.TransactionDate <= 0)
                            {
                                string strCurrentDate = null;
                                strCurrentDate = DateTime.Now.ToString("yyyyMMdd");
                                long lngCurrentDate = 0;
                                if (strCurrentDate != null)
                                {
                                    long.TryParse(strCurrentDate, out lngCurrentDate);
                                }
                                if (lngCurrentDate > 0)
                                {
                                    m_RequestObject.TransactionDate = lngCurrentDate;
                                }
                                else
                                {
                                    m_RequestObject.TransactionDate = 20120731;
                                }

                            }
                            else
                            {
                                m_RequestObject.TransactionDate = order.TransactionDate;
                            }

                            m_RequestObject.TransactionTime = order.TransactionTime;
                            #endregion
                            // Product and symbol fields are filled only when the exchange entry
                            // and its product are both found; otherwise the request is raised
                            // without them.
                            if (objStrInfo != null)
                            {
                                #region Required Extra Initialization

                                var FenbenorEnum = FenbeNor.CacheManager.CacheManager.ExchangeDictonary[objStrInfo.StockItemData.ExDestination];
                                if (FenbenorEnum != null)
                                {
                                    // The product is looked up by the exchange's display string
                                    // and the instrument's product, and the request carries the
                                    // product's APIValue.
                                    var objProduct = FenbeNor.CacheManager.CacheManager.GetProduct(FenbenorEnum.DisplayString, objStrInfo.StockItemData.Product);
                                    if (objProduct != null)
                                    {
                                        m_RequestObject.Product = objProduct.APIValue;
                                        m_RequestObject.IsSpreadContract = objStrInfo.StockItemData.IsSpreadContract;
                                        m_RequestObject.Symbol = objStrInfo.StockItemData.UniqueSymbolAPI;
                                        m_RequestObject.UniqueSymbol = objStrInfo.StockItemData.UniqueSymbol;
                                        m_RequestObject.IsCurrency = objStrInfo.StockItemData.IsCurrency;

                                    }
                                }




                                #endregion

                               
                            }

                            #region Unique Inits

                            // These fields are copied from the order in every case, independent of
                            // the instrument lookup above.
                            m_RequestObject.OrderType = order.OrderType;
                            m_RequestObject.CashMargin = order.CashMargin;
                            m_RequestObject.ExchangeSymbol = order.ExchangeSymbol;
                            m_RequestObject.ExDestination = order.ExDestination;
                            m_RequestObject.Side = order.Side;
                            m_RequestObject.TimeInForce = order.TimeInForce;
                            m_RequestObject.ClientID = order.ClientID;


                            #endregion

                            // The cancel request reaches the rest of the application only through
                            // this event; with no subscriber the confirmed cancel is dropped.
                            if (OperationCompleted != null)
                            {
                                OperationCompleted(m_RequestObject, "Order Cancellation Requested ");
                            }

                            #endregion
                            // Focus returns to the grid on every outcome of the dialog.
                            grdOrderDetails.Focus();
                            }
                            else
                            {
                                XtraMessageBox.Show("Error Processing Cancel Request, kindly contact your vendor for further details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                grdOrderDetails.Focus();
                            }
                        }
                        else
                        {
                            grdOrderDetails.Focus();
                        }
                    }
                }
                else
                {
                    // Only reached when OnCancelOrder is called with a null order; the MouseDown
                    // path never passes null.
                    XtraMessageBox.Show("Please Select The order to Cancel", "Order Book", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    grdOrderDetails.Focus();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Requires the two-argument constructor to have received a TranscationsQueryRequest; with
        /// a null or other request object the cast or the first field write throws, the error is
        /// logged and no dialog appears.
        /// </summary>
        public void OnCreateOrderHistory(Orders ObjOrderHistory, string CiffCode)
        {
            try
            {
                TranscationsQueryRequest m_RequestObject = (TranscationsQueryRequest)m_RequestObj;

                if (ObjOrderHistory != null)
                {
                    // The product code comes from the product cache when found; otherwise the
                    // order's Product name is parsed as a Product enum member and its numeric
                    // value is stored as text, so a member whose value is 3 becomes "3".
                    var enm = FenbeNor.CacheManager.CacheManager.GetProduct(ObjOrderHistory.ExDestination, ObjOrderHistory.Product);
                    if (enm != null)
                         m_RequestObject.Product = enm.APIValue;
                    else
                    {
                        object product =null;
                        // Enum.Parse throws on a name that is not a member, which is caught below,
                        // so no request is raised and no dialog is shown.
                        product = (int)Enum.Parse(typeof(FenbeNor.ObjectFactory.Product), ObjOrderHistory.Product);
                        if (product != null)
                            m_RequestObject.Product = product.ToString();
                    }

                    m_RequestObject.CiffCode = CiffCode;
                    m_RequestObject.OrderID = ObjOrderHistory.OrderID;
                    m_RequestObject.SecondaryOrderID = ObjOrderHistory.SecondaryOrderID;

                    // Zeroing the last-modified fields keeps values from an earlier history
                    // request out of this one.
                    m_RequestObject.LastModifiedDate = 0;
                    m_RequestObject.LastModifiedTime = 0;
                    

                    // The history control gets the shared list, so rows added to it in response to
                    // the request appear in the dialog.
                    FenbeNor.BaseUI.Common.OrderHistory OrderHistory = new FenbeNor.BaseUI.Common.OrderHistory(m_HistoryDataBind, ObjOrderHistory);

                    // The request is raised through OperationCompleted, and only when both
                    // ProcessCompleted and OperationCompleted have subscribers; the dialog is
                    // shown either way.
                    if (ProcessCompleted != null)
                    {
                        UIManagerTransactions uiManagerBase = new UIManagerTransactions();
                        uiManagerBase.RequestObject = m_RequestObject;
                        // Clearing before binding drops rows left from the previous history
                        // request.
                        m_HistoryDataBind.Clear();
                        uiManagerBase.DataBinding = m_HistoryDataBind;
                        uiManagerBase.RequestType = m_sRequestType;
                        uiManagerBase.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                        uiManagerBase.ParamObject = OrderHistory;
                        if (OperationCompleted != null)
                        {
                            this.OperationCompleted(uiManagerBase, "Order History Requested");
                        }
                    }



                    // The dialog is a 750 by 150 sizable window without minimize or maximize;
                    // KeyPreview lets the form see Escape before the focused child control.
                    FenbeNor.BaseControls.Controls.TxForm xtrafrm = new FenbeNor.BaseControls.Controls.TxForm();
                    xtrafrm.Controls.Add(OrderHistory);

                    OrderHistory.Dock = System.Windows.Forms.DockStyle.Fill;
                    xtrafrm.KeyPreview = true;
                    xtrafrm.KeyUp += new KeyEventHandler(xtrafrm_KeyUp);
                    xtrafrm.Size = new System.Drawing.Size(750, 150);
                    xtrafrm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                    xtrafrm.MinimizeBox = false;
                    xtrafrm.MaximizeBox = false;
                    xtrafrm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    xtrafrm.ShowInTaskbar = false;
                    xtrafrm.Text = "History of Order: " + ObjOrderHistory.OrderID + " (" + ObjOrderHistory.ExchangeSymbol + ")";


                    // ShowDialog runs on the thread owning the main UI form and is modal to it, so
                    // this call returns only after the dialog closes.
                    if (FenbeNor.CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                    {
                        FenbeNor.CacheManager.CacheManager.UIManagerForm.Invoke(new MethodInvoker(delegate
                        {
                            xtrafrm.ShowDialog(FenbeNor.CacheManager.CacheManager.UIManagerForm);
                        }));
                    }
                    else
                    {
                        xtrafrm.ShowDialog(FenbeNor.CacheManager.CacheManager.UIManagerForm);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Close order History

        /// <summary>
        /// Closes the history dialog when Escape is released, but only while the form is enabled;
        /// Close is marshalled to the form's own thread when needed.
        /// </summary>
        void xtrafrm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        FenbeNor.BaseControls.Controls.TxForm ObjFrm = sender as FenbeNor.BaseControls.Controls.TxForm;
                        if (ObjFrm.Enabled)
                        {
                            if (ObjFrm.InvokeRequired)
                            {
                                ObjFrm.Invoke(new MethodInvoker(delegate
                                {
                                    ObjFrm.Close();
                                }));
                            }
                            else
                            {
                                ObjFrm.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        #endregion

        #endregion

        #region GridView Functionality

        /// <summary>
        /// Takes comma-separated field names and sets each matching column's visibility; unknown
        /// names are skipped.
        /// </summary>
        private void ShowHideColumn(string columns, bool State)
        {
            string[] _clmns = columns.Split(',');
            GridColumn _clm = null;
            DevExpress.XtraGrid.Views.Grid.GridView GridView = this.grdOrderDetails.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            foreach (string s in _clmns)
            {
                _clm = GridView.Columns[s];
                if (_clm != null)
                {
                    if (grdOrderDetails.InvokeRequired)
                    {
                        grdOrderDetails.Invoke(new MethodInvoker(delegate
                        {
                            _clm.Visible = State;
                        }));
                    }
                    else
                    {
                        _clm.Visible = State;
                    }
                }
            }
        }

        /// <summary>
        /// Each comma-separated entry must have the field name before a tilde and the caption after
        /// it; entries whose field has no column are skipped.
        /// </summary>
        private void SetColumnCaption(string columns)
        {
            string[] _clmns = columns.Split(',');
            GridColumn _clm = null;
            DevExpress.XtraGrid.Views.Grid.GridView GridView = this.grdOrderDetails.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            foreach (string s in _clmns)
            {
                string[] _caption = s.Split('~');
                _clm = GridView.Columns[_caption[0]];
                if (_clm != null)
                {
                    if (grdOrderDetails.InvokeRequired)
                    {
                        // Invoke is synchronous, so the captured column and caption are used
                        // before the next loop pass replaces them.
                        grdOrderDetails.Invoke(new MethodInvoker(delegate
                        {
                            _clm.Caption = _caption[1];
                        }));
                    }
                    else
                    {
                        _clm.Caption = _caption[1];
                    }
                }
            }
        }

        #endregion

        #region PrePopulateColumns

        /// <summary>
        /// Replaces all columns with 24 fixed ones whose captions start as their field names and
        /// whose display order follows the array; Load later renames them via SetColumnCaption.
        /// </summary>
        private void PrePopulateColumns()
        {
            try
            {
                GridView GridView = this.grdOrderDetails.MainView as GridView;

                // Clearing first keeps repeated calls from adding duplicate columns.
                GridView.Columns.Clear();
                GridColumn Column = null;
                string[] Columns = new string[] { "StrategyNo", "OrderLegNo", "ClientOrderID", "OrderID", "ClientID", "ExDestination","Product",
                                                        "ExchangeSymbol", "Side", "Lot", "OrderQty", "Price", "ExecutedQty", "RemainingQty", "OrderValue",
                                                        "OrderStatus", "TransactionTimeLocal","TransactionDateLocal", "SecondaryOrderID", "LastModifiedTimeFormatted"
                , "OrderType", "TimeInForce", "StopPrice", "Action" };
                for (int i = 0; i < Columns.Length; i++)
                {
                    Column = new GridColumn();
                    Column.FieldName = Columns[i];
                    Column.Caption = Columns[i];
                    Column.Visible = true;
                    Column.VisibleIndex = i;
                    GridView.Columns.Add(Column);
                }

            }
            catch (Exception ex)
            {
                // A failure here is logged and leaves the view with whatever columns were added
                // before it.
                Log4FenbeNor.LogError("PrePopulateColumns >> " + ex.ToString());
            }
        }

        #endregion
    
    
        #region Workspace

        /// <summary>
        /// Only stored and returned; nothing else in this control reads it.
        /// </summary>
        public string WorkspaceName
        {
            set
            {
                _workspaceName = value;
            }
            get
            {
                return _workspaceName;
            }
        }


        /// <summary>
        /// Constant name identifying this widget type; it matches the RequestType used for submit
        /// requests.
        /// </summary>
        public string WidgetClassName
        {
            get 
            {
                return "STRATEGYORDERBOOK";
            }
        }

        public string WidgetClassUSymbol
        {
            get
            {
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Grid layout saving and restoring are no-ops here, and ShowGridLayoutContextMenu always
        /// returns false.
        /// </summary>
        public void SaveIGridLayout()
        {
            //Nothing To do here 
        }

        public void RestoreIDefaultGridLayout()
        {
            //Nothing To do here 
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        /// <summary>
        /// ResetData and InitializeControl have empty bodies; the grid is filled only through the
        /// Load handler and the submit request.
        /// </summary>
        public void ResetData()
        {

        }

        public void InitializeControl()
        {

        }

        /// <summary>
        /// Both SaveInternalLayout overloads always return an empty string, and both
        /// LoadInternalLayout overloads ignore their arguments.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }


        public string SaveInternalLayout(params object[] Values)
        {

            return string.Empty;
        }


        public void LoadInternalLayout(string FileName)
        {

        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        /// <summary>
        /// UIMode and SyncLink are plain stored values with no effect on this control's behaviour.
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
