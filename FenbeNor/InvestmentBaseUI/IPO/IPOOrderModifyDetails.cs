/*
 * Lets a user modify or cancel the bids of an existing IPO application and builds the request that
 * subscribers receive. Construction sets up the header grid, configures the order and payment
 * panels from the cached mode and selection, and hooks Load. Load and every change of the bound
 * list then cache the issue's limits and bid window and show the first order. On submit, the
 * parent's caption picks the path: modify validates and then populates, while cancel populates
 * from the ticked bids. Successful population raises the one ObjInvestmentMas field inside a
 * transaction through OperationCompleted, and the edit boxes are then reset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.ObjectFactory.InvestmentMaster;
using DevExpress.XtraEditors;
using System.Text.RegularExpressions;
using FenbeNor.ObjectFactory.InvestorInfo;

namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOOrderModifyDetails : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Screen for modifying or cancelling an existing IPO application. It is raised with the
        /// prepared transaction and the label "Send IPO Order" only after validation and population
        /// both succeed. When nothing is subscribed, the request is built and then discarded.
        /// </summary>
        public event OperationCompeled OperationCompleted;
        /// <summary>
        /// The request type is set only from outside, through SRequestType. Both submit paths copy
        /// it unchanged into the transaction's RequestType, so it is null there until a caller
        /// assigns it.
        /// </summary>
        string m_sRequestType = null;
        BindingList<BaseObject> _bindingSource = new BindingList<BaseObject>();
        /// <summary>
        /// The second constructor replaces this with the caller's list. With the default
        /// constructor it stays an empty list, so the Load-time refresh finds no element and binds
        /// no order, address or bids.
        /// </summary>
        BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// The order currently on screen. It is set only by lBindingList_ListChanged, to the first
        /// list element. Both populate methods read its joint-holder list and DP fields, so an
        /// order must have been bound before any submit can succeed.
        /// </summary>
        OrdersDetail _OrderDetailitem = null;

        OrdersDetail _ItemPreModifyValues = null;
        /// <summary>
        /// Replaced in LoadIPOWatch by the market-watch selection as it stands at construction.
        /// lBindingList_ListChanged later replaces that cache entry but does not refresh this
        /// field.
        /// </summary>
        InstrumentMaster ObjSymbol = new InstrumentMaster();
        public string SRequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }

        /// <summary>
        /// Replaced in LoadIPOWatch by the cached settings for the grid. Its finally block then
        /// sets the field to null, so after construction the field holds nothing.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        /// <summary>
        /// The single request object for this control. Both populate methods write into it, and
        /// btnSubmit_Click hands it to every transaction it raises. It is the same field on every
        /// submit, whether modify or cancel.
        /// </summary>
        InvestMaster ObjInvestmentMas = new InvestMaster();
        /// <summary>
        /// Scratch fields for a message resource and its '~' split. The submit handler and
        /// CheckValidation share them, so their contents after a call are whatever the last message
        /// used.
        /// </summary>
        string sData;
        string[] sArrData;
        Boolean bRet;
        /// <summary>
        /// Issue limits copied from the cached instrument on each list change and read by
        /// CheckValidation. They stay 0 until the first successful refresh, and a 0 floor or cap
        /// switches off the matching bid-1 price check.
        /// </summary>
        double lRetMax;
        decimal lLotSize;
        double lMinQty;
        double lFloorPrice;
        long lCapPrice;
        /// <summary>
        /// Bid-window bounds held as yyyyMMdd numbers. Before the first successful refresh both are
        /// 0, so any real cheque date is greater than the end bound and fails the window check.
        /// </summary>
        private long _ipoStartDate;
        private long _ipoEndDate;

        /// <summary>
        /// Exposes the bound order. It is written internally by lBindingList_ListChanged and read
        /// by both populate methods.
        /// </summary>
        public OrdersDetail OrderDetailitem
        {
            get { return _OrderDetailitem; }
            set { _OrderDetailitem = value; }
        }

        private TxGrid _IPOOMHeaderGrid;
        /// <summary>
        /// Points at the designer's IPOWatchGrid once a constructor runs. BindSelectedRow binds
        /// through this property, so a different grid assigned from outside would receive the
        /// instrument row instead.
        /// </summary>
        public TxGrid IPOOMHeaderGrid
        {
            get { return _IPOOMHeaderGrid; }
            set { _IPOOMHeaderGrid = value; }
        }
        /// <summary>
        /// Default constructor: the order type comes from the market-watch selection. This
        /// constructor does not subscribe to any list changes.
        /// </summary>
        public IPOOrderModifyDetails()
        {
            // The designer controls must exist before LoadIPOWatch configures the grid and before
            // OrderDetails gets its handler.
            InitializeComponent();
            LoadIPOWatch();

            // From here on, the header-grid property and the watch grid are the same control.
            IPOOMHeaderGrid = IPOWatchGrid;

            // Removing the handler before adding it keeps a single subscription.
            OrderDetails.OrderValueChanged -= new TxEditValueChanged(OrderDetails_OrderValueChanged);
            OrderDetails.OrderValueChanged += new TxEditValueChanged(OrderDetails_OrderValueChanged);

            // "M" selects modify and "C" selects cancel. Any other mode leaves the order type
            // unset.
            if (CacheManager.CacheManager.IpoOrderBookMode.Equals("M"))
            {
                // IpoOrderBookMode and the market-watch selection must be set before this
                // constructor runs. No try block surrounds this code, so a null there throws
                // straight to the caller.
                if (CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOBookBuildingFlag == "Fixed Price")
                {
                    // This constructor passes "Fixed" for fixed-price issues and "BOOK" otherwise,
                    // and takes the flag from the market-watch item rather than the order-book
                    // item.
                    OrderDetails.SetOrderType("Fixed", "MOD", false);
                }
                else
                {
                    OrderDetails.SetOrderType("BOOK", "MOD", true);
                }
            }
            else if (CacheManager.CacheManager.IpoOrderBookMode.Equals("C"))
            {
                if (CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOBookBuildingFlag == "Fixed Price")
                {
                    // Cancel mode picks the same first and third arguments as modify, with "CAN"
                    // in place of "MOD".
                    OrderDetails.SetOrderType("Fixed", "CAN", false);
                }
                else
                {
                    OrderDetails.SetOrderType("BOOK", "CAN", true);
                }
            }
        }
        /// <summary>
        /// This constructor is used with a live list. Every list change rebinds the header grid,
        /// the address and the bids from the first item in the list. The order type and payment
        /// type come from the order-book selection. Any exception is logged and the control is left
        /// partly set up.
        /// </summary>
        public IPOOrderModifyDetails(BindingList<BaseObject> lBindingList, BaseObject lReqObject)
        {
            // Every setup step is inside this try. A failure at any step skips all later steps.
            // For example, a throwing instrument lookup leaves the order and payment panels unset
            // and the address panel enabled.
            try
            {
                InitializeComponent();
                LoadIPOWatch();
                IPOOMHeaderGrid = IPOWatchGrid;
                // The caller's list is kept by reference. lBindingList_ListChanged reads its first
                // element, so a null list makes the Count test there throw, and that catch logs
                // it.
                m_DataBind = lBindingList;

                OrderDetails.OrderValueChanged -= new TxEditValueChanged(OrderDetails_OrderValueChanged);
                OrderDetails.OrderValueChanged += new TxEditValueChanged(OrderDetails_OrderValueChanged);
                // The order-book selection must be set before this constructor runs. A lookup that
                // throws jumps to the catch before the list handler is attached.
                InstrumentMaster lModifyMaster = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];
                if (lBindingList != null)
                {
                    // Removing before adding keeps exactly one ListChanged handler on the list.
                    lBindingList.ListChanged -= new ListChangedEventHandler(lBindingList_ListChanged);
                    lBindingList.ListChanged += new ListChangedEventHandler(lBindingList_ListChanged);
                }
           
            // A mode other than "M" or "C" configures neither panel, but the address panel below
            // is still disabled.
            if (CacheManager.CacheManager.IpoOrderBookMode.Equals("M"))
            {
                // For a non-EQ series the third SetOrderType argument is always false, whatever
                // the book-building flag says.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Series == "EQ")
                {
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem.BookBuildingFlag == "Fixed Price")
                    {
                        OrderDetails.SetOrderType("BOOK", "MOD", Convert.ToBoolean(false));
                    }
                    else
                    {
                        OrderDetails.SetOrderType("BOOK", "MOD", Convert.ToBoolean(true));
                    }
                }
                else
                {
                    OrderDetails.SetOrderType("BOOK", "MOD", Convert.ToBoolean(false));
                }
                // A null PaymentMode makes Equals throw, which skips the rest of setup, including
                // disabling the address panel.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode.Equals("Investment Account"))
                {
                    // In modify mode the payment panel is locked only for investment-account
                    // orders. In cancel mode it is always locked, as below.
                    PaymentDetails.Enabled = false;
                    PaymentDetails.SetPaymentType("Investment A/C", "MOD", true);
                }
                else
                {
                    // Any payment text other than exactly "Investment Account" is shown as
                    // Cheque/DD, and the panel stays enabled in modify mode.
                    PaymentDetails.SetPaymentType("Cheque/DD", "MOD", true);
                }

            }
            else if (CacheManager.CacheManager.IpoOrderBookMode.Equals("C"))
            {
                // Cancel mode applies the same series and book-building rules as modify, passing
                // "CAN" as the second argument.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Series == "EQ")
                {
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem.BookBuildingFlag == "Fixed Price")
                    {
                        OrderDetails.SetOrderType("BOOK", "CAN", Convert.ToBoolean(false));
                    }
                    else
                    {
                        OrderDetails.SetOrderType("BOOK", "CAN", Convert.ToBoolean(true));
                    }
                }
                else
                {
                    OrderDetails.SetOrderType("BOOK", "CAN", Convert.ToBoolean(false));
                }
                
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode.Equals("Investment Account"))
                {
                    PaymentDetails.SetPaymentType("Investment A/C", "CAN", true);
                }
                else
                {
                    PaymentDetails.SetPaymentType("Cheque/DD", "CAN", true);
                }
                PaymentDetails.Enabled = false;
            }
            // The address panel is always read-only on this screen.
            addressInformation1.Enabled = false;
            }
            catch (Exception ex)
            {
                // After a failure, a ListChanged subscription made before it stays in place, so
                // later list changes still refresh the screen.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The event delivers the new order value as its sender, and that value becomes the cheque
        /// amount.
        /// </summary>
        void OrderDetails_OrderValueChanged(object sender, EventArgs e)
        {
            // PaymentDetails listens to OrderDetails through this handler, so editing any bid
            // updates the cheque amount box without a separate refresh.
            PaymentDetails.ChequeAmount.EditValue = sender;
        }

        /// <summary>
        /// This handler refreshes the price band, lot size, minimum quantity, retail maximum and
        /// bid window from the cached instrument. It then binds the first order in the list. It
        /// runs from Load and on every list change.
        /// </summary>
        void lBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                string istrDate, iendDate;
                //Refresh the StockInfo
                InstrumentMaster lIPOStockInfo = null;
               // The instrument is looked up again on each call from the order-book selection's
               // symbol, so a selection that changed since the last refresh brings in a different
               // issue. If the lookup throws, no limit is refreshed.
               lIPOStockInfo = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];
                //get the min and max investment values
                BindSelectedRow(lIPOStockInfo);
                // This replaces the shared market-watch selection with the instrument of the
                // selected order.
                CacheManager.CacheManager.IPOMarketWatchSelectedItem = lIPOStockInfo;
                // The cap is stored as a long and the floor as a double. CheckValidation compares
                // both with double bid prices, so the cap never has a fraction.
                lCapPrice = lIPOStockInfo.IPOStockInfo.IPOCapPrice;
                lRetMax = lIPOStockInfo.IPOStockInfo.IPORetailInvMaxVal;
                lLotSize = lIPOStockInfo.IPOStockInfo.IPOLotSize;
                // The minimum quantity becomes a double because CheckValidation compares it with
                // the truncated long quantities.
                lMinQty = Convert.ToDouble(lIPOStockInfo.IPOStockInfo.IPOMinOrdQty);
                lFloorPrice = lIPOStockInfo.IPOStockInfo.IPOFloorPrice;
            //get the dates
            istrDate = lIPOStockInfo.IPOStockInfo.IPOBidStartDate;
            iendDate = lIPOStockInfo.IPOStockInfo.IPOBidEndDate;
            // Both dates are reduced to yyyyMMdd and then read as longs. Comparing those numbers
            // follows calendar order, because a later year, month or day always gives a larger
            // number. An unparsable date string throws, and the catch below logs it, leaving the
            // bounds as they were.
            istrDate = DateTime.Parse(istrDate).ToString("yyyyMMdd");
            iendDate = DateTime.Parse(iendDate).ToString("yyyyMMdd");
            // Any date DateTime.Parse accepts formats as eight digits, so these TryParse calls
            // succeed. A failure would leave 0 in the bound.
            long.TryParse(istrDate, out _ipoStartDate);
            long.TryParse(iendDate, out _ipoEndDate);
            // Only the first element is shown. The remaining elements of the list are ignored.
            if (m_DataBind.Count > 0)
            {
                // The as-cast yields null for an element that is not an OrdersDetail. The member
                // access after it then throws, the catch logs it, and the previous binding stays
                // on screen.
                OrdersDetail _item = m_DataBind[0] as OrdersDetail;
                // A new single-row list is built on each refresh, so the vertical grid shows just
                // one joint-holder entry for the current order.
                BindingList<JointDPDetailInfo> _AddressInfo = new BindingList<JointDPDetailInfo>();
                OrderDetailitem = _item;
                // Only the first joint-holder entry is read, and an empty list throws here. By
                // then OrderDetailitem already points at the new order, so a later submit uses it.
                JointDPDetailInfo jointDPDetailInfo = (JointDPDetailInfo)_item.JointDPDetailInfoList[0];
                // The client name is set on the entry itself, so the address grid row shows the
                // order's client name. The populate methods later read the PAN from this same
                // entry.
                jointDPDetailInfo.ClientName = _item.ClientName;
                _AddressInfo.Add(jointDPDetailInfo);
                // List changes may arrive off the UI thread, so control updates are marshalled
                // through Invoke.
                if (InvokeRequired)
                {
                    // Invoke waits for the UI thread to run the assignment. The address grid is
                    // therefore bound before the bid panel below is rebound.
                    this.Invoke(new MethodInvoker(() => addressInformation1.XtraVGrid.DataSource = _AddressInfo));
                }
                else
                {
                    addressInformation1.XtraVGrid.DataSource = _AddressInfo;
                }

                // This keeps a reference to the order as it was before editing, not a separate
                // copy.
                _ItemPreModifyValues = _item;
                // The bid panel follows the same marshalling rule: through Invoke when off the UI
                // thread, directly when on it.
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => OrderDetails.BindIPOBidModifyByLegs(_item)));
                }
                else
                {
                    OrderDetails.BindIPOBidModifyByLegs(_item);
                }
            }
            }
            catch (Exception ec)
            {
                Log4FenbeNor.LogError(ec.ToString());
            }
        }

        /// <summary>
        /// Grid setup runs before the constructor reads any cache selection. The full settings are
        /// applied only when the English resource file exists.
        /// </summary>
        public void LoadIPOWatch()
        {
            // The try covers the theme hook, the settings copy and the Load subscription. Any
            // exception is logged, and the finally block still clears the settings field.
            try
            {
                // The theme handler runs later, outside this try block. An unknown theme name
                // makes Enum.Parse throw there. Matching on the theme name ignores case.
                LookAndFeel.StyleChanged += (s, e) =>
                {
                    // CurrentTheme is read when the style changes, not when the handler is
                    // attached, so a theme chosen later still reaches the grid.
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        Dapfor.Net.Theming.KnownTheme knownTheme = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        IPOWatchGrid.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(knownTheme);
                    }
                    else
                    {
                        // Without a current theme the grid uses a fixed built-in theme from the
                        // grid library.
                        IPOWatchGrid.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    }
                };

                // Without this file the grid keeps its designer defaults. Only the settings below
                // this block still apply.
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {
                    // The settings come from the grid-settings cache under a fixed key. The
                    // assignments that follow copy its values onto the grid one property at a
                    // time.
                    m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("IPOOrderADDWatch");
                    // Zero values are hidden whatever the cached settings say, while the display
                    // of negatives follows them.
                    IPOWatchGrid.ShowZeroValue = false;
                    IPOWatchGrid.ShowNegative = m_GridSettingMaster.ShowNegative;
                    Manager mLanguageResource = new Manager();
                    // The language resources are loaded from the same folder whose English file
                    // was just checked.
                    mLanguageResource.ResourceManager(ResourceTypes.AllFiles, "English", "en-US", Application.StartupPath + "\\CFG\\Language\\");
                    // The column layout is restored from a file under the startup path. The
                    // pattern, header and column settings that follow are assigned after it, so
                    // they are applied on top of the restored layout.
                    IPOWatchGrid.RestoreLayout(System.Windows.Forms.Application.StartupPath + @"\CFG\Layout\IPOOrderMODWatch_Grid.XML");
                    IPOWatchGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    IPOWatchGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    IPOWatchGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;

                    IPOWatchGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    IPOWatchGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    IPOWatchGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    IPOWatchGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    IPOWatchGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                    IPOWatchGrid.SearchField = m_GridSettingMaster.SearchField;
                    IPOWatchGrid.SearchType = m_GridSettingMaster.SearchType;
                    IPOWatchGrid.MatchType = m_GridSettingMaster.MatchType;

                    // The selection colour comes from the application-wide colour settings, while
                    // the highlight colour comes from this grid's settings.
                    IPOWatchGrid.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    IPOWatchGrid.Highlighting.Color = m_GridSettingMaster.HighlightColor;
                    IPOWatchGrid.NotifyRowChange = m_GridSettingMaster.NotifyRowChange;
                    // These line settings are assigned after the layout restore, so they hold
                    // whatever the layout file contains.
                    IPOWatchGrid.Appearance.HorizontalLines = true;
                    IPOWatchGrid.Appearance.VerticalLines = true;
                    IPOWatchGrid.Appearance.HorizontalLinesColor = Color.DarkGray;
                    IPOWatchGrid.Appearance.VerticalLinesColor = Color.DarkGray;
                    //set the header autostretch property
                    IPOWatchGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    // Header settings are refreshed after the auto-stretch flag is set, and the
                    // fixed-column count is applied to the first header level after that.
                    IPOWatchGrid.UpdateHeaderSettings();
                    IPOWatchGrid.Headers[0].FixedColumns.Count = m_GridSettingMaster.FixedColumns;
                }

                
                // Single-row selection is forced even when the settings block above was skipped.
                IPOWatchGrid.Selection.MultipleEnabled = false;
                // This reads the field before the finally block clears it. When the resource file
                // is missing, it is the instance created at declaration.
                IPOWatchGrid.EnableOneTimeSort = m_GridSettingMaster.EnableOneTimeSort;
                ObjSymbol = CacheManager.CacheManager.IPOMarketWatchSelectedItem;
                // Load is subscribed here, once for each call of this method. Each constructor
                // calls it once, so the Load-time refresh runs once. An exception earlier in the
                // try skips this line, and then no refresh happens on Load.
                this.Load += new EventHandler(IPOOrderModifyDetails_Load);
            }
            catch (Exception ec)
            {
                Log4FenbeNor.LogError(ec.ToString());
            }
            finally
            {
                // The settings object is released after the values are copied. Later code must not
                // read this field again.
                m_GridSettingMaster = null;
            }
        }
        /// <summary>
        /// The handler ignores both arguments, so passing a null sender gives the same refresh as a
        /// real list change.
        /// </summary>
        void IPOOrderModifyDetails_Load(object sender, EventArgs e)
        {
            // Load replays an ItemAdded at index 0, so the first binding happens once the control
            // exists.
            lBindingList_ListChanged(null, new ListChangedEventArgs(ListChangedType.ItemAdded, 0));
        }
        /// <summary>
        /// The one instrument is wrapped in a single-row list for the header grid. Nothing is bound
        /// once that grid is disposed.
        /// </summary>
        public void BindSelectedRow(InstrumentMaster ObjIPOOrderDetail)
        {
            // A null header grid or a failing bind is only logged. The caller still goes on to
            // refresh the limits.
            try
            {
                BindingList<InstrumentMaster> objDataList = new BindingList<InstrumentMaster>();
                objDataList.Add(ObjIPOOrderDetail);
                if (!IPOOMHeaderGrid.IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        // Invoke is synchronous, so the header row is bound before the caller
                        // replaces the cached market-watch selection.
                        this.Invoke(new MethodInvoker(() => IPOOMHeaderGrid.DataSource = objDataList));
                        
                    }
                    else
                    {
                        IPOOMHeaderGrid.DataSource = objDataList;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Method to Validate and Modify an IPO Order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The mode is chosen from the caption text of the host container. Modification
            // validates first; any other caption takes the cancel path.
            if (this.Parent.Text == "IPO Order Modification")
            {
                // CheckValidation repeats the caption test and returns false for any other
                // caption, so this branch proceeds only on the modification screen.
                if (CheckValidation() == true)
                {
                    // Population runs only after validation has passed. False means an exception
                    // was logged; nothing is raised and the fields keep their edits.
                    if (PopulateIPOOrderDeatils() == true)
                    {
                        UIManagerTransactions lItemTrans = new UIManagerTransactions();
                        lItemTrans.RequestObject = ObjInvestmentMas;
                        lItemTrans.RequestType = m_sRequestType;
                        // A new unique number tags each submission, so submitting the same order
                        // twice gives two different IDs.
                        lItemTrans.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                        // With no subscriber the request is built but goes nowhere, and the fields
                        // are still cleared afterwards.
                        if (OperationCompleted != null)
                        {
                            this.OperationCompleted(lItemTrans, "Send IPO Order");
                        }
                        lItemTrans = null;
                        // The fields are cleared only once population succeeded.
                        ClearFields();
                    }
                }
            }
            else
            {
                //Input Validation

                if (this.Parent.Text == "IPO Order Cancellation" && OrderDetails.objchkOrder1.Checked != true && OrderDetails.objchkOrder2.Checked != true && OrderDetails.objchkOrder3.Checked != true)
                {
                    // Resource strings hold "message~caption". The text before '~' is the message
                    // body and the text after it is the dialog title. A missing resource falls
                    // back to the literal shown.
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPOVALIDCHECKCANCELORDER");
                    if (sData == null)
                    {
                        sData = "Please select atleast one bid to cancel?~IPO Order Cancellation";
                    }
                    // The resource text must contain '~'. Without it the split gives one element,
                    // and reading index 1 throws out of this handler, which has no try.
                    sArrData = sData.Split('~');
                    // The dialog is owned by the main form held in the cache. The return leaves
                    // the fields and the request object untouched.
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A caption other than the cancellation text skips the tick check and goes
                // straight to cancel population.
                if (PopulateIPOOrderCancelDeatils() == true)
                {
                    UIManagerTransactions lItemTrans = new UIManagerTransactions();
                    lItemTrans.RequestObject = ObjInvestmentMas;
                    lItemTrans.RequestType = m_sRequestType;
                    lItemTrans.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    if (OperationCompleted != null)
                    {
                        this.OperationCompleted(lItemTrans, "Send IPO Order");
                    }
                    lItemTrans = null;
                }
                // The fields are cleared whether or not population succeeded.
                ClearFields();
            }
        }
        /// <summary>
        /// This returns true only when every modification rule passes or is confirmed. Messages are
        /// shown and focus moves to the first failing field.
        /// </summary>
        public virtual bool CheckValidation()
        {
            // The local result starts false and becomes true only at the end of the modification
            // branch, so every early return reports failure.
            bool bRet = false;
            Boolean bid1Unchanged = false;
            Boolean bid2Unchanged = false;
            Boolean bid3Unchanged = false;
            double IBidQty1Value = 0.00;
            double IBidQty2Value = 0.00;
            double IBidQty3Value = 0.00;
            long lBidQty1 = 0;
            long lBidQty2 = 0;
            long lBidQty3 = 0;
            // A null EditValue leaves the quantity at 0, the same as text that does not parse. The
            // lot and minimum checks skip a box only when its text is empty.
            if (OrderDetails.BidQty1.EditValue != null)
                double.TryParse(OrderDetails.BidQty1.EditValue.ToString(), out IBidQty1Value);
            // Casting to long truncates toward zero, so 99.9 becomes 99. Text that does not parse
            // leaves 0.
            lBidQty1 = (long)IBidQty1Value;
            if (OrderDetails.BidQty2.EditValue != null)
                double.TryParse(OrderDetails.BidQty2.EditValue.ToString(), out IBidQty2Value);
            lBidQty2 = (long)IBidQty2Value;
            if (OrderDetails.BidQty3.EditValue != null)
                double.TryParse(OrderDetails.BidQty3.EditValue.ToString(), out IBidQty3Value);
            lBidQty3 = (long)IBidQty3Value;
            double dBidPrice1 = 0.00;
            double dBidPrice2 = 0.00;
            double dBidPrice3 = 0.00;
            // Prices are parsed the same way. Several price rules below read 0 as no price,
            // whether the box was empty or held text that does not parse.
            if (OrderDetails.BidPrice1.EditValue != null)
                double.TryParse(OrderDetails.BidPrice1.EditValue.ToString(), out dBidPrice1);
            if (OrderDetails.BidPrice2.EditValue != null)
                double.TryParse(OrderDetails.BidPrice2.EditValue.ToString(), out dBidPrice2);
            if (OrderDetails.BidPrice3.EditValue != null)
                double.TryParse(OrderDetails.BidPrice3.EditValue.ToString(), out dBidPrice3);
            double dBidValue1 = 0.00;
            double dBidValue2 = 0.00;
            double dBidValue3 = 0.00;
            // Bid values are read from the value boxes, not computed here as quantity times price.
            // Only the retail-maximum prompts use them.
            if (OrderDetails.BidValue1.EditValue != null)
                double.TryParse(OrderDetails.BidValue1.EditValue.ToString(), out dBidValue1);
            if (OrderDetails.BidValue2.EditValue != null)
                double.TryParse(OrderDetails.BidValue2.EditValue.ToString(), out dBidValue2);
            if (OrderDetails.BidValue3.EditValue != null)
                double.TryParse(OrderDetails.BidValue3.EditValue.ToString(), out dBidValue3);
            double ITotalPrice = 0.00;
            if (OrderDetails.OrderValue.EditValue != null)
                double.TryParse(OrderDetails.OrderValue.EditValue.ToString(), out ITotalPrice);
            // This parse runs before the try block. A null or unparsable ChequeDate therefore
            // throws out of CheckValidation instead of being logged. It also runs for every
            // payment mode, not only for cheques.
            string strpDate = (DateTime.Parse(PaymentDetails.ChequeDate.EditValue.ToString())).ToString("yyyyMMdd");
            // The cheque date becomes a yyyyMMdd number so it can be compared with the bid-window
            // bounds cached on the last refresh.
            long lpDate = 0;
            long.TryParse(strpDate, out lpDate);
            try
            {
                if (this.Parent.Text == "IPO Order Modification")
                {
                    // An empty application number stops validation at once and moves focus there,
                    // whether or not that box is enabled.
                    if (OrderDetails.ApplicationNumber.Text == "")
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_APPLICATIONNONULL");
                        if (sData == null)
                        {
                            sData = "Application Number cannot be empty?~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        OrderDetails.ApplicationNumber.Focus();
                        return bRet;
                    }
                    // A bid counts as unchanged when its value text equals the value captured
                    // before editing, or when no previous value was captured. If all three bids
                    // are unchanged, modification is refused.
                    if (OrderDetails.PrevOrderValue1 == OrderDetails.BidValue1.Text || OrderDetails.PrevOrderValue1 == null)
                    {
                        bid1Unchanged = true;
                    }
                    if (OrderDetails.PrevOrderValue2 == OrderDetails.BidValue2.Text || OrderDetails.PrevOrderValue2 == null)
                    {
                        bid2Unchanged = true;
                    }
                    if (OrderDetails.PrevOrderValue3 == OrderDetails.BidValue3.Text || OrderDetails.PrevOrderValue3 == null)
                    {
                        bid3Unchanged = true;
                    }
                    if (OrderDetails.PrevTotalValue != OrderDetails.OrderValue.Text)
                    {
                        string PrevTotalvalue = OrderDetails.PrevTotalValue;
                    }
                    if (bid1Unchanged == true && bid2Unchanged == true && bid3Unchanged == true)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_INVALIDBID");
                        if (sData == null)
                        {
                            sData = "Atleast one Bid should be changed~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return bRet;
                    }
                    // Payment fields are checked only for the exact mode text "Cheque". An
                    // investment-account order, or any other mode text, goes straight to the bid
                    // checks with its bank fields unchecked.
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Cheque")
                    {
                        if (PaymentDetails.DrawnOnBank.Text == string.Empty)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BANKNAME");
                            if (sData == null)
                            {
                                sData = "Bank Name cannot be empty~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Focus moves and the method returns only when the field is enabled.
                            // When the field is disabled, the message is shown and checking
                            // continues with the next rule.
                            if (PaymentDetails.DrawnOnBank.Enabled == true)
                            {
                                PaymentDetails.DrawnOnBank.Focus();
                                return bRet;
                            }
                        }
                        // The same show-then-maybe-return pattern covers the cheque number,
                        // branch, amount and date in that order. The first failing enabled field
                        // ends validation.
                        if (PaymentDetails.ChequeDDNo.Text == string.Empty)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUEDD_NUMBER");
                            if (sData == null)
                            {
                                sData = "Cheque or DD No cannot be empty~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (PaymentDetails.ChequeDDNo.Enabled == true)
                            {
                                PaymentDetails.ChequeDDNo.Focus();
                                return bRet;
                            }
                        }
                        if (PaymentDetails.BranchName.Text == string.Empty)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BRANCHNAME");
                            if (sData == null)
                            {
                                sData = "Branch Name cannot be empty~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (PaymentDetails.BranchName.Enabled == true)
                            {
                                PaymentDetails.BranchName.Focus();
                                return bRet;
                            }
                        }
                        if (PaymentDetails.ChequeAmount.Text == string.Empty)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUEDD_AMOUNT");
                            if (sData == null)
                            {
                                sData = "Cheque or DD Amount cannot be empty~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (PaymentDetails.ChequeAmount.Enabled == true)
                            {
                                PaymentDetails.ChequeAmount.Focus();
                                return bRet;
                            }
                        }
                        if (PaymentDetails.ChequeDate.Text == string.Empty)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUEDATE");
                            if (sData == null)
                            {
                                sData = "Cheque or DD Date cannot be empty~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (PaymentDetails.ChequeAmount.Enabled == true)
                            {
                                PaymentDetails.ChequeAmount.Focus();
                                return bRet;
                            }
                        }
                        // The cheque date must lie inside the bid window, including the start and
                        // end days themselves. The values compared are the yyyyMMdd longs built
                        // here and in lBindingList_ListChanged.
                        if (lpDate < _ipoStartDate || lpDate > _ipoEndDate)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("CHEQUE_DATE_VALIDATION");
                            if (sData == null)
                            {
                                sData = "Cheque Date should be between IPO Start date and End date~IPO Order Entry";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (PaymentDetails.ChequeDate.Enabled == true)
                            {
                                PaymentDetails.ChequeDate.Focus();
                                return bRet;
                            }
                        }
                        // Together with the next check, this means the cheque amount must equal
                        // the order value exactly as doubles. Any difference, larger or smaller,
                        // stops submission.
                        if (Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) > Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUE_AMOUNT_GREATER");
                            if (sData == null)
                            {
                                sData = "Cheque Amount is Greater than order value Amount.?~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Unlike the other payment checks, an amount above the order value
                            // returns false whether or not the amount box is enabled.
                            return bRet;
                        }
                        if (Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) < Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUE_AMOUNT_LESSER");
                            if (sData == null)
                            {
                                sData = "Cheque Amount is Less than the Order Value Amount. Can't Proceed~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // A smaller amount ends validation only when the amount box is
                            // enabled. When it is disabled, the message shows and the bid checks
                            // go on.
                            if (PaymentDetails.ChequeAmount.Enabled == true)
                            {
                                PaymentDetails.ChequeAmount.Focus();
                                return bRet;
                            }
                        }
                    }
                    // A quantity passes when it is an exact multiple of the lot size. With a lot
                    // of 50, 150 passes and 120 fails, since 120 % 50 = 20. Empty boxes are
                    // skipped. The quantity was truncated to a whole number first, so 150.7 is
                    // checked as 150.
                    if (OrderDetails.BidQty1.Text != "" && lBidQty1 % Convert.ToDouble(lLotSize) != 0)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BID1LOT");
                        if (sData == null)
                        {
                            sData = "Bid1 is not Multiple of Lot size~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Focus moves to the first failing box that is enabled. A disabled box
                        // only shows its message, so with BidQty1 disabled the bid-2 lot check
                        // still runs.
                        if (OrderDetails.BidQty1.Enabled == true)
                        {
                            OrderDetails.BidQty1.Focus();
                            return bRet;
                        }
                    }
                    // Bid 2 uses the same lot rule. A lot size of 0, as before the first refresh,
                    // makes the remainder NaN, which never equals 0, so every non-empty quantity
                    // fails.
                    if (OrderDetails.BidQty2.Text != "" && lBidQty2 % Convert.ToDouble(lLotSize) != 0)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BID2LOT");
                        if (sData == null)
                        {
                            sData = "Bid2 is not Multiple of Lot size~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (OrderDetails.BidQty2.Enabled == true)
                        {
                            OrderDetails.BidQty2.Focus();
                            return bRet;
                        }
                    }
                    if (OrderDetails.BidQty3.Text != "" && lBidQty3 % Convert.ToDouble(lLotSize) != 0)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BID3LOT");
                        if (sData == null)
                        {
                            sData = "Bid3 is not Multiple of Lot size~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (OrderDetails.BidQty3.Enabled == true)
                        {
                            OrderDetails.BidQty3.Focus();
                            return bRet;
                        }
                    }
                    // check for the minimum bid qty
                    if (OrderDetails.BidQty1.Enabled && OrderDetails.BidQty1.Text != "" && lBidQty1 < lMinQty)
                    {
                        // The minimum applies only to enabled, non-empty boxes. With a minimum of
                        // 100, a bid of 50 fails and 100 passes. The inner Enabled test repeats
                        // the outer one, so a failure here always returns.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_MINQTY1");
                        if (sData == null)
                        {
                            sData = "Bid1 cannot be less than Minimum Qty~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (OrderDetails.BidQty1.Enabled == true)
                        {
                            OrderDetails.BidQty1.Focus();
                            return bRet;
                        }
                    }
                    if (OrderDetails.BidQty2.Enabled && OrderDetails.BidQty2.Text != "" && lBidQty2 < lMinQty)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_MINQTY2");
                        if (sData == null)
                        {
                            sData = "Bid2 cannot be less than Minimum Qty~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (OrderDetails.BidQty2.Enabled == true)
                        {
                            OrderDetails.BidQty2.Focus();
                            return bRet;
                        }
                    }
                    if (OrderDetails.BidQty3.Enabled && OrderDetails.BidQty3.Text != ""&& lBidQty3 < lMinQty)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_MINQTY3");
                        if (sData == null)
                        {
                            sData = "Bid3 cannot be less than Minimum Qty~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (OrderDetails.BidQty3.Enabled == true)
                        {
                            OrderDetails.BidQty3.Focus();
                            return bRet;
                        }
                    }
                    // The floor and cap check on bid 1 applies only when cut-off is unticked. Each
                    // bound is enforced only when both it and the price are above zero, so a 0
                    // floor or cap switches that bound off.
                    if (!Convert.ToBoolean(OrderDetails.CutOffPrice.Checked))
                    {
                        // With a floor of 95, a price of 94.5 fails and 95 passes. A price of 0,
                        // meaning empty or unparsable, skips the floor test.
                        if (dBidPrice1 > 0.00 && lFloorPrice > 0.00)
                        {
                            if (dBidPrice1 < lFloorPrice)
                            {
                                sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CAPPRICE1");
                                if (sData == null)
                                {
                                    sData = "Price1 cannot be less than Floor price~IPO Order Entry";
                                }
                                sArrData = sData.Split('~');
                                XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                                if (OrderDetails.BidPrice1.Enabled == true)
                                {
                                    OrderDetails.BidPrice1.Focus();
                                    return bRet;
                                }
                            }
                        }
                        // With a cap of 100, a bid-1 price of 100.5 fails and 100 passes. Because
                        // the cap is a long, a fractional cap from the cache cannot be represented
                        // here.
                        if (dBidPrice1 > 0.00 && lCapPrice > 0)
                        {
                            if (dBidPrice1 > lCapPrice)
                            {
                                sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CAPPRICE1");
                                if (sData == null)
                                {
                                    sData = "Price1 cannot be be more than Cap price~IPO Order Entry";
                                }
                                sArrData = sData.Split('~');
                                XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                                if (OrderDetails.BidPrice1.Enabled == true)
                                {
                                    OrderDetails.BidPrice1.Focus();
                                    return bRet;
                                }
                            }
                        }
                    }
                    // Bids 2 and 3 are checked against the band whenever their price box is
                    // enabled and not empty, whatever the cut-off setting is. Unlike bid 1, a 0
                    // cap here rejects any positive price.
                    if (OrderDetails.BidPrice2.Enabled&&OrderDetails.BidPrice2.Text != "")
                    {
                        // With a floor of 95 and a cap of 100, a bid-2 price of 94 or 101 fails,
                        // while 95 through 100 pass. The inner Enabled test repeats the outer one,
                        // so a failure always returns.
                        if (dBidPrice2 > lCapPrice || dBidPrice2 < lFloorPrice)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CAPPRICE2");
                            if (sData == null)
                            {
                                sData = "Price2 cannot be more than Cap price and less than Floor price~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (OrderDetails.BidPrice2.Enabled == true)
                            {
                                OrderDetails.BidPrice2.Focus();
                                return bRet;
                            }
                        }
                    }
                    if (OrderDetails.BidPrice3.Enabled && OrderDetails.BidPrice3.Text != "")
                    {
                        if (dBidPrice3 > lCapPrice || dBidPrice3 < lFloorPrice)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CAPPRICE3");
                            if (sData == null)
                            {
                                sData = "Price3 cannot be more than Cap price and less than Floor price~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            if (OrderDetails.BidPrice3.Enabled == true)
                            {
                                OrderDetails.BidPrice3.Focus();
                                return bRet;
                            }
                        }
                    }
                    // A quantity without a price fails here. These checks run after the band
                    // checks, which skipped empty bid-2 and bid-3 prices, and for bid 1 a 0 price
                    // skipped both the floor and the cap.
                    if (OrderDetails.BidQty1.Enabled && OrderDetails.BidQty1.Text != "" && OrderDetails.BidPrice1.Text == "")
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PRICE1");
                        if (sData == null)
                        {
                            sData = "Price1 cannot be empty~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (OrderDetails.BidPrice1.Enabled == true)
                        {
                            OrderDetails.BidPrice1.Focus();
                            return bRet;
                        }
                    }
                    if (OrderDetails.BidQty2.Enabled && OrderDetails.BidQty2.Text != "" && OrderDetails.BidPrice2.Text == "")
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PRICE2");
                        if (sData == null)
                        {
                            sData = "Price2 cannot be empty~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (OrderDetails.BidPrice2.Enabled == true)
                        {
                            OrderDetails.BidPrice2.Focus();
                            return bRet;
                        }
                    }
                    if (OrderDetails.BidQty3.Enabled && OrderDetails.BidQty3.Text != "" && OrderDetails.BidPrice3.Text == "")
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PRICE3");
                        if (sData == null)
                        {
                            sData = "Price3 cannot be empty~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (OrderDetails.BidPrice3.Enabled == true)
                        {
                            OrderDetails.BidPrice3.Focus();
                            return bRet;
                        }
                    }
                    // To check for same bids more than once
                    // Bid 1, Bid 2 and Bid 3 are the same
                    if (dBidPrice2 > 0.00 && dBidPrice3 > 0.00 && lBidQty1 == lBidQty2 && lBidQty2 == lBidQty3 && dBidPrice1 == dBidPrice2 && dBidPrice2 == dBidPrice3)
                    {
                        // Bids count as duplicates when their truncated quantities and parsed
                        // prices are equal. These prompts only warn. With all three bids at 100
                        // shares and 95, this prompt and then each of the three pair prompts below
                        // appear, four in all, unless one is answered No.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDVAL4");
                        if (sData == null)
                        {
                            sData = "Bid 1, Bid 2 and Bid 3 values are Equal. Do u want to continue?~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        // Only an answer of No returns false. Yes moves on to the next check.
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                        {
                            return bRet;
                        }
                    }
                    // Bid 1 and Bid 2 are the same
                    if (dBidPrice2 > 0.00 && lBidQty1 == lBidQty2 && dBidPrice1 == dBidPrice2)
                    {

                        // A pair check needs only the later bid's price above zero. So two bids
                        // with empty quantities, both read as 0, and equal positive prices still
                        // trigger the prompt.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDVAL2");
                        if (sData == null)
                        {
                            sData = "Bid 1 and Bid 2 values are Equal. Do u want to continue?~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                        {
                            return bRet;
                        }

                    }
                    // Bid 2 and Bid 3 are the same
                    if (dBidPrice3 > 0.00 && lBidQty2 == lBidQty3 && dBidPrice2 == dBidPrice3)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDVAL3");
                        if (sData == null)
                        {
                            sData = "Bid 2 and Bid 3 values are Equal. Do u want to continue?~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                        {
                            return bRet;
                        }
                    }
                    // Bid 1 and Bid 3 are the same
                    if (dBidPrice3 > 0.00 && lBidQty1 == lBidQty3 && dBidPrice1 == dBidPrice3)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDVAL1");
                        if (sData == null)
                        {
                            sData = "Bid 1 and Bid 3 values are Equal. Do u want to continue?~IPO Order Modify";
                        }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                        {
                            return bRet;
                        }
                    }
                    // The bid values must all sit on the same side of the retail maximum. A value
                    // of 0 marks an unused bid and is ignored. With a maximum of 200000, a bid 1
                    // value of 250000 next to a bid 2 value of 150000 triggers the prompt. A bid 1
                    // value exactly at the maximum skips both blocks.
                    if (dBidValue1 > lRetMax)
                    {
                        // Here bid 1 is above the maximum, so a nonzero bid-2 value below it
                        // prompts. A bid-2 value exactly at the maximum passes silently.
                        if (dBidValue2 != 0 && dBidValue2 < lRetMax)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDRANGE");
                            if (sData == null)
                            {
                                sData = "Bid Value should fall in a specified range~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            // Range prompts warn only. Answering Yes moves on to the bid-3
                            // comparison.
                            if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                            {
                                return bRet;
                            }
                        }
                        if (dBidValue3 != 0 && dBidValue3 < lRetMax)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDRANGE");
                            if (sData == null)
                            {
                                sData = "Bid Value should fall in a specified range~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                            {
                                return bRet;
                            }
                        }
                    }
                    // Here bid 1 is below the maximum, so a bid-2 or bid-3 value above it prompts.
                    // An empty bid 1 reads as 0 and therefore also falls in this branch.
                    if (dBidValue1 < lRetMax)
                    {
                        if (dBidValue2 != 0 && dBidValue2 > lRetMax)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDRANGE");
                            if (sData == null)
                            {
                                sData = "Bid Value should fall in a specified range~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                            {
                                return bRet;
                            }
                        }
                        if (dBidValue3 != 0 && dBidValue3 > lRetMax)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDRANGE");
                            if (sData == null)
                            {
                                sData = "Bid Value should fall in a specified range~IPO Order Modify";
                            }
                            sArrData = sData.Split('~');
                            if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                            {
                                return bRet;
                            }
                        }
                    }
                    // This is reached only when the parent caption is "IPO Order Modification" and
                    // every check above either passed or was passed over. Any other caption
                    // returns false.
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the checks is logged, and the method returns false.
                Log4FenbeNor.LogError(ex.ToString());
            }
            return bRet;
        }
        /// <summary>
        /// Fills the shared request object for a modification from the order-book selection and the
        /// edited bids. It returns false if any parse or lookup throws.
        /// </summary>
        private bool PopulateIPOOrderDeatils()
        {
            // The local result becomes true only after the last assignment. An exception midway
            // leaves ObjInvestmentMas partly updated and returns false.
            bool bRet = false;
            try
            {
                // Only the first joint-holder entry is used. An empty list or a null
                // OrderDetailitem throws here, and the method then returns false.
                JointDPDetailInfo jointInfo = (JointDPDetailInfo)OrderDetailitem.JointDPDetailInfoList[0];
                InstrumentMaster lIPOStockInfo = null;
                // The instrument is looked up again here only to read the retail maximum for the
                // bidder type. A lookup that throws ends population.
                lIPOStockInfo = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];

                // ObjInvestmentMas is a single field that is reused on every submit. Values it
                // does not overwrite stay from the previous request, and legs are appended through
                // AddLegList.
                ObjInvestmentMas.OrdersInfo.DescriptionRequiredFlag = " ";
                // Both the client ID and the investor ID take the order-book user code.
                ObjInvestmentMas.OrdersInfo.ClientID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
                ObjInvestmentMas.OrdersInfo.InvestorID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
                ObjInvestmentMas.OrdersInfo.ClientName = CacheManager.CacheManager.IPOOrderBookSelectedItem.ClientName;

                // This leg count is based on whether the quantity boxes hold any text. It only
                // survives when none of the numeric branches below match.
                if (OrderDetails.BidQty1.Text.Length != 0 && OrderDetails.BidQty2.Text.Length == 0 && OrderDetails.BidQty3.Text.Length == 0)
                {
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (OrderDetails.BidQty1.Text.Length != 0 && OrderDetails.BidQty2.Text.Length != 0 && OrderDetails.BidQty3.Text.Length == 0)
                {
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                else if (OrderDetails.BidQty1.Text.Length != 0 && OrderDetails.BidQty2.Text.Length == 0 && OrderDetails.BidQty3.Text.Length != 0)
                {
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                else if (OrderDetails.BidQty1.Text.Length != 0 && OrderDetails.BidQty2.Text.Length != 0 && OrderDetails.BidQty3.Text.Length != 0)
                {
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)3;
                }
                else if (OrderDetails.BidQty1.Text.Length == 0 && OrderDetails.BidQty2.Text.Length == 0 && OrderDetails.BidQty3.Text.Length != 0)
                {
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (OrderDetails.BidQty1.Text.Length == 0 && OrderDetails.BidQty2.Text.Length != 0 && OrderDetails.BidQty3.Text.Length == 0)
                {
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (OrderDetails.BidQty1.Text.Length == 0 && OrderDetails.BidQty2.Text.Length != 0 && OrderDetails.BidQty3.Text.Length != 0)
                {
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                // Symbol, series, exchange destination and the unique symbol all come from the
                // order-book selection, not from the market-watch item shown in the header grid.
                ObjInvestmentMas.OrdersInfo.IpoMfUniqueSymbol = CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol;
                ObjInvestmentMas.OrdersInfo.Symbol = CacheManager.CacheManager.IPOOrderBookSelectedItem.Symbol;
                ObjInvestmentMas.OrdersInfo.Series = CacheManager.CacheManager.IPOOrderBookSelectedItem.Series;
                ObjInvestmentMas.OrdersInfo.CIFFCode = "IPO";
                ObjInvestmentMas.OrdersInfo.ExDestination = CacheManager.CacheManager.IPOOrderBookSelectedItem.ExDestination;
                // Modification is sent with Side "5", while cancellation uses "C".
                ObjInvestmentMas.OrdersInfo.Side = "5";
                // ApplicationNO must be non-null, because calling ToString on null throws and
                // population fails.
                string ApplicationNumber = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.ToString();
                // An application number that starts with two letters is split into a two-character
                // prefix and the remainder. "AB12345" gives prefix "AB" and number "12345".
                // Otherwise the prefix is two spaces and the whole value is sent as the number.
                if (Regex.IsMatch(ApplicationNumber, @"^[a-zA-Z]{2}.*"))
                {
                    ObjInvestmentMas.OrdersInfo.AppNoPrefix = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.Substring(0, 2);
                    ObjInvestmentMas.OrdersInfo.ApplicationNumber = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.Substring(2);
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.AppNoPrefix = "  ";
                    ObjInvestmentMas.OrdersInfo.ApplicationNumber = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.ToString();
                }
                // The exact text "Fixed Price" sends "F". Any other flag text, including null,
                // sends "B".
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.BookBuildingFlag == "Fixed Price")
                {
                    ObjInvestmentMas.OrdersInfo.BidTypeorDividentReinvestFlag = "F";
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.BidTypeorDividentReinvestFlag = "B";
                }
                // The currency is fixed to "INR" on every request, and the same holds in the
                // cancel path.
                ObjInvestmentMas.OrdersInfo.Currency = "INR";
                // The length field is the character count of FundValue, so "ABC" gives 3.
                // SchemeLength and SchemeValue are filled from the same FundValue.
                ObjInvestmentMas.OrdersInfo.FundLength = short.Parse(CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue.Length.ToString());
                ObjInvestmentMas.OrdersInfo.FundValue = CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue;
                ObjInvestmentMas.OrdersInfo.SchemeLength = short.Parse(CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue.Length.ToString());
                ObjInvestmentMas.OrdersInfo.SchemeValue = CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue;
                ObjInvestmentMas.OrdersInfo.IpoMfUniqueSymbolforSwitchto = "";
                // NewSchemeLength is 2, which matches the two-space NewSchemeValue set next.
                ObjInvestmentMas.OrdersInfo.NewSchemeLength = (short)2;
                ObjInvestmentMas.OrdersInfo.NewSchemeValue = "  ";
                ObjInvestmentMas.OrdersInfo.MFUnits = 0;
                // AdditionalAmount must hold numeric text. An empty box throws, and the method
                // returns false before anything is sent.
                ObjInvestmentMas.OrdersInfo.MFAmount = double.Parse(OrderDetails.AdditionalAmount.Text.ToString());
                ObjInvestmentMas.OrdersInfo.MfAccNo = "  ";
                // An order value strictly above the retail maximum is sent as "NIB", and anything
                // else as "RTL". With a maximum of 200000, an order value of exactly 200000 stays
                // "RTL".
                if (Convert.ToDouble(OrderDetails.OrderValue.Text) > Convert.ToDouble(lIPOStockInfo.IPOStockInfo.IPORetailInvMaxVal))
                {
                    ObjInvestmentMas.OrdersInfo.BidderType = "NIB";
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.BidderType = "RTL";
                }
                ObjInvestmentMas.OrdersInfo.InvestorTaxStatus = CacheManager.CacheManager.IPOOrderBookSelectedItem.InvTaxStatus;
                // The PAN comes from the first joint-holder entry, the same entry the address grid
                // shows.
                ObjInvestmentMas.OrdersInfo.PANNumber = jointInfo.ApplicantPAN;
                // The client application type "BR" and the additional-info flag "D" are fixed
                // values, identical in the cancel path.
                ObjInvestmentMas.OrdersInfo.ClientAppType = "BR";
                ObjInvestmentMas.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "D";

                //Bid Qty and Price values

                double dBidQty1Value = 0.00;
                double dBidQty2Value = 0.00;
                double dBidQty3Value = 0.00;
                long lBidQty1 = 0;
                long lBidQty2 = 0;
                long lBidQty3 = 0;
                string strBidQty1 = "0";
                string strBidQty2 = "0";
                string strBidQty3 = "0";

                // Here Text is parsed while only EditValue is tested for null, and an empty box
                // parses to 0. Truncation turns 150.7 into 150, and the string "150" goes into
                // Bids.
                if (OrderDetails.BidQty1.EditValue != null)
                    double.TryParse(OrderDetails.BidQty1.Text, out dBidQty1Value);
                lBidQty1 = (long)dBidQty1Value;
                strBidQty1 = lBidQty1.ToString();
                if (OrderDetails.BidQty2.EditValue != null)
                    double.TryParse(OrderDetails.BidQty2.Text, out dBidQty2Value);
                lBidQty2 = (long)dBidQty2Value;
                strBidQty2 = lBidQty2.ToString();
                if (OrderDetails.BidQty3.EditValue != null)
                    double.TryParse(OrderDetails.BidQty3.Text, out dBidQty3Value);
                lBidQty3 = (long)dBidQty3Value;
                strBidQty3 = lBidQty3.ToString();

                double dBidPrice1 = 0.00;
                double dBidPrice2 = 0.00;
                double dBidPrice3 = 0.00;

                // This recomputes Bids and the leg count from the parsed numbers. A matching
                // branch here overwrites the count set above from the text lengths. When all three
                // quantities parse to 0, no branch matches: Bids keeps whatever this reused object
                // held before, and so does the count.
                if (lBidQty1 > 0 && lBidQty2 == 0 && lBidQty3 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty1;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (lBidQty1 > 0 && lBidQty2 > 0 && lBidQty3 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty1 + "|" + strBidQty2;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                else if (lBidQty1 > 0 && lBidQty2 == 0 && lBidQty3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty1 + "|" + strBidQty3;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                else if (lBidQty1 > 0 && lBidQty2 > 0 && lBidQty3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty1 + "|" + strBidQty2 + "|" + strBidQty3;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)3;
                }
                else if (lBidQty1 == 0 && lBidQty2 == 0 && lBidQty3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty3;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (lBidQty1 == 0 && lBidQty2 > 0 && lBidQty3 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty2;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (lBidQty1 == 0 && lBidQty2 > 0 && lBidQty3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty2 + "|" + strBidQty3;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                ObjInvestmentMas.OrdersInfo.Bids = ObjInvestmentMas.OrdersInfo.Bids;
                // Prices are parsed from EditValue. Text that does not parse counts as 0 and drops
                // that slot from the Price string.
                if (OrderDetails.BidPrice1.EditValue != null)
                    double.TryParse(OrderDetails.BidPrice1.EditValue.ToString(), out dBidPrice1);
                if (OrderDetails.BidPrice2.EditValue != null)
                    double.TryParse(OrderDetails.BidPrice2.EditValue.ToString(), out dBidPrice2);
                if (OrderDetails.BidPrice3.EditValue != null)
                    double.TryParse(OrderDetails.BidPrice3.EditValue.ToString(), out dBidPrice3);

                // The price string keeps only the slots whose price parsed above zero. These are
                // joined in slot order with '|', so prices 95, 0, 100 give "95|100". This lines up
                // with the Bids string only when the zero slots coincide with zero quantities.
                if (dBidPrice1 > 0 && dBidPrice2 == 0 && dBidPrice3 == 0)
                {
                    // Each Price entry is the EditValue's own text form rather than the parsed
                    // double, and double.Parse in the leg loop reads it back.
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.EditValue.ToString();
                }
                else if (dBidPrice1 > 0 && dBidPrice2 > 0 && dBidPrice3 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.EditValue.ToString() + "|" + OrderDetails.BidPrice2.EditValue.ToString();
                }
                else if (dBidPrice1 > 0 && dBidPrice2 == 0 && dBidPrice3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.EditValue.ToString() + "|" + OrderDetails.BidPrice3.EditValue.ToString();
                }
                else if (dBidPrice1 > 0 && dBidPrice2 > 0 && dBidPrice3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.EditValue.ToString() + "|" + OrderDetails.BidPrice2.EditValue.ToString() + "|" + OrderDetails.BidPrice3.EditValue.ToString();
                }
                else if (dBidPrice1 == 0 && dBidPrice2 == 0 && dBidPrice3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice3.EditValue.ToString();
                }
                else if (dBidPrice1 == 0 && dBidPrice2 > 0 && dBidPrice3 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice2.EditValue.ToString();
                }
                else if (dBidPrice1 == 0 && dBidPrice2 > 0 && dBidPrice3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice2.EditValue.ToString() + "|" + OrderDetails.BidPrice3.EditValue.ToString();
                }
                else if (dBidPrice1 == 0 && dBidPrice1 == 0 && dBidPrice1 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.Text;
                }

                ObjInvestmentMas.OrdersInfo.Price = ObjInvestmentMas.OrdersInfo.Price;
                string[] strArrBid = null;
                string[] strArrPrice = null;
                // When no branch set them and the reused object never held them, Bids or Price
                // stay null. The arrays then stay null, and any leg count above 0 makes the loop
                // throw.
                if (ObjInvestmentMas.OrdersInfo.Bids != null)
                    strArrBid = ObjInvestmentMas.OrdersInfo.Bids.Split('|');
                if (ObjInvestmentMas.OrdersInfo.Price != null)
                    strArrPrice = ObjInvestmentMas.OrdersInfo.Price.Split('|');
                // Each leg pairs the i-th entry of the Bids string with the i-th entry of the
                // Price string, bounded by NoOfOrderLegs. For quantities 100, 0, 50 and prices 95,
                // 0, 100 the strings are "100|50" and "95|100", so two legs are built: (100, 95)
                // and (50, 100). If the two strings hold different counts, or a price entry is
                // empty text, the parse or index throws. That exception is caught below and the
                // method returns false.
                for (int i = 0; i < ObjInvestmentMas.OrdersInfo.NoOfOrderLegs; i++)
                {
                    LegRecord objLeg = new LegRecord();
                    objLeg.BidQty = long.Parse(strArrBid[i]);
                    objLeg.BidPrice = double.Parse(strArrPrice[i]);
                    ObjInvestmentMas.OrdersInfo.AddLegList(objLeg);
                }
                // These are the payment-mode codes sent: "Investment Account" is 2, "Cheque" is 3,
                // and any other text, such as a DD, is 4.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Investment Account")
                {
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "2";
                }
                else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Cheque")
                {
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "3";
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "4";
                }

                // The DP number and account come from the order bound by the last refresh, and
                // both depository names are single spaces.
                ObjInvestmentMas.DPDetailInfo.DpNo = OrderDetailitem.DPID;
                ObjInvestmentMas.DPDetailInfo.InvDpAccNo = OrderDetailitem.DPAccountNo;
                ObjInvestmentMas.DPDetailInfo.DepName = " ";
                ObjInvestmentMas.DPDetailInfo.PartDepName = " ";

                // jointInfo was already read for the PAN, so a null entry would have thrown before
                // this point. Each holder field is copied only when non-null, so a null holder
                // field leaves the value from an earlier request in place.
                if (jointInfo != null)
                {
                    if (jointInfo.ApplicantName2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantName2 = jointInfo.ApplicantName2;
                    }
                    if (jointInfo.ApplicantPAN2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN2 = jointInfo.ApplicantPAN2;
                    }
                    if (jointInfo.ApplicantSalutation2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation2 = jointInfo.ApplicantSalutation2;
                    }
                    if (jointInfo.ApplicantName3 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantName3 = jointInfo.ApplicantName3;
                    }
                    if (jointInfo.ApplicantPAN3 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN3 = jointInfo.ApplicantPAN3;
                    }
                    if (jointInfo.ApplicantSalutation3 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation3 = jointInfo.ApplicantSalutation3;
                    }
                    if (jointInfo.ApplicantCircle1 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle1 = jointInfo.ApplicantCircle1;
                    }
                    if (jointInfo.ApplicantCircle2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle2 = jointInfo.ApplicantCircle2;
                    }
                    if (jointInfo.ApplicantCircle3 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle3 = jointInfo.ApplicantCircle3;
                    }
                    if (jointInfo.ApplicantSalutation2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation1 = jointInfo.ApplicantSalutation2;
                    }
                }
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Cheque")
                {
                    // In cheque mode the bank transfer amount comes from the cheque box. Otherwise
                    // both amounts are the order value. Empty or non-numeric text throws, and the
                    // method returns false.
                    ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                    ObjInvestmentMas.BankTransferInfo.Amount = double.Parse(PaymentDetails.ChequeAmount.Text.ToString());
                }
                else
                {
                    ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                    ObjInvestmentMas.BankTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                }
                // Bank name, branch and cheque number are copied for every payment mode, so an
                // investment-account request carries whatever those boxes hold, even empty text.
                ObjInvestmentMas.BankTransferInfo.BankName = PaymentDetails.DrawnOnBank.Text;
                ObjInvestmentMas.BankTransferInfo.BranchName = PaymentDetails.BranchName.Text;
                ObjInvestmentMas.BankTransferInfo.ChequeorDDNo = PaymentDetails.ChequeDDNo.Text;
                if (PaymentDetails.ChequeDate.EditValue != null)
                {
                    // The cheque date is sent as a yyyyMMdd long. When the picker is null, the
                    // field keeps its earlier value.
                    string strchqDate = (DateTime.Parse(PaymentDetails.ChequeDate.EditValue.ToString())).ToString("yyyyMMdd");
                    long lchqDate = 0;
                    long.TryParse(strchqDate, out lchqDate);
                    ObjInvestmentMas.BankTransferInfo.CheckOrDDdate = lchqDate;
                }


                // These are fixed values for every request: instrument type "CH", zero transaction
                // date and time, blank mapping, phone and target-account fields, and no part
                // payment.
                ObjInvestmentMas.BankTransferInfo.CashInstrType = "CH";
                ObjInvestmentMas.OrdersInfo.TransactDate = 0;
                ObjInvestmentMas.OrdersInfo.Transacttime = 0;
                ObjInvestmentMas.OrdersInfo.MapInId = "  ";
                ObjInvestmentMas.OrdersInfo.PhoneNo = " ";
                ObjInvestmentMas.OrdersInfo.MFToAccNo = "";
                ObjInvestmentMas.OrdersInfo.PartPaymentAvilFlag = "X";
                ObjInvestmentMas.OrdersInfo.PartPaymentAmt = 0.00;
                // Reaching this line means every parse and lookup succeeded. btnSubmit_Click then
                // wraps the object in a transaction and raises it.
                bRet = true;
              }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return bRet;
        }



        /// <summary>
        /// To Populate the order Object for Cancellation
        /// </summary>
        /// <returns></returns>
        private bool PopulateIPOOrderCancelDeatils()
        {
            // Fills the shared request object for a cancel, using only the ticked bid rows. It
            // returns false on any exception.
            bool bRet = false;
            // The same preconditions as for modification hold here: a bound OrderDetailitem with
            // at least one joint-holder entry, a cached instrument for the symbol, and a non-null
            // ApplicationNO.
            try
            {
                JointDPDetailInfo jointInfo = (JointDPDetailInfo)OrderDetailitem.JointDPDetailInfoList[0];
                InstrumentMaster lIPOStockInfo = null;
                // As in the modify path, the instrument is used only for the retail maximum behind
                // the bidder type.
                lIPOStockInfo = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];

                // Client, symbol and application fields are filled exactly as for a modification.
                // The differences are the side, where the bid type comes from, what MFAmount
                // holds, and the checkbox filtering of bids.
                ObjInvestmentMas.OrdersInfo.DescriptionRequiredFlag = " ";
                ObjInvestmentMas.OrdersInfo.ClientID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
                ObjInvestmentMas.OrdersInfo.InvestorID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
                ObjInvestmentMas.OrdersInfo.ClientName = CacheManager.CacheManager.IPOOrderBookSelectedItem.ClientName;
                ObjInvestmentMas.OrdersInfo.IpoMfUniqueSymbol = CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol;
                ObjInvestmentMas.OrdersInfo.Symbol = CacheManager.CacheManager.IPOOrderBookSelectedItem.Symbol;
                ObjInvestmentMas.OrdersInfo.Series = CacheManager.CacheManager.IPOOrderBookSelectedItem.Series;
                ObjInvestmentMas.OrdersInfo.CIFFCode = "IPO";
                ObjInvestmentMas.OrdersInfo.ExDestination = CacheManager.CacheManager.IPOOrderBookSelectedItem.ExDestination;
                // Cancellation uses Side "C", where modification sends "5".
                ObjInvestmentMas.OrdersInfo.Side = "C";
                string ApplicationNumber = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.ToString();
                // The split here matches the one used for modification. A two-letter start becomes
                // AppNoPrefix; otherwise the prefix is two spaces.
                if (Regex.IsMatch(ApplicationNumber, @"^[a-zA-Z]{2}.*"))
                {
                    ObjInvestmentMas.OrdersInfo.AppNoPrefix = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.Substring(0, 2);
                    ObjInvestmentMas.OrdersInfo.ApplicationNumber = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.Substring(2);
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.AppNoPrefix = "  ";
                    ObjInvestmentMas.OrdersInfo.ApplicationNumber = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.ToString();
                }
                // Cancellation reads the book-building flag from the market-watch item.
                // Modification reads it from the order-book item.
                if (CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOBookBuildingFlag == "Fixed Price")
                {
                    ObjInvestmentMas.OrdersInfo.BidTypeorDividentReinvestFlag = "F";
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.BidTypeorDividentReinvestFlag = "B";
                }
                ObjInvestmentMas.OrdersInfo.Currency = "INR";
                ObjInvestmentMas.OrdersInfo.FundLength = short.Parse(CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue.Length.ToString());
                ObjInvestmentMas.OrdersInfo.FundValue = CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue;
                ObjInvestmentMas.OrdersInfo.SchemeLength = short.Parse(CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue.Length.ToString());
                ObjInvestmentMas.OrdersInfo.SchemeValue = CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue;
                ObjInvestmentMas.OrdersInfo.IpoMfUniqueSymbolforSwitchto = "";
                ObjInvestmentMas.OrdersInfo.NewSchemeLength = (short)2;
                ObjInvestmentMas.OrdersInfo.NewSchemeValue = "  ";
                ObjInvestmentMas.OrdersInfo.MFUnits = 0;
                // For a cancel, MFAmount carries the order value rather than the additional
                // amount.
                ObjInvestmentMas.OrdersInfo.MFAmount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                ObjInvestmentMas.OrdersInfo.MfAccNo = "  ";
                // The same bidder-type rule as for modification applies: strictly above the retail
                // maximum gives "NIB", otherwise "RTL".
                if (Convert.ToDouble(OrderDetails.OrderValue.Text) > Convert.ToDouble(lIPOStockInfo.IPOStockInfo.IPORetailInvMaxVal))
                {
                    ObjInvestmentMas.OrdersInfo.BidderType = "NIB";
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.BidderType = "RTL";
                }
                ObjInvestmentMas.OrdersInfo.InvestorTaxStatus = CacheManager.CacheManager.IPOOrderBookSelectedItem.InvTaxStatus;
                ObjInvestmentMas.OrdersInfo.PANNumber = jointInfo.ApplicantPAN;
                ObjInvestmentMas.OrdersInfo.ClientAppType = "BR";
                ObjInvestmentMas.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "D";

                //Bid Qty and Price values

                double dBidQty1Value = 0.00;
                double dBidQty2Value = 0.00;
                double dBidQty3Value = 0.00;
                long lBidQty1 = 0;
                long lBidQty2 = 0;
                long lBidQty3 = 0;
                string strBidQty1 = "0";
                string strBidQty2 = "0";
                string strBidQty3 = "0";

                // A row's quantity is read only when its EditValue is non-null and its checkbox is
                // ticked, so an unticked row stays 0. Unlike the modify path, the EditValue text
                // is parsed here instead of Text.
                if (OrderDetails.BidQty1.EditValue != null && OrderDetails.objchkOrder1.Checked)
                    double.TryParse(OrderDetails.BidQty1.EditValue.ToString(), out dBidQty1Value);
                lBidQty1 = (long)dBidQty1Value;
                strBidQty1 = lBidQty1.ToString();
                if (OrderDetails.BidQty2.EditValue != null && OrderDetails.objchkOrder2.Checked)
                    double.TryParse(OrderDetails.BidQty2.EditValue.ToString(), out dBidQty2Value);
                lBidQty2 = (long)dBidQty2Value;
                strBidQty2 = lBidQty2.ToString();
                if (OrderDetails.BidQty3.EditValue != null && OrderDetails.objchkOrder3.Checked)
                    double.TryParse(OrderDetails.BidQty3.EditValue.ToString(), out dBidQty3Value);
                lBidQty3 = (long)dBidQty3Value;
                strBidQty3 = lBidQty3.ToString();

                double dBidPrice1 = 0.00;
                double dBidPrice2 = 0.00;
                double dBidPrice3 = 0.00;
                string strBidPrice1 = "0";
                string strBidPrice2 = "0";
                string strBidPrice3 = "0";

                // Prices follow the same checkbox rule as quantities. That way an unticked row
                // never puts a price into the cancel request.
                if (OrderDetails.BidPrice1.EditValue != null && OrderDetails.objchkOrder1.Checked)
                    double.TryParse(OrderDetails.BidPrice1.EditValue.ToString(), out dBidPrice1);
                // Prices go back to text through double.ToString, so an entry of 95.50 becomes
                // "95.5". The leg loop then reads it back with double.Parse under the same current
                // culture.
                strBidPrice1 = dBidPrice1.ToString();
                if (OrderDetails.BidPrice2.EditValue != null && OrderDetails.objchkOrder2.Checked)
                    double.TryParse(OrderDetails.BidPrice2.EditValue.ToString(), out dBidPrice2);
                strBidPrice2 = dBidPrice2.ToString();
                if (OrderDetails.BidPrice3.EditValue != null && OrderDetails.objchkOrder3.Checked)
                    double.TryParse(OrderDetails.BidPrice3.EditValue.ToString(), out dBidPrice3);
                strBidPrice3 = dBidPrice3.ToString();




                // For a cancel, only rows whose checkbox is ticked contribute. Unticked rows were
                // left at 0 above, so they drop out of the joined strings. Ticking rows 1 and 3
                // with quantities 100 and 50 and prices 95.5 and 100 gives Bids "100|50" and Price
                // "95.5|100" as two legs.
                if (lBidQty1 > 0 && lBidQty2 == 0 && lBidQty3 == 0)
                {
                    // In each branch Bids and Price are built from the same rows, so their entry
                    // counts match the leg count. When all three quantities are 0, no branch runs,
                    // and the previous request's Bids, Price and leg count remain.
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty1;
                    // A ticked row that has a quantity but a price that parsed to 0 sends "0" as
                    // that leg's price.
                    ObjInvestmentMas.OrdersInfo.Price = strBidPrice1;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (lBidQty1 > 0 && lBidQty2 > 0 && lBidQty3 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty1 + "|" + strBidQty2;
                    ObjInvestmentMas.OrdersInfo.Price = strBidPrice1 + "|" + strBidPrice2;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                else if (lBidQty1 > 0 && lBidQty2 == 0 && lBidQty3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty1 + "|" + strBidQty3;
                    ObjInvestmentMas.OrdersInfo.Price = strBidPrice1 + "|" + strBidPrice3;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                else if (lBidQty1 > 0 && lBidQty2 > 0 && lBidQty3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty1 + "|" + strBidQty2 + "|" + strBidQty3;
                    ObjInvestmentMas.OrdersInfo.Price = strBidPrice1 + "|" + strBidPrice2 + "|" + strBidPrice3;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)3;
                }
                else if (lBidQty1 == 0 && lBidQty2 == 0 && lBidQty3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty3;
                    ObjInvestmentMas.OrdersInfo.Price = strBidPrice3;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (lBidQty1 == 0 && lBidQty2 > 0 && lBidQty3 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty2;
                    ObjInvestmentMas.OrdersInfo.Price = strBidPrice2;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)1;
                }
                else if (lBidQty1 == 0 && lBidQty2 > 0 && lBidQty3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Bids = strBidQty2 + "|" + strBidQty3;
                    ObjInvestmentMas.OrdersInfo.Price = strBidPrice2 + "|" + strBidPrice3;
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = (short)2;
                }
                ObjInvestmentMas.OrdersInfo.Bids = ObjInvestmentMas.OrdersInfo.Bids;
                ObjInvestmentMas.OrdersInfo.Price = ObjInvestmentMas.OrdersInfo.Price;
                // If no row was ticked with a positive quantity, Bids can be null here. The Split
                // then throws, the catch logs it, and the method returns false.
                string[] strArrBid = ObjInvestmentMas.OrdersInfo.Bids.Split('|');
                string[] strArrPrice = ObjInvestmentMas.OrdersInfo.Price.Split('|');
                // Each contributing row becomes one leg of quantity and price, in row order, and
                // the leg is added through AddLegList.
                for (int i = 0; i < ObjInvestmentMas.OrdersInfo.NoOfOrderLegs; i++)
                {
                    LegRecord objLeg = new LegRecord();
                    objLeg.BidQty = long.Parse(strArrBid[i]);
                    objLeg.BidPrice = double.Parse(strArrPrice[i]);
                    ObjInvestmentMas.OrdersInfo.AddLegList(objLeg);
                }
                // The payment-mode codes are the same as for modification: 2 for investment
                // account, 3 for cheque, 4 for anything else.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Investment Account")
                {
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "2";
                }
                else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Cheque")
                {
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "3";
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "4";
                }
                // The DP fields and joint-holder copy follow the modification rules, including
                // keeping earlier values where a holder field is null.
                ObjInvestmentMas.DPDetailInfo.DpNo = OrderDetailitem.DPID;
                ObjInvestmentMas.DPDetailInfo.InvDpAccNo = OrderDetailitem.DPAccountNo;
                ObjInvestmentMas.DPDetailInfo.DepName = " ";
                ObjInvestmentMas.DPDetailInfo.PartDepName = " ";

                if (jointInfo != null)
                {
                    if (jointInfo.ApplicantName2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantName2 = jointInfo.ApplicantName2;
                    }
                    if (jointInfo.ApplicantPAN2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN2 = jointInfo.ApplicantPAN2;
                    }
                    if (jointInfo.ApplicantSalutation2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation2 = jointInfo.ApplicantSalutation2;
                    }
                    if (jointInfo.ApplicantName3 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantName3 = jointInfo.ApplicantName3;
                    }
                    if (jointInfo.ApplicantPAN3 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN3 = jointInfo.ApplicantPAN3;
                    }
                    if (jointInfo.ApplicantSalutation3 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation3 = jointInfo.ApplicantSalutation3;
                    }
                    if (jointInfo.ApplicantCircle1 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle1 = jointInfo.ApplicantCircle1;
                    }
                    if (jointInfo.ApplicantCircle2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle2 = jointInfo.ApplicantCircle2;
                    }
                    if (jointInfo.ApplicantCircle3 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle3 = jointInfo.ApplicantCircle3;
                    }
                    if (jointInfo.ApplicantSalutation2 != null)
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation1 = jointInfo.ApplicantSalutation2;
                    }
                }
                // Amounts are parsed exactly as for modification. An empty order-value box throws
                // here, or earlier at MFAmount, and the cancel request is not raised.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Cheque")
                {
                    ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                    ObjInvestmentMas.BankTransferInfo.Amount = double.Parse(PaymentDetails.ChequeAmount.Text.ToString());
                }
                else
                {
                    ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                    ObjInvestmentMas.BankTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                }
                ObjInvestmentMas.BankTransferInfo.BankName = PaymentDetails.DrawnOnBank.Text;
                ObjInvestmentMas.BankTransferInfo.BranchName = PaymentDetails.BranchName.Text;
                ObjInvestmentMas.BankTransferInfo.ChequeorDDNo = PaymentDetails.ChequeDDNo.Text;
                if (PaymentDetails.ChequeDate.EditValue != null)
                {
                    string strchqDate = (DateTime.Parse(PaymentDetails.ChequeDate.EditValue.ToString())).ToString("yyyyMMdd");
                    long lchqDate = 0;
                    long.TryParse(strchqDate, out lchqDate);
                    ObjInvestmentMas.BankTransferInfo.CheckOrDDdate = lchqDate;
                }

                ObjInvestmentMas.BankTransferInfo.CashInstrType = "CH";
                ObjInvestmentMas.OrdersInfo.TransactDate = 0;
                ObjInvestmentMas.OrdersInfo.Transacttime = 0;
                ObjInvestmentMas.OrdersInfo.MapInId = "  ";
                ObjInvestmentMas.OrdersInfo.PhoneNo = " ";
                ObjInvestmentMas.OrdersInfo.MFToAccNo = "";
                ObjInvestmentMas.OrdersInfo.PartPaymentAvilFlag = "X";
                ObjInvestmentMas.OrdersInfo.PartPaymentAmt = 0.00;
                // Only a run with no exception sets true. btnSubmit_Click clears the fields either
                // way.
                bRet = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return bRet;
        }
        /// <summary>
        /// This only hides the host. The control and its subscriptions stay alive.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Parent must be non-null. Hiding it leaves the fields, the bound order and
            // ObjInvestmentMas as they were, so showing the host again displays the same state.
            this.Parent.Hide();
        }

        /// <summary>
        /// Every edit box is reset, first to null and then to empty text. The cheque amount and
        /// cheque date are left as they are.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                // An exception at any assignment skips all later resets and is only logged.
                OrderDetails.BidQty1.Text = null;
                OrderDetails.BidQty2.Text = null;
                OrderDetails.BidQty3.Text = null;
                OrderDetails.BidPrice1.Text = null;
                OrderDetails.BidPrice2.Text = null;
                OrderDetails.BidPrice3.Text = null;
                OrderDetails.OrderStatus1.Text = null;
                OrderDetails.OrderStatus2.Text = null;
                OrderDetails.OrderStatus3.Text = null;
                OrderDetails.ApplicationNumber.Text = null;
                // Unticking every row means a later submit on the cancellation screen is refused
                // until a row is ticked again.
                OrderDetails.objchkOrder1.Checked = false;
                OrderDetails.objchkOrder2.Checked = false;
                OrderDetails.objchkOrder3.Checked = false;
                PaymentDetails.DrawnOnBank.Text = null;
                PaymentDetails.ChequeDDNo.Text = null;
                PaymentDetails.BranchName.Text = null;
                OrderDetails.BidPrice1.Text = "";
                OrderDetails.BidPrice2.Text = "";
                OrderDetails.BidPrice3.Text = "";
                OrderDetails.BidQty1.Text = "";
                OrderDetails.BidQty2.Text = "";
                OrderDetails.BidQty3.Text = "";
                // The bid-value and order-value boxes are cleared only here, in the second pass,
                // so from now on CheckValidation reads 0 for them until the panel is filled again.
                OrderDetails.BidValue1.Text = "";
                OrderDetails.BidValue2.Text = "";
                OrderDetails.BidValue3.Text = "";
                OrderDetails.OrderValue.Text = "";
                OrderDetails.OrderStatus1.Text = "";
                OrderDetails.OrderStatus2.Text = "";
                OrderDetails.OrderStatus3.Text = "";
                OrderDetails.ApplicationNumber.Text = "";
                // AdditionalAmount becomes empty, so a modification submitted before it holds a
                // number again fails at its double.Parse in PopulateIPOOrderDeatils.
                OrderDetails.AdditionalAmount.Text = "";
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

    }
}
