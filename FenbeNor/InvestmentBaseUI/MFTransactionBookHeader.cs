/*
 * Serves as the filter bar above the mutual fund books: payment mode, delivery mode, status,
 * transaction type, date range, exchange and investor editors plus Refresh, History and Export
 * buttons. The host sets RequestObjectType and calls ProcessBookMode to bind the combos and
 * arrange the layout. For the order book and the systematic book it must also put an InvOrders
 * into RequestObject. On Refresh the editors are validated, an InvOrders query is built or updated
 * for the chosen book type and stored in RequestObject, and OnRefreshClicked is raised so the host
 * can send it. The static CacheManager.SuccessDownload flag gates each refresh, and a static
 * ServerDataRecived subscription fills in the investor name label.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Investments;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;

namespace FenbeNor.InvestmentBaseUI
{
    public partial class MFTransactionBookHeader : XtraUserControl
    {
        /// <summary>
        /// Set by ProcessBookMode and read only there, to pick the layout.
        /// </summary>
        private string _mode = string.Empty;
        /// <summary>
        /// Backing field for ClientID, which the Refresh handler fills before it builds a request.
        /// </summary>
        private string _ClientID = string.Empty;
        public MFTransactionBookHeader()
        {
            InitializeComponent();
            // Each handler is detached before it is attached, so the same handler is never
            // subscribed twice to one button or combo.
            cmdRefresh.Click -= cmdRefresh_Click;
            cmdRefresh.Click += cmdRefresh_Click;
            cmdExport.Click -= cmdExport_Click;
            cmdExport.Click += cmdExport_Click;
            cmdHistory.Click -= cmdHistory_Click;
            cmdHistory.Click += cmdHistory_Click;
            cmbInvestor.EditValueChanged -= cmbInvestor_EditValueChanged;
            cmbInvestor.EditValueChanged += cmbInvestor_EditValueChanged;

            // Overrides the designer's true value for the investor combo only; the other editors
            // keep EnableAutoFocus on.
            cmbInvestor.EnableAutoFocus = false;

            cmdRefresh.ShowToolTips = true;
            cmdRefresh.ToolTip = "Refresh";

            cmdExport.ShowToolTips = true;
            cmdExport.ToolTip = "Export";
            // Keeps Export out of the tab sequence, while Refresh and History stay reachable by
            // keyboard.
            cmdExport.TabStop = false;

            cmdHistory.ShowToolTips = true;
            cmdHistory.ToolTip = "Order History";
            // Opens the gate that the Refresh handler checks. The handler clears it after each
            // refresh, so a later refresh only goes through once something sets it back to true.
            CacheManager.CacheManager.SuccessDownload = true;
            // The event is static and so holds a reference to this control. The designer's Dispose
            // removes the subscription, and without that removal the control could not be
            // collected.
            CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
        }

        /// <summary>
        /// Reacts only to the USERNAMP topic with a non-null payload, and only when the investor
        /// combo text equals the payload's UserCode or UserID. If the payload is not an
        /// EQInvesterDetails, the cast gives null, the property access throws, and the catch logs
        /// the error.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null && Topic == APITopic.USERNAMP && Data != null)
                {
                    EQInvesterDetails UserName = Data as EQInvesterDetails;

                    if (cmbInvestor.Text == UserName.UserCode || cmbInvestor.Text == UserName.UserID)
                    {
                        CacheManager.CacheManager.SetInvestorName(cmbInvestor, lblInvestorName, Data as EQInvesterDetails);
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Shows the selected investor's UserID in the name label, or clears it when nothing is
        /// selected. A later USERNAMP server message can overwrite this text through
        /// SetInvestorName.
        /// </summary>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbInvestor.SelectedItem == null)
                    lblInvestorName.Text = string.Empty;
                else
                    lblInvestorName.Text = cmbInvestor.SelectedItem.UserID;
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad is called only inside this branch, so in design mode the Load event is
            // not raised for this control.
            if (!DesignMode)
            {


                // Builds a three-entry exchange list: a synthetic ALL entry first, then the cached
                // NSE and BSE entries. DropDownRows = 3 shows all of them without scrolling.
                BindingList<FenbenorEnum> exchanges = new BindingList<FenbenorEnum>();
                FenbenorEnum allEntry = new FenbenorEnum();
                allEntry.DisplayString = "ALL";
                allEntry.APISize = 4;
                allEntry.APIValue = "ALL";
                exchanges.Add(allEntry);
                exchanges.Add(CacheManager.CacheManager.ExchangeDictonary["NSE"]);
                exchanges.Add(CacheManager.CacheManager.ExchangeDictonary["BSE"]);
                cmbExchange.BindControl(exchanges);
                cmbExchange.Properties.DropDownRows = 3;

                // Turns on AllowNewInvestor at run time, overriding the designer's false, before
                // the combo is bound.
                cmbInvestor.AllowNewInvestor = true;
                cmbInvestor.BindControl();
                cmbInvestor.ActionObject = cmdRefresh;
                // Picks the value at data-source index 0, which is the ALL entry added first, so
                // the exchange filter starts as ALL.
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                // Both dates start on today. An untouched form therefore passes the null check and
                // the from-before-to check.
                dtFromDate.EditValue = DateTime.Now;
                dtToDate.EditValue = DateTime.Now;
                base.OnLoad(e);
            }

        }

        /// <summary>
        /// Host-facing events. History and Export pass this control as sender, while Refresh passes
        /// through the sender it received, normally the Refresh button.
        /// </summary>
        public event ButtonClick OnRefreshClicked;
        public event ButtonClick OnHistoryClicked;
        public event ButtonClick OnExportButtonClicked;

        private void cmdHistory_Click(object sender, EventArgs e)
        {
            if (OnHistoryClicked != null)
                OnHistoryClicked.Invoke(this, e);
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            if (OnExportButtonClicked != null)
                OnExportButtonClicked.Invoke(this, e);
        }

        /// <summary>
        /// Validates the editors in a fixed order: payment, delivery, status, from date, to date,
        /// exchange, transaction type, investor. It stops at the first one that is empty, warning
        /// and focusing that editor. Validation ignores whether a layout item is hidden. Any
        /// exception in the handler is only logged, and OnRefreshClicked is then not raised.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                #region Validation Check
                if (cmbPaymentMode.EditValue == null || string.IsNullOrEmpty(cmbPaymentMode.Text))
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the payment mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbPaymentMode.Focus();
                    return;
                }

                if (cmbDeliveryMode.EditValue == null || string.IsNullOrEmpty(cmbDeliveryMode.Text))
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the Delivery mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbDeliveryMode.Focus();
                    return;
                }

                if (cmbStatus.EditValue == null || string.IsNullOrEmpty(cmbStatus.Text))
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the Status", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbStatus.Focus();
                    return;
                }

                if (dtFromDate.EditValue == null || string.IsNullOrEmpty(dtFromDate.Text))
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the from date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dtFromDate.Focus();
                    return;
                }
                if (dtToDate.EditValue == null || string.IsNullOrEmpty(dtToDate.Text))
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the to date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dtToDate.Focus();
                    return;
                }
                if (cmbExchange.EditValue == null || string.IsNullOrEmpty(cmbExchange.Text))
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the Exchange", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExchange.Focus();
                    return;
                }
                if (cmbTxnType.EditValue == null || string.IsNullOrEmpty(cmbTxnType.Text))
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the Transaction Type", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbTxnType.Focus();
                    return;
                }
                if (cmbInvestor.EditValue == null || string.IsNullOrEmpty(cmbInvestor.Text))
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Select the Investor ID", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbInvestor.Focus();
                    return;
                }

                // Only the date parts are compared. From 10:00 and to 09:00 on the same day
                // passes, because both reduce to the same day.
                DateTime fromDate = dtFromDate.DateTime;
                DateTime newFromdate = fromDate.Date;
                DateTime todate = dtToDate.DateTime;
                if (newFromdate > todate.Date)
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "From date should be less than to date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dtFromDate.Focus();
                    return;
                }

                #endregion

                // When the gate is closed the click does nothing and shows no message.
                if (CacheManager.CacheManager.SuccessDownload)
                {
                    // ClientID becomes the selected investor's UserCode when an item is selected,
                    // otherwise the trimmed typed text. For example, typed "  X1 " with no match
                    // gives "X1".
                    if (cmbInvestor.Text != null && cmbInvestor.Text.Trim() != "")
                        ClientID = cmbInvestor.SelectedItem != null ? cmbInvestor.SelectedItem.UserCode : cmbInvestor.Text.Trim();
                    else
                    {
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cmbInvestor.Focus();
                        return;
                    }
                    //Mutual Fund orders Book
                    if (m_BookType == BookType.MutualFundOrderBook)
                    {
                        // Order book: this updates the host-supplied object in place. If
                        // RequestObject is null or not an InvOrders, request is null, the first
                        // assignment throws, and the catch logs it.
                        InvOrders request = m_RequestObject as InvOrders;
                        if (cmbInvestor.Text != null && cmbInvestor.Text.ToString().Trim() != "")
                            request.ClientID = ClientID;
                        else
                        {
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        request.QueryType = "S";
                        // This replaces the ClientID set just above, so the request carries the
                        // untrimmed combo text rather than the resolved UserCode.
                        request.ClientID = cmbInvestor.Text;
                        request.DescriptionRequiredFlag = "Y";
                        request.OrderCode = " ";
                        request.CIFFCode = "MF";
                        request.fenbeNorUniqueSymbol = " ";
                        request.FundLength = 1;
                        request.FundValue = " ";
                        request.SchemeLength = 0;
                        request.SchemeValue = "";
                        // Zeroed here and then overwritten by the date conversion further down.
                        request.StartDate = 0;
                        request.EndDate = 0;
                        // Each selectable filter sends the selected item's APIValue. A blank or
                        // fixed default is used when nothing is selected: " " for status, "N" for
                        // delivery model, "ALL" for exchange, " " for settlement.
                        if (cmbStatus.SelectedItem != null)
                            request.IPOStatus = cmbStatus.SelectedItem.APIValue;
                        else
                            request.IPOStatus = " ";
                        request.DPID = "";
                        request.DPAccountNo = "";
                        request.MkiNo = 0;
                        request.LastTransactionDate = 0;
                        request.LastTransactionTime = 0;
                        request.ExchangeRefNo = "";
                        if (cmbDeliveryMode.SelectedItem != null)
                            request.IpoMfModel = cmbDeliveryMode.SelectedItem.APIValue;
                        else
                            request.IpoMfModel = "N";
                        request.ClientType = "N";
                        request.ZeroHoldFlag = "N";
                        if (cmbExchange.SelectedItem != null)
                            request.ExDestination = cmbExchange.SelectedItem.APIValue;
                        else
                            request.ExDestination = "ALL";
                        if (cmbPaymentMode.SelectedItem != null)
                            request.SettlementType = cmbPaymentMode.SelectedItem.APIValue;
                        else
                            request.SettlementType = " ";
                        request.APITopic = FenbeNor.ObjectFactory.APITopic.IPOQRYRQ;
                        // The date is turned into text with ToString and read back with
                        // DateTime.Parse, both under the current culture, then packed as a
                        // yyyyMMdd number. The result is an eight-digit long whose numeric order
                        // matches date order.
                        string fromdate = dtFromDate.EditValue.ToString();
                        string newDate = DateTime.Parse(fromdate).ToString("yyyyMMdd");
                        request.StartDate = long.Parse(newDate);
                        newDate = DateTime.Parse(dtToDate.EditValue.ToString()).ToString("yyyyMMdd");
                        request.EndDate = long.Parse(newDate);

                        m_RequestObject = request;
                    }

                    // Mutual Fund Systematic Order Book
                    if (m_BookType == BookType.MutualFundSystematicBook)
                    {
                        // Systematic book: like the order book, this needs the host to have put an
                        // InvOrders into RequestObject, and it edits that object in place.
                        InvOrders request = m_RequestObject as InvOrders;
                        if (cmbInvestor.Text != null && cmbInvestor.Text.ToString().Trim() != "")
                            request.ClientID = ClientID;
                        else
                        {
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // Included TransactionType in the Query Type
                        if (cmbPaymentMode.SelectedItem != null)
                            request.QueryType = cmbTxnType.SelectedItem.APIValue;
                        else
                            request.QueryType = "G";
                        request.DescriptionRequiredFlag = "Y";
                        request.CIFFCode = "MF";
                        request.fenbeNorUniqueSymbol = "  ";
                        request.FundLength = 1;
                        request.FundValue = "  ";
                        request.SchemeLength = 0;
                        request.SchemeValue = "";
                        if (cmbStatus.SelectedItem != null)
                            request.IPOStatus = cmbStatus.SelectedItem.APIValue;
                        else
                            request.IPOStatus = " ";
                        request.DPID = "";
                        request.DPAccountNo = "";
                        request.MkiNo = 0;
                        request.LastTransactionDate = 0;
                        request.LastTransactionTime = 0;
                        // Unlike the order book, the delivery model is fixed at "N" here and does
                        // not come from the delivery combo.
                        request.IpoMfModel = "N";
                        request.ClientType = "N";
                        request.ZeroHoldFlag = "N";
                        if (cmbExchange.SelectedItem != null)
                            request.ExDestination = cmbExchange.SelectedItem.APIValue;
                        else
                            request.ExDestination = "ALL";
                        request.ClientType = "N";
                        if (cmbPaymentMode.SelectedItem != null)
                            request.SettlementType = cmbPaymentMode.SelectedItem.APIValue;
                        else
                            request.SettlementType = " ";
                        request.APITopic = FenbeNor.ObjectFactory.APITopic.IPOQRYRQ;
                        string fromdate = dtFromDate.EditValue.ToString();
                        string newDate = DateTime.Parse(fromdate).ToString("yyyyMMdd");
                        request.StartDate = long.Parse(newDate);
                        newDate = DateTime.Parse(dtToDate.EditValue.ToString()).ToString("yyyyMMdd");
                        request.EndDate = long.Parse(newDate);
                        m_RequestObject = request;
                    }

                    //Mutual Fund Transaction Book
                    if (m_BookType == BookType.MutualFundTransactionBook)
                    {
                        // Transaction book: builds a new InvOrders, so any host-supplied
                        // RequestObject is replaced. ClientID is the trimmed typed text rather
                        // than the ClientID property. No date range is set, so StartDate and
                        // EndDate stay 0.
                        InvOrders request = new InvOrders();
                        if (cmbInvestor.Text != null && cmbInvestor.Text.ToString().Trim() != "")
                            request.ClientID = cmbInvestor.Text.ToString().Trim();
                        else
                        {
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        request.QueryType = "H";
                        request.DescriptionRequiredFlag = "Y";
                        request.OrderCode = " ";
                        request.CIFFCode = "MF";
                        request.fenbeNorUniqueSymbol = " ";
                        request.FundLength = 2;
                        request.FundValue = "  ";
                        request.SchemeLength = 0;
                        request.SchemeValue = "";
                        request.StartDate = 0;
                        request.EndDate = 0;
                        request.IPOStatus = "C";
                        request.DPID = "";
                        request.DPAccountNo = "";
                        request.MkiNo = 0;
                        request.LastTransactionDate = 0;
                        request.LastTransactionTime = 0;
                        request.ExchangeRefNo = " ";
                        request.IpoMfModel = "3";
                        request.ClientType = "N";
                        request.ZeroHoldFlag = "N";

                        // ExDestination is assigned only when an exchange item is selected;
                        // otherwise it keeps whatever default InvOrders gives it.
                        if (cmbExchange.SelectedItem != null)
                        {
                            request.ExDestination = cmbExchange.SelectedItem.APIValue;
                        }
                        request.SettlementType = "P";
                        request.APITopic = FenbeNor.ObjectFactory.APITopic.IPOQRYRQ;
                        m_RequestObject = request;
                    }

                    //Mutual Fund System Order Book
                    if (m_BookType == BookType.MutualFundSystemOrderBook)
                    {
                        // System order book: builds a new InvOrders keyed to the holding currently
                        // selected in CacheManager.HoldingBookSelectedItem, which must be set
                        // before Refresh.
                        InvOrders request = new InvOrders();
                        if (cmbInvestor.Text != null && cmbInvestor.Text.ToString().Trim() != "")
                            request.ClientID = ClientID;
                        else
                        {
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        request.QueryType = "A";
                        request.DescriptionRequiredFlag = "Y";
                        request.OrderCode = " ";
                        request.CIFFCode = "MF";
                        request.fenbeNorUniqueSymbol = " ";
                        // FundLength is the account number's character count, for example 12
                        // characters giving 12, and FundValue is the account number itself.
                        request.FundLength = short.Parse(CacheManager.CacheManager.HoldingBookSelectedItem.AccountNo.Length.ToString());
                        request.FundValue = CacheManager.CacheManager.HoldingBookSelectedItem.AccountNo;
                        request.SchemeLength = 0;
                        request.SchemeValue = "";
                        request.IPOStatus = "C";
                        request.DPID = "";
                        request.DPAccountNo = "";
                        // The holding's unique symbol must be numeric. Otherwise long.Parse throws
                        // FormatException, the catch logs it, and no refresh event is raised.
                        request.MkiNo = long.Parse(CacheManager.CacheManager.HoldingBookSelectedItem.fenbeNorUniqueSymbol);
                        request.LastTransactionDate = 0;
                        request.LastTransactionTime = 0;
                        request.ExchangeRefNo = " ";
                        request.IpoMfModel = "1";
                        request.ClientType = "1";
                        request.ZeroHoldFlag = " ";
                        // NSE is the default destination, replaced just below when an exchange
                        // item is selected.
                        request.ExDestination = "NSE";
                        request.SettlementType = "P";
                        string fromdate = dtFromDate.EditValue.ToString();
                        string newDate = DateTime.Parse(fromdate).ToString("yyyyMMdd");
                        request.StartDate = long.Parse(newDate);
                        newDate = DateTime.Parse(dtToDate.EditValue.ToString()).ToString("yyyyMMdd");
                        request.EndDate = long.Parse(newDate);
                        if (cmbExchange.SelectedItem != null)
                            request.ExDestination = cmbExchange.SelectedItem.APIValue;
                        request.SettlementType = "P";
                        request.APITopic = FenbeNor.ObjectFactory.APITopic.IPOQRYRQ;
                        m_RequestObject = request;

                    }
                    // The gate is closed before the host is notified, so further clicks are
                    // ignored until the flag is set back to true.
                    CacheManager.CacheManager.SuccessDownload = false;
                    if (OnRefreshClicked != null)
                        OnRefreshClicked.Invoke(sender, e);
                }
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Binds the payment, delivery and transaction type combos, and the status combo using the
        /// mode string. Refresh validation needs these combos to have items, so this should run
        /// before the first refresh. Only the MFORDERBOOK mode changes layout visibility; any other
        /// mode leaves the designer layout as it is.
        /// </summary>
        public void ProcessBookMode(string Mode)
        {
            _mode = Mode;

            cmbPaymentMode.BindControl();
            cmbDeliveryMode.BindControl();
            cmbStatus.BindControl(_mode);
            cmbTxnType.BindControl();

            if (_mode == AppConstants.MFORDERBOOK)
                EnableMFNormalOrderBook();
        }

        #region Public Properties

        /// <summary>
        /// Each property below returns the live editor, so a host that reads or changes it affects
        /// what Refresh validates and sends.
        /// </summary>
        public PaymentOptionCombo PaymentMode
        {
            get { return cmbPaymentMode; }
        }

        public DeliveryMode DeliveryMode
        {
            get { return cmbDeliveryMode; }
        }

        public TxMFOrderStatusCombo Status
        {
            get { return cmbStatus; }
        }

        public TxDatePicker FromDate
        {
            get { return dtFromDate; }
        }

        public TxDatePicker ToDate
        {
            get { return dtToDate; }
        }

        public ExchangeCombo Exchange
        {
            get { return cmbExchange; }
        }

        public TxMFTransactionTypeCombo TxnType
        {
            get { return cmbTxnType; }
        }

        public InvestorCombo Investor
        {
            get { return cmbInvestor; }
        }

        /// <summary>
        /// Holds the query built by the last successful Refresh. For the order book and systematic
        /// book types the host must seed it with an InvOrders, because those branches edit the
        /// existing object.
        /// </summary>
        public BaseObject RequestObject
        {
            get
            {
                return m_RequestObject;
            }
            set
            {
                m_RequestObject = value;
            }

        }

        /// <summary>
        /// Decides which request branch Refresh runs. A value that matches none of the four book
        /// types leaves RequestObject unchanged, but the gate is still cleared and OnRefreshClicked
        /// is still raised.
        /// </summary>
        public FenbeNor.ObjectFactory.BookType RequestObjectType
        {
            get { return m_BookType; }
            set
            {
                m_BookType = value;

            }

        }
        public FenbeNor.BaseControls.Controls.TxLayoutControl LayoutControl
        {
            // The setter only replaces the field; the layout control already added to Controls
            // stays on screen.
            get { return lcMain; }
            set { lcMain = value; }
        }

        /// <summary>
        /// Written by the Refresh handler with the resolved investor code and readable by the host
        /// afterwards.
        /// </summary>
        public string ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        #endregion
        /// <summary>
        /// Set through RequestObjectType; until then it holds the enum's default value.
        /// </summary>
        BookType m_BookType;
        /// <summary>
        /// Shared between the host, which can seed it, and the Refresh handler, which updates or
        /// replaces it.
        /// </summary>
        BaseObject m_RequestObject;
        #region Exchange Eanble Visiblity
        /// <summary>
        /// Shows every filter except transaction type. Refresh still requires text in the hidden
        /// transaction type combo, so that combo needs a value even when it is not visible.
        /// </summary>
        private void EnableMFNormalOrderBook()
        {
            lcStatus.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcFromDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcToDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcInvestor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcExchange.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcPaymentMode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcDeliveryMode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcTxnType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Shows transaction type and hides exchange, payment mode and delivery mode. Refresh still
        /// validates those hidden editors.
        /// </summary>
        private void EnableMFSysOrderBook()
        {
            lcStatus.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcFromDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcToDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcTxnType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcInvestor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lcExchange.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lcPaymentMode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lcDeliveryMode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion
    }
}
