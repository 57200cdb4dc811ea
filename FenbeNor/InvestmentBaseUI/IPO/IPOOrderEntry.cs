/*
 * Takes one IPO application for the offer currently selected in the cached market watch, checks
 * it, and hands it to a host through the OperationCompleted event. The constructor sets up the
 * child panels from that offer. Get Details hides the input sections and raises one or two
 * requests. The cache's static ServerDataRecived event then fills investor data on topic DTLQRYRP
 * and shows the sections again on topic IPOORDP. Accept runs CheckValidation and then
 * PopulateIPOOrderDeatils, shows a modal preview, and on OK raises the order and clears the form.
 * The query and the order share one InvestMaster instance, so values one step writes stay there
 * for the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.UIFocusHelper;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Docking;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.ObjectFactory.InvestorInfo;
using System.Collections.Generic;
namespace FenbeNor.InvestmentBaseUI.IPO
{
    /// <summary>
    /// Four child panels (header, investor, bid and payment) sit in one layout. This control wires
    /// their events, moves values between them and the cache, and builds the request objects raised
    /// to the host.
    /// </summary>
    public class IPOOrderEntry : XtraUserControl
    {
        #region Local Variables
        /// <summary>
        /// Scratch holder for the localized message looked up before each message box. Every
        /// message uses the form "text~caption", whether it comes from the resource or from a
        /// built-in fallback.
        /// </summary>
        string sData;
        /// <summary>
        /// Holds sData split on '~': index 0 is the message body and index 1 the box caption. A
        /// resource string with no '~' gives a single element, so reading index 1 throws and the
        /// enclosing catch logs it.
        /// </summary>
        string[] sArrData;
        /// <summary>
        /// Assigned only by the data-source constructor, and only when the opening menu item is
        /// named INVESTER_DETAIL_INFO.
        /// </summary>
        System.ComponentModel.BindingList<FenbeNor.ObjectFactory.BaseObject> m_DataBind;
        /// <summary>
        /// Lot size of the selected offer, captured once in the constructor.
        /// </summary>
        decimal _lotSize;
        /// <summary>
        /// Investor record from the most recent DTLQRYRP message. Client type changes and Get
        /// Details set it to null. PopulateIPOOrderDeatils copies joint applicant and address
        /// fields from it, or blanks them when it is null.
        /// </summary>
        private FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo ObjInvInfo;
        /// <summary>
        /// Exposes the same field, so a record set by the host is the one Accept uses until the
        /// next DTLQRYRP message, client type change or Get Details replaces or clears it.
        /// </summary>
        public FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo InvInfo
        {
            get { return ObjInvInfo; }
            set { ObjInvInfo = value; }
        }
        /// <summary>
        /// Copied into RequestType of every request wrapper this control raises. It stays null
        /// unless the host sets SRequestType.
        /// </summary>
        private string m_sRequestType;
        public string SRequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }
        /// <summary>
        /// The one order object for this control's lifetime. Get Details fills it for the query,
        /// PopulateIPOOrderDeatils refills it for the order, and the preview and the send both
        /// receive it. Any field a later step does not rewrite keeps the value an earlier step
        /// left.
        /// </summary>
        FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster ObjInvestmentMas = new FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster();
        /// <summary>
        /// Reused for each registered-investor details request. Only ClientID changes between uses;
        /// every other field is set to the same constants each time.
        /// </summary>
        FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailRequest ObjInvReq = new FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailRequest();
        #endregion
        #region Controls
        /// <summary>
        /// Container created first in InitializeComponent. The disclaimer label and both command
        /// buttons are constructed with it, and Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Layout host docked to fill the control. Every panel and button is placed in it through
        /// its own layout item.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Header panel. It supplies client type, client and investor IDs, payment mode and the
        /// offer grid, and raises the client type, payment mode and Get Details events handled
        /// below.
        /// </summary>
        private IPOOrderEntryHeader OrderEntryHeader;
        private DevExpress.XtraLayout.LayoutControlItem layOEHeader;
        /// <summary>
        /// Investor panel. It receives the DTLQRYRP record and holds the applicant, PAN, tax status
        /// and depository fields that validation and population read.
        /// </summary>
        private IPOOrderEntryInvestorDetails InvestorDetails;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorDetails;
        /// <summary>
        /// Payment panel holding bank, branch, cheque number, date, amount, part payment,
        /// outstation cheque and its own payment mode lookup.
        /// </summary>
        private IPOPaymentDetails PaymentDetails;
        /// <summary>
        /// Bid panel with three quantity/price/value rows, a cut-off flag and the order value. Its
        /// PaymentMode string is copied from the header whenever the header raises its payment mode
        /// event.
        /// </summary>
        private IPOOrderDetails OrderDetails;
        private DevExpress.XtraLayout.LayoutControlItem layOrderDetails;
        private DevExpress.XtraLayout.LayoutControlItem layPaymentDetails;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCancel;
        private FenbeNor.BaseControls.Controls.CommandButton cmdAccept;
        /// <summary>
        /// The Accept and Cancel items, the two side spacers, the disclaimer item and the three
        /// section items are shown and hidden together as one set.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layAccept;
        private DevExpress.XtraLayout.LayoutControlItem layCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpOrderDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpPaymentDetails;
        /// <summary>
        /// Disclaimer text. It is set from the IPODISCLAIMER resource for EQ offers and emptied for
        /// other series.
        /// </summary>
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer;
        private DevExpress.XtraLayout.LayoutControlItem layDisclaimer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        #endregion
        #region Central or Remote Interface Communication
        /// <summary>
        /// Raised with a UIManagerTransactions wrapper and an operation name. Get Details raises
        /// "INVESTER_DETAIL_INFO" and "INVESTER_DETAIL_REQUEST", and Accept raises "Send IPO
        /// Order".
        /// </summary>
        public event OperationCompeled OperationCompleted;
        //The below event is used to Subscribe the IPO WATCH MENU CLick events
        public event ItemClickEventHandler IPOWatch_MNUCHECKDPPAN;
        #endregion
        #region Constructor
        /// <summary>
        /// Reads the selected offer from CacheManager.IPOMarketWatchSelectedItem, so an offer must
        /// be selected before this screen is built, or the constructor throws.
        /// </summary>
        public IPOOrderEntry()
        {
            // InitializeComponent creates every child control, and the next three calls
            // dereference those controls, so it must come first.
            InitializeComponent();
            // Localized captions replace the designer captions only where the language resource
            // has a value for the key.
            ProcessResources();
            // Handlers are hooked before any user input is possible, so the first header change
            // already reaches ResetFields.
            SubscribeEvents();
            // BindSelectedRow logs its own exceptions. A missing selection therefore first fails
            // on the lot size line below, which is outside any try and so escapes the constructor.
            BindSelectedRow();
            // Removing before adding keeps the handler from being attached twice.
            this.Disposed -= new EventHandler(IPOOrderEntry_Disposed);
            this.Disposed += new EventHandler(IPOOrderEntry_Disposed);
            _lotSize = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOLotSize;
            // Only EQ series offers that are not "Fixed Price" get the third argument set to true.
            // The disclaimer text is likewise shown only for EQ.
            if (CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group == "EQ")
            {
                if (CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOBookBuildingFlag == "Fixed Price")
                {
                    OrderDetails.SetOrderType("BOOK", "ADD", false);
                }
                else
                {
                    OrderDetails.SetOrderType("BOOK", "ADD", true);
                }
            }
            else
            {
                OrderDetails.SetOrderType("BOOK", "ADD", false);
            }
            // This static event is detached in the Disposed handler. Otherwise the cache would
            // keep this control alive and keep calling it after close.
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            // The investor panel's DP check menu click is relayed outward through
            // IPOWatch_MNUCHECKDPPAN. Removing first leaves exactly one relay per construction.
            InvestorDetails.MNUCHECKDPPAN -= new ItemClickEventHandler(InvestorDetails_MNUCHECKDPPAN);
            InvestorDetails.MNUCHECKDPPAN += new ItemClickEventHandler(InvestorDetails_MNUCHECKDPPAN);
            // The payment panel gets the same "BOOK"/"ADD" pair as the bid panel, but always with
            // false, whatever the series or building flag.
            PaymentDetails.SetPaymentType(("BOOK"), ("ADD"), false);
            // These handlers are added without a prior removal, unlike the others. The constructor
            // runs once, so they are attached once.
            OrderDetails.BidPrice1.KeyPress += new KeyPressEventHandler(BidPrice_KeyPress);
            OrderDetails.BidPrice2.KeyPress += new KeyPressEventHandler(BidPrice_KeyPress);
            OrderDetails.BidPrice3.KeyPress += new KeyPressEventHandler(BidPrice_KeyPress);
            // Disclaimer Resource File Processing
            string strColumnValue = null;
            // Without a language resource the disclaimer keeps the designer text "* Disclaimer"
            // for every series, non-EQ offers included.
            if (CacheManager.CacheManager.LanguageResource != null)
            {
                if (CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group == "EQ")
                {
                    // A missing IPODISCLAIMER key leaves the designer text in place.
                    strColumnValue = CacheManager.CacheManager.LanguageResource.GetString("IPODISCLAIMER");
                    if (strColumnValue != null) { lblDisclaimer.Text = strColumnValue; }
                }
                else
                {
                    // The disclaimer item is still made visible along with the other sections, so
                    // non-EQ offers show an empty row there.
                    lblDisclaimer.Text = "";
                }
            }
        }
        /// <summary>
        /// Shared by all three bid price boxes. Only single typed characters are tested, so a
        /// second '.' still passes. Text such as "12.5.1" can be entered, then fails
        /// double.TryParse in CheckValidation and reads as a price of zero.
        /// </summary>
        private void BidPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits and '.', which also blocks control keys like Backspace
            // unless IsNumeric accepts them. Pasted text is not filtered here.
            if (!CacheManager.CacheManager.IsNumeric(e.KeyChar) && e.KeyChar != '.')
            {
                // Setting Handled keeps the key from reaching the text box.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Runs when Dispose raises the Disposed event. A new delegate for the same method on the
        /// same instance compares equal to the one added earlier, so this removal detaches the
        /// constructor's subscription.
        /// </summary>
        private void IPOOrderEntry_Disposed(object sender, EventArgs e)
        {
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
        }
        /// <summary>
        /// Keeps the data source only when opened from the "INVESTER_DETAIL_INFO" menu item. A null
        /// item throws, and the throw is logged.
        /// </summary>
        public IPOOrderEntry(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
            : this()
        {
            // The chained constructor has already built the control and subscribed to the cache. A
            // failure here therefore still leaves a working screen, only without the stored data
            // source.
            try
            {
                // Reading e.Item throws when e or its Item is null. The catch logs it and
                // m_DataBind stays null.
                if (e.Item.Name == "INVESTER_DETAIL_INFO")
                {
                    m_DataBind = DataSource;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// The null check keeps the relay from throwing when no host listens. The inner control's
        /// sender and arguments are passed on unchanged.
        /// </summary>
        private void InvestorDetails_MNUCHECKDPPAN(object sender, ItemClickEventArgs e)
        {
            if (IPOWatch_MNUCHECKDPPAN != null)
            {
                IPOWatch_MNUCHECKDPPAN(sender, e);
            }
        }
        /// <summary>
        /// Subscription for Transaction Processing
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            // Each UI update below goes through Invoke when the cache raises this off the UI
            // thread, and runs directly otherwise. Topics other than DTLQRYRP and IPOORDP are
            // ignored. Every exception, including a failed cast, is logged and swallowed.
            try
            {
                // A null topic falls through without any action.
                if (Topic != null)
                {
                    if (Topic == "DTLQRYRP")
                    {
                        if (Data != null)
                        {
                            // A Data object of another type throws InvalidCastException here,
                            // before ObjInvInfo changes.
                            FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo ObjInfo = (FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo)Data;
                            // Stored before marshalling, so a later Accept uses this record for
                            // joint applicant and address fields.
                            ObjInvInfo = ObjInfo;
                            // Invoke runs synchronously on the UI thread, so investor details are
                            // populated before DP details.
                            if (this.InvokeRequired == true)
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    InvestorDetails.PopulateInvestorDetails(ObjInfo);
                                }));
                            }
                            else
                            {
                                InvestorDetails.PopulateInvestorDetails(ObjInfo);
                            }
                            if (this.InvokeRequired == true)
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    // InvDPDetailsList is passed on as received. What a null list
                                    // does depends on PopulateDPDetails.
                                    InvestorDetails.PopulateDPDetails(ObjInfo.InvDPDetailsList);
                                }));
                            }
                            else
                            {
                                InvestorDetails.PopulateDPDetails(ObjInfo.InvDPDetailsList);
                            }
                        }
                    }
                    else
                        if (Topic == "IPOORDP")
                        {
                            // IPOORDP only shows sections; its Data is not read. The same eight
                            // items are listed twice here and hidden in
                            // OrderEntryHeader_OnGetDetailsClick and ClearFields. A section added
                            // to one list must be added to all four.
                            if (this.InvokeRequired == true)
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    layInvestorDetails.Visibility = LayoutVisibility.Always;
                                    layGrpOrderDetails.Visibility = LayoutVisibility.Always;
                                    layGrpPaymentDetails.Visibility = LayoutVisibility.Always;
                                    layAccept.Visibility = LayoutVisibility.Always;
                                    layCancel.Visibility = LayoutVisibility.Always;
                                    emptySpaceItem1.Visibility = LayoutVisibility.Always;
                                    emptySpaceItem2.Visibility = LayoutVisibility.Always;
                                    layDisclaimer.Visibility = LayoutVisibility.Always;
                                }));
                            }
                            else
                            {
                                // Same reveal as above, for when the event already arrives on the
                                // UI thread.
                                layInvestorDetails.Visibility = LayoutVisibility.Always;
                                layGrpOrderDetails.Visibility = LayoutVisibility.Always;
                                layGrpPaymentDetails.Visibility = LayoutVisibility.Always;
                                layAccept.Visibility = LayoutVisibility.Always;
                                layCancel.Visibility = LayoutVisibility.Always;
                                emptySpaceItem1.Visibility = LayoutVisibility.Always;
                                emptySpaceItem2.Visibility = LayoutVisibility.Always;
                                layDisclaimer.Visibility = LayoutVisibility.Always;
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Each handler is removed before it is added, so calling this again attaches no
        /// duplicates. An exception is logged, and every handler after the failing line stays
        /// unattached.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                OrderEntryHeader.OnPaymentModeChanged -= new ButtonClick(OrderEntryHeader_OnPaymentModeChanged);
                OrderEntryHeader.OnPaymentModeChanged += new ButtonClick(OrderEntryHeader_OnPaymentModeChanged);
                OrderEntryHeader.OnGetDetailsClick -= new ButtonClick(OrderEntryHeader_OnGetDetailsClick);
                OrderEntryHeader.OnGetDetailsClick += new ButtonClick(OrderEntryHeader_OnGetDetailsClick);
                OrderDetails.OrderValueChanged -= new TxEditValueChanged(OrderDetails_OrderValueChanged);
                OrderDetails.OrderValueChanged += new TxEditValueChanged(OrderDetails_OrderValueChanged);
                // Accept and Cancel clicks are wired here rather than in the designer code.
                cmdAccept.Click -= new EventHandler(cmdAccept_Click);
                cmdAccept.Click += new EventHandler(cmdAccept_Click);
                cmdCancel.Click -= new EventHandler(cmdCancel_Click);
                cmdCancel.Click += new EventHandler(cmdCancel_Click);
                OrderEntryHeader.OnClientTypeChanged -= new ButtonClick(OrderEntryHeader_OnClientTypeChanged);
                OrderEntryHeader.OnClientTypeChanged += new ButtonClick(OrderEntryHeader_OnClientTypeChanged);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Cancel only closes the host window. No field is reset and nothing is sent to the host.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The control is assumed to sit three levels inside a floating dock form. Any
                // other host leaves Cancel doing nothing, or throws on a null parent and logs it.
                if (this.Parent.Parent.Parent != null && this.Parent.Parent.Parent is FloatForm)
                {
                    (this.Parent.Parent.Parent as FloatForm).Close();
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Clientype change event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void OrderEntryHeader_OnClientTypeChanged(object sender, EventArgs e)
        {
            // Dropping the stored record keeps the previous investor's joint holders and addresses
            // out of an order for a different client.
            ObjInvInfo = null;
            // ResetFields then applies the enable rules for the newly chosen client type.
            ResetFields();
        }
        /// <summary>
        /// Payment mode changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderEntryHeader_OnPaymentModeChanged(object sender, EventArgs e)
        {
            // The order details keep the header's payment mode text. Validation compares it with
            // "Cheque/DD" and "Investment A/C".
            if (sender is FenbeNor.BaseControls.Controls.TxLookUpEdit)
            {
                // The edit value is stored as text. CheckValidation and PopulateIPOOrderDeatils
                // branch on this copy rather than on the header control.
                OrderDetails.PaymentMode = (((sender as FenbeNor.BaseControls.Controls.TxLookUpEdit).EditValue).ToString());
            }
            // ResetFields reads the header payment mode, so choosing "Investment A/C" for a
            // registered client disables the application number and the payment panel.
            ResetFields();
        }
        /// <summary>
        /// Order Value Change starts Here
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderDetails_OrderValueChanged(object sender, EventArgs e)
        {
            // The event's sender carries the new order value, and this copies it into the cheque
            // amount.
            PaymentDetails.ChequeAmount.EditValue = sender;
        }
        /// <summary>
        /// Process Resources like Labels Controls and Maually Popups
        /// </summary>
        private void ProcessResources()
        {
            // Only four captions are localized here. All other texts keep their designer values.
            try
            {
                string strColumnValue = null;
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    // Each key is optional. A missing key returns null and the caption stays as
                    // designed.
                    strColumnValue = CacheManager.CacheManager.LanguageResource.GetString("IPOORDERDEATILS");
                    if (strColumnValue != null) { layGrpOrderDetails.Text = strColumnValue; }
                    strColumnValue = CacheManager.CacheManager.LanguageResource.GetString("IPOPAMENTDEATISL");
                    if (strColumnValue != null) { layPaymentDetails.Text = strColumnValue; }
                    strColumnValue = CacheManager.CacheManager.LanguageResource.GetString("IPOACCEPT");
                    if (strColumnValue != null) { cmdAccept.Text = strColumnValue; }
                    strColumnValue = CacheManager.CacheManager.LanguageResource.GetString("IPOCANCEL");
                    if (strColumnValue != null) { cmdCancel.Text = strColumnValue; }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }
        //Get Details Button Is Clicked
        private void OrderEntryHeader_OnGetDetailsClick(object sender, EventArgs e)
        {
            // Steps, in order: hide the sections and drop the stored record; require a client ID
            // for registered clients; set the investor panel mode. Then, only with a host
            // attached: adjust field access, raise the query, and for registered clients raise the
            // details request.
            try
            {
                // Sections are hidden until the server answers with "IPOORDP", which makes them
                // visible again in CacheManager_ServerDataRecived.
                layInvestorDetails.Visibility = LayoutVisibility.Never;
                layGrpOrderDetails.Visibility = LayoutVisibility.Never;
                layGrpPaymentDetails.Visibility = LayoutVisibility.Never;
                layAccept.Visibility = LayoutVisibility.Never;
                layCancel.Visibility = LayoutVisibility.Never;
                emptySpaceItem1.Visibility = LayoutVisibility.Never;
                emptySpaceItem2.Visibility = LayoutVisibility.Never;
                layDisclaimer.Visibility = LayoutVisibility.Never;
                // Cleared so that an earlier investor's record is not used for this order if no
                // new DTLQRYRP reply arrives.
                ObjInvInfo = null;
                // For registered investors the client ID is required. If the header is disabled,
                // focus and return are skipped, and the request still goes out with an empty ID.
                if (OrderEntryHeader.ClientType.EditValue.Equals("Registered") && string.IsNullOrEmpty(OrderEntryHeader.ClientID.Text))
                {
                    // If LanguageResource is null, this call throws. The catch logs it, and
                    // nothing after it in the handler runs.
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CLIENTID");
                    // The fallback text uses the same "message~caption" layout as the resource
                    // strings.
                    if (sData == null) { sData = "Enter Investor ID.~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    // The message box is owned by the main form, so it stays above that form even
                    // when this control sits in a floating window.
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderEntryHeader.Enabled == true)
                    {
                        OrderEntryHeader.ClientID.Focus();
                        return;
                    }
                }
                // SelectedItem is cast to string. With nothing selected the text stays empty, and
                // the investor panel is set to UnRegistered below.
                string strClientType = string.Empty;
                if (this.OrderEntryHeader.ClientType.SelectedItem != null)
                {
                    strClientType = (string)this.OrderEntryHeader.ClientType.SelectedItem;
                }
                if (strClientType.Equals("Registered"))
                {
                    // The investor panel's mode is set even when no host is attached, before the
                    // request block below.
                    InvestorDetails.SetClientType(IPOOrderEntryMode.Registered);
                }
                else
                {
                    InvestorDetails.SetClientType(IPOOrderEntryMode.UnRegistered);
                }
                // Requests are built only when a host has subscribed to OperationCompleted.
                // Without one, clicking Get Details just hides the sections.
                if (OperationCompleted != null)
                {
                    // Here any value other than "UnRegistered" takes the registered path. The mode
                    // call above, by contrast, treats any value other than "Registered" as
                    // unregistered.
                    if (OrderEntryHeader.ClientType.EditValue.Equals("UnRegistered"))
                    {
                        // Unregistered orders use the logged-in user as client ID, with empty
                        // investor IDs. Population sets the same order values again before
                        // sending.
                        ObjInvestmentMas.InvestorDetailInfo.ClientID = "";
                        ObjInvestmentMas.OrdersInfo.ClientID = CacheManager.CacheManager.LoggedInUser;
                        ObjInvestmentMas.OrdersInfo.InvestorID = "";
                        // Applicant details are hidden, and the depository fields are opened for
                        // manual entry.
                        InvestorDetails.ApplicantDetails.Visible = false;
                        InvestorDetails.ParticipantDPName.Enabled = true;
                        InvestorDetails.DPID.Enabled = true;
                        InvestorDetails.DPName.Enabled = true;
                        InvestorDetails.DPAccountNumber.Enabled = true;
                        // The participant DP ID is cleared and locked. Only the participant DP
                        // name stays selectable.
                        InvestorDetails.ParticipantDPID.EditValue = "";
                        InvestorDetails.ParticipantDPID.Enabled = false;
                        // Depository account name and tax status lookups are rebound for the
                        // unregistered mode.
                        InvestorDetails.BindDPAccountName("UnRegistered");
                        InvestorDetails.BindTaxStatus();
                        InvestorDetails.CheckDP.Enabled = true;
                        // Payment details stay editable for every unregistered order, whatever the
                        // payment mode.
                        PaymentDetails.Enabled = true;
                    }
                    else
                    {
                        // Registered clients get their depository values from the details reply,
                        // so those fields and the DP check are locked.
                        InvestorDetails.ParticipantDPName.Enabled = true;
                        InvestorDetails.DPID.Enabled = false;
                        InvestorDetails.DPName.Enabled = false;
                        InvestorDetails.DPAccountNumber.Enabled = false;
                        InvestorDetails.CheckDP.Enabled = false;
                        // All three IDs come from the Investor text, which is a different control
                        // from the ClientID text checked above.
                        ObjInvestmentMas.InvestorDetailInfo.ClientID = OrderEntryHeader.Investor.Text;
                        ObjInvestmentMas.OrdersInfo.ClientID = OrderEntryHeader.Investor.Text;
                        ObjInvestmentMas.OrdersInfo.InvestorID = OrderEntryHeader.Investor.Text;
                        // When paying from an investment account, no application number or cheque
                        // details are taken.
                        if (OrderEntryHeader.PaymentMode.Text == "Investment A/C")
                        {
                            InvestorDetails.ApplicationNo.Enabled = false;
                            PaymentDetails.Enabled = false;
                        }
                        else
                        {
                            InvestorDetails.ApplicationNo.Enabled = true;
                            PaymentDetails.Enabled = true;
                        }
                    }
                    // The query carries placeholders for every order field it does not need: one-
                    // or two-space blanks, zeros, "0" and fixed codes. PopulateIPOOrderDeatils
                    // rewrites most of these before an order is sent.
                    ObjInvestmentMas.OrdersInfo.DescriptionRequiredFlag = " ";
                    ObjInvestmentMas.OrdersInfo.ClientName = "  ";
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = 0;
                    // The offer identity comes from the market watch selection, so that selection
                    // must still be set when Get Details is clicked.
                    ObjInvestmentMas.OrdersInfo.IpoMfUniqueSymbol = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.UniqueSymbol;
                    ObjInvestmentMas.OrdersInfo.Symbol = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOSymbol;
                    ObjInvestmentMas.OrdersInfo.Series = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group;
                    // CIFFCode "IPO" is set the same way on the query, on the details request and
                    // on the order.
                    ObjInvestmentMas.OrdersInfo.CIFFCode = "IPO";
                    ObjInvestmentMas.OrdersInfo.ExDestination = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Exchange;
                    // Side "8" is used for this details query. The order itself is later sent with
                    // side "1".
                    ObjInvestmentMas.OrdersInfo.Side = "8";
                    ObjInvestmentMas.OrdersInfo.AppNoPrefix = "  ";
                    // Application number "0" is also what the order uses when no number is
                    // entered.
                    ObjInvestmentMas.OrdersInfo.ApplicationNumber = "0";
                    ObjInvestmentMas.OrdersInfo.BidTypeorDividentReinvestFlag = "F";    // "F" means Fixed Price and "B" means Book Message
                    ObjInvestmentMas.OrdersInfo.Currency = "INR";
                    // The name length is sent beside the name. For example, a 12-character company
                    // name gives 12. short.Parse fails for names over 32767 characters.
                    ObjInvestmentMas.OrdersInfo.FundLength = short.Parse(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCoyName.Length.ToString());
                    ObjInvestmentMas.OrdersInfo.FundValue = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCoyName;
                    // Scheme length and value repeat the fund pair. For a 20-character company
                    // name, both lengths are 20.
                    ObjInvestmentMas.OrdersInfo.SchemeLength = short.Parse(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCoyName.Length.ToString());
                    ObjInvestmentMas.OrdersInfo.SchemeValue = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCoyName;
                    ObjInvestmentMas.OrdersInfo.IpoMfUniqueSymbolforSwitchto = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOSymbol;
                    // NewSchemeLength 2 matches the two spaces in NewSchemeValue.
                    ObjInvestmentMas.OrdersInfo.NewSchemeLength = 2;
                    ObjInvestmentMas.OrdersInfo.NewSchemeValue = "  ";
                    ObjInvestmentMas.OrdersInfo.MFUnits = 0;
                    ObjInvestmentMas.OrdersInfo.MFAmount = 0;
                    ObjInvestmentMas.OrdersInfo.MfAccNo = "  ";
                    ObjInvestmentMas.OrdersInfo.BidderType = "  ";
                    ObjInvestmentMas.OrdersInfo.InvestorTaxStatus = "  ";
                    ObjInvestmentMas.OrdersInfo.PANNumber = "  ";
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "6";   //No Payment mode i.e. like Investment A/c Cheque/DD, Online this Payment Type is for Mapin eligible
                    ObjInvestmentMas.OrdersInfo.ClientAppType = "BR"; //"BR" means Branch., "NB" means Net Banking
                    ObjInvestmentMas.OrdersInfo.AddnlInfoAvalorMFInfoAvail = " ";  // Additional Information check on LA,NDAA      //if your Nominee name and Father Hus name is filled means "A" All
                    ObjInvestmentMas.OrdersInfo.TransactDate = 0;  //transactiondate
                    ObjInvestmentMas.OrdersInfo.Transacttime = 0;  //Transacttime
                    ObjInvestmentMas.OrdersInfo.MapInId = "  ";    //Mapin Id of Investor
                    ObjInvestmentMas.OrdersInfo.PhoneNo = "  ";
                    ObjInvestmentMas.OrdersInfo.MFToAccNo = "";
                    ObjInvestmentMas.OrdersInfo.PartPaymentAvilFlag = " ";
                    ObjInvestmentMas.OrdersInfo.PartPaymentAmt = 0;
                    // PopulateIPOOrderDeatils leaves APITopic alone, so this value is still on the
                    // object when Accept sends it.
                    ObjInvestmentMas.APITopic = "IPOORDQ";  //APITopic message

                    // A new wrapper per request carries the shared object, the host's request type
                    // and a fresh unique number.
                    UIManagerTransactions ExternalRqManager = new UIManagerTransactions();
                    ExternalRqManager.RequestObject = this.ObjInvestmentMas;
                    ExternalRqManager.RequestType = m_sRequestType;
                    ExternalRqManager.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                    // The order object is sent first as "INVESTER_DETAIL_INFO". For registered
                    // clients, a second request with topic DTLQRYRQ then asks for their record,
                    // which comes back as "DTLQRYRP".
                    OperationCompleted(ExternalRqManager, "INVESTER_DETAIL_INFO");

                    // Clearing the local variable only drops this method's reference. The host may
                    // keep the wrapper it received.
                    ExternalRqManager = null;


                    if (OrderEntryHeader.ClientType.EditValue.Equals("Registered"))
                    {
                        ExternalRqManager = new UIManagerTransactions();
                        // Only ClientID varies between requests. The DP number and bank ID are
                        // single-space placeholders.
                        ObjInvReq.ClientID = OrderEntryHeader.Investor.Text;
                        ObjInvReq.DpNo = " ";
                        ObjInvReq.BankId = " ";
                        ObjInvReq.CIFFCode = "IPO";
                        ObjInvReq.APITopic = "DTLQRYRQ";
                        ExternalRqManager.RequestObject = this.ObjInvReq;
                        ExternalRqManager.RequestType = m_sRequestType;
                        ExternalRqManager.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                        OperationCompleted(ExternalRqManager, "INVESTER_DETAIL_REQUEST");

                        ExternalRqManager = null;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Accept button is clicked populates and shows Order preview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // Begin/EndInit on the order-details item forces a layout pass before the fields
                // are read for validation.
                layOrderDetails.BeginInit();
                layOrderDetails.EndInit();
                // Validation shows its own messages and moves focus to the failing field. A false
                // result ends the click with no further message.
                if (CheckValidation() == true)
                {
                    // Population returns false on any exception, or, in the part-payment path, on
                    // a cheque short of the order value. Either way no preview appears.
                    if (PopulateIPOOrderDeatils() == true)
                    {
                        IPOOrderPreview OrderPreview;
                        // A fresh preview control and host form are created on every Accept.
                        OrderPreview = new IPOOrderPreview();
                        FenbeNor.BaseControls.Controls.TxForm xtrafrm = new FenbeNor.BaseControls.Controls.TxForm();
                        xtrafrm.Controls.Add(OrderPreview);
                        // The form takes the preview's design size before the preview is docked to
                        // fill it.
                        xtrafrm.Size = OrderPreview.Size;
                        // KeyPreview lets the form see Escape before the focused child control
                        // does, which xtrafrm_KeyUp relies on.
                        xtrafrm.KeyPreview = true;
                        xtrafrm.KeyUp -= new KeyEventHandler(xtrafrm_KeyUp);
                        xtrafrm.KeyUp += new KeyEventHandler(xtrafrm_KeyUp);
                        OrderPreview.Dock = DockStyle.Fill;
                        xtrafrm.FormBorderStyle = FormBorderStyle.Sizable;
                        xtrafrm.MinimizeBox = false;
                        xtrafrm.MaximizeBox = false;
                        xtrafrm.StartPosition = FormStartPosition.CenterScreen;
                        xtrafrm.ShowInTaskbar = false;
                        xtrafrm.Text = ("IPO Order Preview");
                        // The preview receives the order object after population and before
                        // ShowDialog.
                        OrderPreview.PopulateIPODetails(this.ObjInvestmentMas);
                        // The preview is shown modally, owned by the main form, and on its thread.
                        // The result is read only after the dialog closes.
                        if (CacheManager.CacheManager.UIManagerForm.InvokeRequired == true)
                        {
                            CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() =>
                            {
                                xtrafrm.ShowDialog(CacheManager.CacheManager.UIManagerForm);
                            }));
                        }
                        else
                        {
                            xtrafrm.ShowDialog(CacheManager.CacheManager.UIManagerForm);
                        }
                        // The order is sent only after the preview returns OK. ClearFields then
                        // hides the sections again, so a new order needs another Get Details.
                        if (OrderPreview.m_OrderpreviewResult == DialogResult.OK)
                        {
                            // The send uses a new wrapper around the same order object the preview
                            // was given.
                            UIManagerTransactions ExternalRqManager = new UIManagerTransactions();
                            ExternalRqManager.RequestObject = this.ObjInvestmentMas;
                            ExternalRqManager.RequestType = m_sRequestType;
                            ExternalRqManager.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                            OperationCompleted(ExternalRqManager, "Send IPO Order");
                            ExternalRqManager = null;
                            // ClearFields keeps the client type, the header IDs and the stored
                            // investor record, so the next Get Details can be for the same client
                            // without entering the ID again.
                            ClearFields();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Clears all input fields after order confirmation
        /// </summary>
        private void ClearFields()
        {
            // Unlike ResetFields, this sets Text rather than EditValue and does not change which
            // fields are enabled. Tax status, participant DP, part payment and outstation cheque
            // keep their current values.
            try
            {
                InvestorDetails.ApplicationNo.Text = null;
                InvestorDetails.ApplicantName.Text = null;
                InvestorDetails.ContactNo.Text = null;
                InvestorDetails.PANNUMBER.Text = null;
                InvestorDetails.DPID.Text = null;
                InvestorDetails.DPName.Text = null;
                InvestorDetails.DPAccountNumber.Text = null;
                // Bid quantities and prices are cleared twice: first to null here, then to empty
                // strings further down.
                OrderDetails.BidQty1.Text = null;
                OrderDetails.BidQty2.Text = null;
                OrderDetails.BidQty3.Text = null;
                OrderDetails.BidPrice1.Text = null;
                OrderDetails.BidPrice2.Text = null;
                OrderDetails.BidPrice3.Text = null;
                PaymentDetails.DrawnOnBank.Text = null;
                PaymentDetails.ChequeDDNo.Text = null;
                PaymentDetails.BranchName.Text = null;
                // The cheque date is reset to the current time, unlike ResetFields, which uses
                // today's date only.
                PaymentDetails.ChequeDate.EditValue = System.DateTime.Now;
                OrderDetails.CutOffPrice.Checked = false;
                OrderDetails.BidPrice1.Text = "";
                OrderDetails.BidPrice2.Text = "";
                OrderDetails.BidPrice3.Text = "";
                OrderDetails.BidQty1.Text = "";
                OrderDetails.BidQty2.Text = "";
                OrderDetails.BidQty3.Text = "";
                // Bid values and the order value are emptied too, so CheckValidation reads zeros
                // until new bids are entered.
                OrderDetails.BidValue1.Text = "";
                OrderDetails.BidValue2.Text = "";
                OrderDetails.BidValue3.Text = "";
                OrderDetails.OrderValue.Text = "";
                OrderDetails.OrderStatus1.Text = "";
                OrderDetails.OrderStatus2.Text = "";
                OrderDetails.OrderStatus3.Text = "";
                // The header payment mode goes back to Cheque/DD. The copy in
                // OrderDetails.PaymentMode changes only through
                // OrderEntryHeader_OnPaymentModeChanged.
                OrderEntryHeader.PaymentMode.EditValue = "Cheque/DD";
                layInvestorDetails.Visibility = LayoutVisibility.Never;
                layGrpOrderDetails.Visibility = LayoutVisibility.Never;
                layGrpPaymentDetails.Visibility = LayoutVisibility.Never;
                layAccept.Visibility = LayoutVisibility.Never;
                layCancel.Visibility = LayoutVisibility.Never;
                emptySpaceItem1.Visibility = LayoutVisibility.Never;
                emptySpaceItem2.Visibility = LayoutVisibility.Never;
                layDisclaimer.Visibility = LayoutVisibility.Never;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Resets all input fields after OrderEntryHeader controls are changed which will further needs changes in IPOOrderDetails,IPOOrderEntryInvestorDetails,IPOPaymentDetails
        /// </summary>
        private void ResetFields()
        {
            // Clears every investor, bid and payment input and enables them all. It then locks
            // what a registered client must not edit; for such a client, payment mode "Investment
            // A/C" also disables the payment panel.
            try
            {
                InvestorDetails.ApplicationNo.EditValue = null;
                InvestorDetails.ApplicantName.EditValue = null;
                InvestorDetails.ContactNo.EditValue = null;
                // ItemIndex 0 picks the first entry of each lookup rather than leaving it empty.
                InvestorDetails.TaxStatus.ItemIndex = 0;
                InvestorDetails.PANNUMBER.EditValue = null;
                InvestorDetails.ParticipantDPName.ItemIndex = 0;
                InvestorDetails.ParticipantDPID.EditValue = null;
                InvestorDetails.DPName.EditValue = null;
                InvestorDetails.DPID.EditValue = null;
                InvestorDetails.DPAccountNumber.EditValue = null;
                OrderDetails.CutOffPrice.Checked = false;
                // Quantities become 0 rather than null. Validation treats both as no bid.
                OrderDetails.BidQty1.EditValue = 0;
                OrderDetails.BidQty2.EditValue = 0;
                OrderDetails.BidQty3.EditValue = 0;
                OrderDetails.BidPrice1.EditValue = null;
                OrderDetails.BidPrice2.EditValue = null;
                OrderDetails.BidPrice3.EditValue = null;
                OrderDetails.BidValue1.EditValue = null;
                OrderDetails.BidValue2.EditValue = null;
                OrderDetails.BidValue3.EditValue = null;
                OrderDetails.OrderValue.EditValue = null;
                // The payment panel's own mode lookup returns to its first entry. Population maps
                // that lookup's text "Cheque" to code "3".
                PaymentDetails.PaymentMode.ItemIndex = 0;
                PaymentDetails.DrawnOnBank.EditValue = null;
                PaymentDetails.ChequeDDNo.EditValue = null;
                PaymentDetails.BranchName.EditValue = null;
                PaymentDetails.ChequeDate.EditValue = System.DateTime.Now.Date;
                PaymentDetails.ChequeAmount.EditValue = null;
                PaymentDetails.PartPayment.Checked = false;
                PaymentDetails.OutStationCheque.Checked = false;
                // Everything is enabled first. The client-type branch below then narrows it.
                InvestorDetails.ApplicationNo.Enabled = true;
                InvestorDetails.ApplicantName.Enabled = true;
                InvestorDetails.ContactNo.Enabled = true;
                InvestorDetails.TaxStatus.Enabled = true;
                InvestorDetails.PANNUMBER.Enabled = true;
                InvestorDetails.ParticipantDPName.Enabled = true;
                // The participant DP ID stays locked for both client types. Only the registered
                // branch shows its layout item.
                InvestorDetails.ParticipantDPID.Enabled = false;
                InvestorDetails.DPName.Enabled = true;
                InvestorDetails.DPID.Enabled = true;
                InvestorDetails.DPAccountNumber.Enabled = true;
                InvestorDetails.CheckDP.Enabled = true;
                OrderDetails.CutOffPrice.Enabled = true;
                OrderDetails.BidQty1.Enabled = true;
                OrderDetails.BidQty2.Enabled = true;
                OrderDetails.BidQty3.Enabled = true;
                OrderDetails.BidPrice1.Enabled = true;
                OrderDetails.BidPrice2.Enabled = true;
                OrderDetails.BidPrice3.Enabled = true;
                PaymentDetails.PaymentMode.Enabled = true;
                PaymentDetails.DrawnOnBank.Enabled = true;
                PaymentDetails.ChequeDDNo.Enabled = true;
                PaymentDetails.BranchName.Enabled = true;
                PaymentDetails.ChequeDate.Enabled = true;
                PaymentDetails.ChequeAmount.Enabled = true;
                // Part payment is left disabled for both client types.
                PaymentDetails.PartPayment.Enabled = false;
                PaymentDetails.OutStationCheque.Enabled = true;
                // A null client type throws here. The catch logs it, and the all-enabled state set
                // above remains.
                if (OrderEntryHeader.ClientType.EditValue.Equals("Registered"))
                {
                    // Identity fields come from the investor lookup for registered clients, so
                    // they are locked.
                    InvestorDetails.ApplicantName.Enabled = false;
                    InvestorDetails.ContactNo.Enabled = false;
                    InvestorDetails.TaxStatus.Enabled = false;
                    InvestorDetails.PANNUMBER.Enabled = false;
                    // CheckDP is enabled here and then disabled a few lines later, so it ends up
                    // disabled.
                    InvestorDetails.CheckDP.Enabled = true;
                    InvestorDetails.DPName.Enabled = false;
                    InvestorDetails.DPID.Enabled = false;
                    InvestorDetails.DPAccountNumber.Enabled = false;
                    InvestorDetails.CheckDP.Enabled = false;
                    if (OrderEntryHeader.PaymentMode.Text == "Investment A/C")
                    {
                        InvestorDetails.ApplicationNo.Enabled = false;
                        PaymentDetails.Enabled = false;
                    }
                    else
                    {
                        InvestorDetails.ApplicationNo.Enabled = true;
                        PaymentDetails.Enabled = true;
                    }
                    // The account item is checked for null before its visibility is set.
                    if (InvestorDetails.ParticipantDPIDAccount != null)
                    {
                        InvestorDetails.ParticipantDPIDAccount.Visibility = LayoutVisibility.Always;
                    }
                }
                else
                {
                    if (InvestorDetails.ParticipantDPIDAccount != null)
                    {
                        // Unregistered clients never see the participant DP ID account item.
                        InvestorDetails.ParticipantDPIDAccount.Visibility = LayoutVisibility.Never;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void SetUnRegisteredFields()
        {
            // Clears the client ID, identity, depository and bid inputs to null and disables the
            // DP check. The enable state of every other field and of the payment panel is left as
            // it is.
            OrderEntryHeader.ClientID.EditValue = null;
            InvestorDetails.ApplicantName.EditValue = null;
            InvestorDetails.ContactNo.EditValue = null;
            InvestorDetails.PANNUMBER.EditValue = null;
            InvestorDetails.DPID.EditValue = null;
            InvestorDetails.DPName.EditValue = null;
            InvestorDetails.DPAccountNumber.EditValue = null;
            InvestorDetails.CheckDP.Enabled = false;
            OrderDetails.BidQty1.EditValue = null;
            OrderDetails.BidQty2.EditValue = null;
            OrderDetails.BidQty3.EditValue = null;
            OrderDetails.BidPrice1.EditValue = null;
            OrderDetails.BidPrice2.EditValue = null;
            OrderDetails.BidPrice3.EditValue = null;
            OrderDetails.BidValue1.EditValue = null;
            OrderDetails.BidValue2.EditValue = null;
            OrderDetails.BidValue3.EditValue = null;
        }
        #endregion
        #region
        /// <summary>
        ///  Bind the IPO Symbl selected object to the IPOOEHeaderGrid
        /// </summary>

        public void BindSelectedRow()
        {
            try
            {
                // The header grid shows a single row for the offer currently selected in the
                // market watch.
                BindingList<FenbeNor.ObjectFactory.InstrumentMaster> objects = new BindingList<FenbeNor.ObjectFactory.InstrumentMaster>();
                // The selection is added as the only element, so the grid shows one row however
                // many it showed before.
                objects.Add(CacheManager.CacheManager.IPOMarketWatchSelectedItem);
                // Assigning a new list replaces the grid's previous source.
                OrderEntryHeader.IPOOEHeaderGrid.DataSource = objects;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region Access Methods
        /// <summary>
        /// Runs the order rules in a fixed order and stops at the first failure it can focus. It
        /// returns true only when the final order-value check passes. Messages come from the
        /// language resource as "text~caption" and fall back to built-in English when the key is
        /// missing. Prompts answered No or Cancel return false.
        /// </summary>
        public virtual bool CheckValidation()
        {
            // bInvalidFilled is never changed, so every early return gives false.
            bool bret = false;
            bool bInvalidFilled = false;
            // Set when the user accepts a cheque-amount prompt or the three-way duplicate prompt.
            // Later it suppresses the pairwise duplicate prompts.
            bool bContinueConfirmed = false;
            string strChequeDate;
            // Despite its name, dBidPriceMin holds IPORetailInvMaxVal. It is the threshold used
            // for the bid value range check below, not a price.
            double dBidPriceMin;
            // Bid window start and end, first as the cached strings and later as yyyyMMdd text.
            string strStart;
            string strEnd;
            // Holds the offer's Series_Group, which the price band rule compares with "RS".
            string strBookBuildType;
            double dBidQty1Temp = 0, dBidQty2Temp = 0, dBidQty3Temp = 0;
            long lBidQty1 = 0;
            long lBidQty2 = 0;
            long lBidQty3 = 0;
            // Each input is read from EditValue through double.TryParse. A null value or
            // unparsable text leaves zero.
            if (OrderDetails.BidQty1.EditValue != null)
            {
                double.TryParse(OrderDetails.BidQty1.EditValue.ToString(), out dBidQty1Temp);
            }
            // The cast truncates toward zero, so a quantity typed as 150.7 is checked as 150.
            // TryParse failure leaves 0, which later reads as "no bid".
            lBidQty1 = (long)dBidQty1Temp;
            if (OrderDetails.BidQty2.EditValue != null)
            {
                double.TryParse(OrderDetails.BidQty2.EditValue.ToString(), out dBidQty2Temp);
            }
            lBidQty2 = (long)dBidQty2Temp;
            if (OrderDetails.BidQty3.EditValue != null)
            {
                double.TryParse(OrderDetails.BidQty3.EditValue.ToString(), out dBidQty3Temp);
            }
            lBidQty3 = (long)dBidQty3Temp;

            // Zero means no price. The cut-off rules below treat a zero price differently for bid
            // 1 than for bids 2 and 3.
            double dBidPrice1 = 0, dBidPrice2 = 0, dBidPrice3 = 0;
            if (OrderDetails.BidPrice1.EditValue != null)
            {
                double.TryParse(OrderDetails.BidPrice1.EditValue.ToString(), out dBidPrice1);
            }
            if (OrderDetails.BidPrice2.EditValue != null)
            {
                double.TryParse(OrderDetails.BidPrice2.EditValue.ToString(), out dBidPrice2);
            }
            if (OrderDetails.BidPrice3.EditValue != null)
            {
                double.TryParse(OrderDetails.BidPrice3.EditValue.ToString(), out dBidPrice3);
            }
            // Bid values are read as the bid panel computed them. They are not recomputed here
            // from quantity and price.
            double dBidValue1 = 0, dBidValue2 = 0, dBidValue3 = 0;
            if (OrderDetails.BidValue1.EditValue != null)
            {
                double.TryParse(OrderDetails.BidValue1.EditValue.ToString(), out dBidValue1);
            }
            if (OrderDetails.BidValue2.EditValue != null)
            {
                double.TryParse(OrderDetails.BidValue2.EditValue.ToString(), out dBidValue2);
            }
            if (OrderDetails.BidValue3.EditValue != null)
            {
                double.TryParse(OrderDetails.BidValue3.EditValue.ToString(), out dBidValue3);
            }
            // An order value of zero when the checks reach the end fails validation.
            double iordervalue = 0;
            if (OrderDetails.OrderValue.EditValue != null)
            {
                double.TryParse(OrderDetails.OrderValue.EditValue.ToString(), out iordervalue);
            }
            // ChequeDate is parsed before the try block. An empty or unparsable value throws out
            // of CheckValidation instead of being logged.
            DateTime dt = System.DateTime.Parse(PaymentDetails.ChequeDate.EditValue.ToString());
            // The yyyyMMdd form turns a date into a sortable number. For example, 15 Mar 2024
            // becomes 20240315.
            strChequeDate = dt.ToString("yyyyMMdd");
            long ichqDate = 0;
            // An eight-digit yyyyMMdd string always parses, so ichqDate is the date as a number,
            // for example 20240315.
            long.TryParse(strChequeDate, out ichqDate);
            // The rules run in this order: application number and name; PAN; depository fields by
            // client type; Cheque/DD payment fields and amounts; bid 1 presence and price;
            // duplicate prompts; value range; lots; minimum quantities; price band; missing
            // prices; missing quantities; and last, the order value.
            try
            {
                dBidPriceMin = System.Convert.ToDouble(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailInvMaxVal);
                // Lot size as a double. A zero lot size makes any quantity % 0.0 give NaN, and NaN
                // != 0 is true. Every quantity, an empty bid 2 or 3 included, then fails the lot
                // check.
                double dLotsizecheck = System.Convert.ToDouble(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOLotSize);
                // Minimum order quantity. A bid above zero but below it is rejected: with a
                // minimum of 50, a bid of 30 fails.
                double dBidQtyMin = System.Convert.ToDouble(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOMinOrdQty);
                // dBidValueMax holds the cap price and dBidValueMin the floor price. Both are
                // compared with bid prices, not bid values.
                double dBidValueMax = System.Convert.ToDouble(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCapPrice);
                double dBidValueMin = System.Convert.ToDouble(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOFloorPrice);
                strStart = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOBidStartDate;
                strEnd = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOBidEndDate;
                strBookBuildType = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group;
                // Bid start and end dates come from the cached offer as strings. A value that
                // DateTime.Parse cannot read throws, is caught below, and validation returns false
                // with no message shown.
                DateTime dtstart = System.DateTime.Parse(strStart);
                strStart = dtstart.ToString("yyyyMMdd");
                DateTime dtEnd = System.DateTime.Parse(strEnd);
                strEnd = dtEnd.ToString("yyyyMMdd");

                long istart = 0;
                // As with the cheque date, these always parse once DateTime.Parse has succeeded.
                long.TryParse(strStart, out istart);
                long iEnd = 0;
                long.TryParse(strEnd, out iEnd);
                // An application number is demanded only for Cheque/DD. The else-if means the
                // applicant name is checked only when that first rule passes.
                if (OrderDetails.PaymentMode == "Cheque/DD" && string.IsNullOrEmpty(InvestorDetails.ApplicationNo.Text))
                {
                    // Unlike most rules below, the application number and applicant name checks
                    // return whether or not their field is enabled.
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_APPLICATIONNONULL");
                    if (sData == null) { sData = "Application Number cannot be empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    InvestorDetails.ApplicationNo.Focus();
                    return bInvalidFilled;
                }
                else
                    if (string.IsNullOrEmpty(InvestorDetails.ApplicantName.Text))
                    {
                        // Applicant name is required for every payment mode and client type.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_APPLICATIONNAMENULL");
                        if (sData == null) { sData = "Applicant Name cannot be empty~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        InvestorDetails.ApplicantName.Focus();
                        return bInvalidFilled;
                    }
                // PAN is mandatory above an order value of 50000. Exactly 50000 does not require
                // it.
                if (iordervalue > 50000 && string.IsNullOrEmpty(InvestorDetails.PANNUMBER.Text))
                {
                    // For example, an order value of 60000 with an empty PAN stops here, unless
                    // the PAN field is disabled.
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PANNOREQUIRED");
                    if (sData == null) { sData = "Applicant PAN cannot be empty if Amount is greater than 50000~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Each check returns only if the offending field is enabled. With a disabled
                    // field, the message is shown and validation carries on to the next rule. This
                    // lets registered investors with read-only fields get past, and in that case
                    // the message is advisory.
                    if (InvestorDetails.PANNUMBER.Enabled)
                    {
                        InvestorDetails.PANNUMBER.Focus();
                        return bInvalidFilled;
                    }
                }
                // A PAN must be five letters, four digits, then one letter, in either case, for
                // example ABCDE1234F. An empty PAN fails this pattern too, so every order meets
                // this check, not only those above 50000.
                if (!System.Text.RegularExpressions.Regex.IsMatch(InvestorDetails.PANNUMBER.Text, "^[A-Za-z]{5}[0-9]{4}[A-Za-z]{1}$"))
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PANNO");
                    if (sData == null) { sData = "Not a Valid PAN.~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (InvestorDetails.PANNUMBER.Enabled)
                    {
                        InvestorDetails.PANNUMBER.Focus();
                        return bInvalidFilled;
                    }
                }
                // Unregistered clients enter depository data by hand, so it is checked here.
                // Registered clients are checked in the next block.
                if (OrderEntryHeader.ClientType.EditValue.Equals("UnRegistered"))
                {
                    // Depository name is checked first. The NSDL and CDSL length rules run only
                    // when it is filled.
                    if (string.IsNullOrEmpty(InvestorDetails.DPName.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_DPNAME");
                        if (sData == null) { sData = "Depository Name cannot be empty.~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (InvestorDetails.DPName.Enabled)
                        {
                            InvestorDetails.DPName.Focus();
                            return bInvalidFilled;
                        }
                        // Unlike the other checks, an empty depository name stops validation even
                        // when the field is disabled.
                        return bInvalidFilled;
                    }
                    else
                        if (InvestorDetails.ParticipantDPName.Text == "NSDL")
                        {
                            // For NSDL the DP ID and the DP account must each be exactly 8
                            // characters.
                            if (InvestorDetails.DPID.Text.Length != 8)
                            {
                                // For example, a 7-character DP ID fails here. Participant names
                                // other than NSDL and CDSL skip both length blocks.
                                sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_DPIDLEN");
                                if (sData == null) { sData = "Invalid DP ID (Check the length)~IPO Order Entry"; }
                                sArrData = sData.Split('~');
                                XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                if (InvestorDetails.DPID.Enabled)
                                {
                                    InvestorDetails.DPID.Focus();
                                    return bInvalidFilled;
                                }
                            }
                            // This account-number message uses resource key IPO_VALIDATE_DPID.
                            if (InvestorDetails.DPAccountNumber.Text.Length != 8)
                            {
                                sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_DPID");
                                if (sData == null) { sData = "Invalid DP Account Number~IPO Order Entry"; }
                                sArrData = sData.Split('~');
                                XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                if (InvestorDetails.DPAccountNumber.Enabled)
                                {
                                    InvestorDetails.DPAccountNumber.Focus();
                                    return bInvalidFilled;
                                }
                            }
                        }
                        else
                            if (InvestorDetails.ParticipantDPName.Text == "CDSL")
                            {
                                // For CDSL the DP ID must be blank and the account must be exactly
                                // 16 characters.
                                if (InvestorDetails.DPID.Text.Length != 0)
                                {
                                    // For CDSL any non-empty DP ID fails, even a single space.
                                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_DPIDNULL");
                                    if (sData == null) { sData = "DP ID should be blank~IPO Order Entry"; }
                                    sArrData = sData.Split('~');
                                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    if (InvestorDetails.DPID.Enabled)
                                    {
                                        InvestorDetails.DPID.Focus();
                                        return bInvalidFilled;
                                    }
                                }
                                // For example, a 15- or 17-character account fails.
                                if (InvestorDetails.DPAccountNumber.Text.Length != 16)
                                {
                                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_DPACCNUMBER");
                                    if (sData == null) { sData = "Invalid DP Account Number~IPO Order Entry"; }
                                    sArrData = sData.Split('~');
                                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    if (InvestorDetails.DPAccountNumber.Enabled)
                                    {
                                        InvestorDetails.DPAccountNumber.Focus();
                                        return bInvalidFilled;
                                    }
                                }
                            }
                }
                // Registered clients are checked only for blank fields, with no NSDL or CDSL
                // length rules.
                if (OrderEntryHeader.ClientType.EditValue.Equals("Registered"))
                {
                    // For registered investors, depository fields are required only when the
                    // participant DP is "Others" or the depository is CDSL. In other cases the
                    // values loaded from the investor lookup are accepted as they are.
                    if (InvestorDetails.ParticipantDPID.Text == "Others" || InvestorDetails.ParticipantDPName.Text == "CDSL")
                    {
                        // Fields locked after the lookup still show these messages, but they do
                        // not stop validation.
                        if (string.IsNullOrEmpty(InvestorDetails.DPName.Text))
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_DPNAME");
                            if (sData == null) { sData = "Depository Name cannot be empty~IPO Order Entry"; }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (InvestorDetails.DPName.Enabled)
                            {
                                InvestorDetails.DPName.Focus();
                                return bInvalidFilled;
                            }
                        }
                        if (string.IsNullOrEmpty(InvestorDetails.DPID.Text))
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_DPIDEMPTY");
                            if (sData == null) { sData = "DP ID cannot be empty~IPO Order Entry"; }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (InvestorDetails.DPID.Enabled)
                            {
                                InvestorDetails.DPID.Focus();
                                return bInvalidFilled;
                            }
                        }
                        if (string.IsNullOrEmpty(InvestorDetails.DPAccountNumber.Text))
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_DPACCNULL");
                            if (sData == null) { sData = "DP Account cannot be empty~IPO Order Entry"; }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (InvestorDetails.DPAccountNumber.Enabled)
                            {
                                InvestorDetails.DPAccountNumber.Focus();
                                return bInvalidFilled;
                            }
                        }
                    }
                }
                // Bank, cheque number, branch, amount and date are required only for Cheque/DD.
                // Other modes go straight to the bid checks.
                if (OrderDetails.PaymentMode == "Cheque/DD")
                {
                    if (string.IsNullOrEmpty(PaymentDetails.DrawnOnBank.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BANKNAME");
                        if (sData == null) { sData = "Bank Drawn cannot be empty~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (PaymentDetails.DrawnOnBank.Enabled)
                        {
                            PaymentDetails.DrawnOnBank.Focus();
                            return bInvalidFilled;
                        }
                    }
                    if (string.IsNullOrEmpty(PaymentDetails.ChequeDDNo.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUEDD_NUMBER");
                        if (sData == null) { sData = "Cheque or DD No cannot be empty~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (PaymentDetails.ChequeDDNo.Enabled)
                        {
                            PaymentDetails.ChequeDDNo.Focus();
                            return bInvalidFilled;
                        }
                    }
                    if (string.IsNullOrEmpty(PaymentDetails.BranchName.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BRANCHNAME");
                        if (sData == null) { sData = "Branch Name cannot be empty~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (PaymentDetails.BranchName.Enabled)
                        {
                            PaymentDetails.BranchName.Focus();
                            return bInvalidFilled;
                        }
                    }
                    // The amount's text is tested here, while the numeric comparisons below
                    // convert EditValue.
                    if (string.IsNullOrEmpty(PaymentDetails.ChequeAmount.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUEDD_AMOUNT");
                        if (sData == null) { sData = "Cheque or DD Amount cannot be empty~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (PaymentDetails.ChequeAmount.Enabled)
                        {
                            PaymentDetails.ChequeAmount.Focus();
                            return bInvalidFilled;
                        }
                    }
                    if (string.IsNullOrEmpty(PaymentDetails.ChequeDate.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUEDATE");
                        if (sData == null) { sData = "Cheque or DD Date cannot be empty~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (PaymentDetails.ChequeAmount.Enabled)
                        {
                            PaymentDetails.ChequeAmount.Focus();
                            return bInvalidFilled;
                        }
                    }

                    // Dates are compared as yyyyMMdd integers, so ordering follows calendar order.
                    // For example, 20240315 sits between a start of 20240310 and an end of
                    // 20240320. Both ends are inclusive. A cheque dated on the closing day passes.
                    if (ichqDate < istart || ichqDate > iEnd)
                    {
                        // With a start of 20240310 and an end of 20240320, a cheque dated 20240309
                        // or 20240321 stops here.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("CHEQUE_DATE_VALIDATION");
                        if (sData == null) { sData = "Cheque Date should be between IPO Start date and End date~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (PaymentDetails.ChequeDate.Enabled)
                        {
                            PaymentDetails.ChequeDate.Focus();
                            return bInvalidFilled;
                        }
                    }
                    if (System.Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) > System.Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUE_AMOUNT_GREATER");
                        if (sData == null) { sData = "Cheque Amount is Greater Than Order Value Amount. Do you want to continue?~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            return bInvalidFilled;
                        }
                        else
                        {
                            bContinueConfirmed = true;
                        }
                    }
                    // This prompt offers Yes/No, but a Yes still falls into the focus-and-return
                    // step while ChequeAmount is enabled. Validation then stops there.
                    if (System.Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) < System.Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                    {
                        // For example, a cheque of 9000 against an order of 10000 lands here, and
                        // No returns false at once.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUE_AMOUNT_LESSER");
                        if (sData == null) { sData = "Cheque Amount is Less Than the Order Value Amount. Can't Proceed~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            return bInvalidFilled;
                        }
                        else
                        {
                            // Yes sets the confirmed flag. This matters only when ChequeAmount is
                            // disabled and validation continues.
                            bContinueConfirmed = true;
                        }
                        if (PaymentDetails.ChequeAmount.Enabled)
                        {
                            PaymentDetails.ChequeAmount.Focus();
                            return bInvalidFilled;
                        }
                    }
                    // Repeats the preceding comparison. Once the earlier block has returned, this
                    // block is reached only when ChequeAmount is disabled.
                    if (System.Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) < System.Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                    {
                        // In that case the shortfall prompt appears a second time. A second Yes
                        // lets validation go on to the bid checks.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUE_AMOUNT_LESSER");
                        if (sData == null) { sData = "Cheque Amount is Less Than the Order Value Amount. Can't Proceed~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            return bInvalidFilled;
                        }
                        else
                        {
                            bContinueConfirmed = true;
                        }
                        if (PaymentDetails.ChequeAmount.Enabled)
                        {
                            PaymentDetails.ChequeAmount.Focus();
                            return bInvalidFilled;
                        }
                    }

                }
                // Bid 1 is required. Bids 2 and 3 are optional and count as absent when their
                // quantity is zero.
                if (lBidQty1 == 0)
                {
                    // An empty or zero first quantity stops here unless BidQty1 is disabled.
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_QTY1");
                    if (sData == null) { sData = "Bid1 cannot be empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidQty1.Enabled)
                    {
                        OrderDetails.BidQty1.Focus();
                        return bInvalidFilled;
                    }
                }
                // This rule is repeated after the price band checks. Once a cut-off is ticked, a
                // zero price 1 is allowed.
                if (lBidQty1 > 0 && dBidPrice1 == 0 && !OrderDetails.CutOffPrice.Checked)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PRICE1");
                    if (sData == null) { sData = "Price1 cannot be empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidPrice1.Enabled)
                    {
                        OrderDetails.BidPrice1.Focus();
                        return bInvalidFilled;
                    }
                }

                // The three-way duplicate test needs prices 2 and 3 above zero, with all
                // quantities and prices equal. Confirming it sets bContinueConfirmed, which
                // suppresses the pairwise prompts that follow.
                if (dBidPrice2 > 0 && dBidPrice3 > 0 && lBidQty1 == lBidQty2 && lBidQty2 == lBidQty3 && dBidPrice1 == dBidPrice2 && dBidPrice2 == dBidPrice3)
                {
                    // For example, three rows of 100 at 120 each ask once. OK confirms and skips
                    // the three pairwise prompts.
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDVAL4");
                    if (sData == null) { sData = "Bid 1, Bid 2 and Bid 3 values are Equal. Do u want to continue?~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        return bInvalidFilled;
                    }
                    else
                    {
                        bContinueConfirmed = true;
                    }
                }
                // Pairwise duplicate prompts are shown only if no earlier prompt was confirmed.
                // That includes the cheque-amount prompts above, which also set
                // bContinueConfirmed.
                if (!bContinueConfirmed)
                {
                    // For example, bid 1 of 100 at 120 and bid 2 of 100 at 120 ask here, and
                    // Cancel returns false. When several pairs match, each is asked in turn.
                    if (dBidPrice2 > 0 && lBidQty1 == lBidQty2 && dBidPrice1 == dBidPrice2)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDVAL2");
                        if (sData == null) { sData = "Bid 1 and Bid 2 values are Equal. Do u want to continue?~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            return bInvalidFilled;
                        }
                    }
                    // Pairs 2-3 and 1-3 follow the same rule, each needing the later price to be
                    // above zero.
                    if (dBidPrice3 > 0 && lBidQty2 == lBidQty3 && dBidPrice2 == dBidPrice3)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDVAL3");
                        if (sData == null) { sData = "Bid 2 and Bid 3 values are Equal. Do u want to continue?~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            return bInvalidFilled;
                        }
                    }
                    if (dBidPrice3 > 0 && lBidQty1 == lBidQty3 && dBidPrice1 == dBidPrice3)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDVAL1");
                        if (sData == null) { sData = "Bid 1 and Bid 3 values are Equal. Do u want to continue?~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            return bInvalidFilled;
                        }
                    }
                }
                // Bid values must all fall on the same side of IPORetailInvMaxVal, checked against
                // bid 1's value; zero means the bid is absent. For example, with a threshold of
                // 200000, values 150000 and 250000 are rejected together. A bid 1 value exactly
                // equal to the threshold skips both checks.
                if (dBidValue1 > dBidPriceMin)
                {
                    // These range failures return without moving focus and regardless of whether
                    // any field is enabled.
                    if (dBidValue2 != 0 && dBidValue2 < dBidPriceMin)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDRANGE");
                        if (sData == null) { sData = "Bid Value should fall in a specified range~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return bInvalidFilled;
                    }
                    if (dBidValue3 != 0 && dBidValue3 < dBidPriceMin)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDRANGE");
                        if (sData == null) { sData = "Bid Value should fall in a specified range~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return bInvalidFilled;
                    }
                }
                // For example, with a threshold of 200000, bid 1 at 150000 and bid 3 at 210000 is
                // rejected here.
                if (dBidValue1 < dBidPriceMin)
                {
                    if (dBidValue2 != 0 && dBidValue2 > dBidPriceMin)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDRANGE");
                        if (sData == null) { sData = "Bid Value should fall in a specified range~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return bInvalidFilled;
                    }
                    if (dBidValue3 != 0 && dBidValue3 > dBidPriceMin)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BIDRANGE");
                        if (sData == null) { sData = "Bid Value should fall in a specified range~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return bInvalidFilled;
                    }
                }
                // The lot block is skipped when BidQty1 has no text, even if bids 2 or 3 are
                // filled.
                if (OrderDetails.BidQty1.Text != "")
                {
                    // Lot checks use the truncated long quantity against the lot size as a double.
                    // For example, with a lot of 50, 150 passes and 160 fails. Empty bids 2 and 3
                    // are zero, and zero is always a multiple, so they pass. The whole block runs
                    // only when BidQty1 has text.
                    if (lBidQty1 % dLotsizecheck != 0)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BID1LOT");
                        if (sData == null) { sData = "Bid1 is not Multiple of Lot size~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (OrderDetails.BidQty1.Enabled)
                        {
                            OrderDetails.BidQty1.Focus();
                            return bInvalidFilled;
                        }
                    }
                    // An empty bid 2 reads as 0, and 0 % lot is 0 for any nonzero lot, so it
                    // passes.
                    if (lBidQty2 % dLotsizecheck != 0)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BID2LOT");
                        if (sData == null) { sData = "Bid2 is not Multiple of Lot size~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (OrderDetails.BidQty2.Enabled)
                        {
                            OrderDetails.BidQty2.Focus();
                            return bInvalidFilled;
                        }
                    }
                    if (lBidQty3 % dLotsizecheck != 0)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_BID3LOT");
                        if (sData == null) { sData = "Bid3 is not Multiple of Lot size~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (OrderDetails.BidQty3.Enabled)
                        {
                            OrderDetails.BidQty3.Focus();
                            return bInvalidFilled;
                        }
                    }
                }
                // Zero quantities are skipped, so only entered bids face the minimum.
                if (lBidQty1 > 0 && lBidQty1 < dBidQtyMin)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_MINQTY1");
                    if (sData == null) { sData = "Bid1 cannot be less than Minimum Qty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidQty1.Enabled)
                    {
                        OrderDetails.BidQty1.Focus();
                        return bInvalidFilled;
                    }
                }
                if (lBidQty2 > 0 && lBidQty2 < dBidQtyMin)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_MINQTY2");
                    if (sData == null) { sData = "Bid2 cannot be less than Minimum Qty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidQty2.Enabled)
                    {
                        OrderDetails.BidQty2.Focus();
                        return bInvalidFilled;
                    }
                }
                if (lBidQty3 > 0 && lBidQty3 < dBidQtyMin)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_MINQTY3");
                    if (sData == null) { sData = "Bid3 cannot be less than Minimum Qty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidQty3.Enabled)
                    {
                        OrderDetails.BidQty3.Focus();
                        return bInvalidFilled;
                    }
                }
                // The floor/cap band is enforced when no cut-off is taken, or when cut-off is
                // taken on an "RS" series. A cut-off bid on any other series skips price band
                // checks.
                if ((OrderDetails.CutOffPrice.Checked && strBookBuildType == "RS") || !OrderDetails.CutOffPrice.Checked)
                {
                    // A floor or cap of zero in the cached offer turns off that bound for bid 1
                    // only. Bids 2 and 3 below are compared against the raw values, so a zero cap
                    // rejects any price 2 or 3.
                    if (dBidPrice1 > 0 && dBidValueMin > 0 && dBidPrice1 < dBidValueMin)
                    {
                        // For example, a floor of 100 and a cap of 110 reject a price 1 of 95 here
                        // and 115 in the next check. Both price-1 messages share one resource key,
                        // so a localized text replaces both fallbacks.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CAPPRICE1");
                        if (sData == null) { sData = "Price1 cannot be less than Floor price~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (OrderDetails.BidPrice1.Enabled)
                        {
                            OrderDetails.BidPrice1.Focus();
                            return bInvalidFilled;
                        }
                    }
                    if (dBidPrice1 > 0 && dBidValueMax > 0 && dBidPrice1 > dBidValueMax)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CAPPRICE1");
                        if (sData == null) { sData = "Price1 cannot be be more than Cap price~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (OrderDetails.BidPrice1.Enabled)
                        {
                            OrderDetails.BidPrice1.Focus();
                            return bInvalidFilled;
                        }
                    }
                    // With a floor of 100 and a cap of 110, a price 2 of 112 or of 98 is rejected.
                    if (dBidPrice2 > 0)
                    {
                        if (dBidPrice2 > dBidValueMax || dBidPrice2 < dBidValueMin)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CAPPRICE2");
                            if (sData == null) { sData = "Price2 cannot be more than Cap price and less than Floor price~IPO Order Entry"; }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (OrderDetails.BidPrice2.Enabled)
                            {
                                OrderDetails.BidPrice2.Focus();

                                return bInvalidFilled;
                            }
                        }
                    }
                    if (dBidPrice3 > 0)
                    {
                        if (dBidPrice3 > dBidValueMax || dBidPrice3 < dBidValueMin)
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CAPPRICE3");
                            if (sData == null) { sData = "Price3 cannot be more than Cap price and less than Floor price~IPO Order Entry"; }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (OrderDetails.BidPrice3.Enabled)
                            {
                                OrderDetails.BidPrice3.Focus();
                                return bInvalidFilled;
                            }
                        }
                    }
                }
                if (lBidQty1 > 0 && dBidPrice1 == 0 && !OrderDetails.CutOffPrice.Checked)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PRICE1");
                    if (sData == null) { sData = "Price1 cannot be empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidPrice1.Enabled)
                    {
                        OrderDetails.BidPrice1.Focus();
                        return bInvalidFilled;
                    }
                }
                // Price 2 and price 3 have no cut-off exemption; a quantity above zero always
                // needs a price.
                if (lBidQty2 > 0 && dBidPrice2 == 0)
                {
                    // For example, quantity 100 with an empty price 2 stops here even when cut-off
                    // is ticked.
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PRICE2");
                    if (sData == null) { sData = "Price2 cannot be empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidPrice2.Enabled)
                    {
                        OrderDetails.BidPrice2.Focus();
                        return bInvalidFilled;
                    }
                }
                if (lBidQty3 > 0 && dBidPrice3 == 0)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_PRICE3");
                    if (sData == null) { sData = "Price3 cannot be empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidPrice3.Enabled)
                    {
                        OrderDetails.BidPrice3.Focus();
                        return bInvalidFilled;
                    }
                }
                // The reverse checks follow: a price entered with no quantity stops here.
                if (dBidPrice1 > 0 && lBidQty1 == 0)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_QTY1");
                    if (sData == null) { sData = "Bid1 cannot be Zero or empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidQty1.Enabled)
                    {
                        OrderDetails.BidQty1.Focus();
                        return bInvalidFilled;
                    }
                }
                if (dBidPrice2 > 0 && lBidQty2 == 0)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_QTY2");
                    if (sData == null) { sData = "Bid2 cannot be Zero or empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidQty2.Enabled)
                    {
                        OrderDetails.BidQty2.Focus();
                        return bInvalidFilled;
                    }
                }
                if (dBidPrice3 > 0 && lBidQty3 == 0)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_QTY3");
                    if (sData == null) { sData = "Bid3 cannot be Zero or empty~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.BidQty3.Enabled)
                    {
                        OrderDetails.BidQty3.Focus();
                        return bInvalidFilled;
                    }
                }
                // A zero or unparsable order value always ends validation, whether or not the
                // field can take focus. This is the only path that sets the success result.
                if (iordervalue == 0)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_ORDERVALUE");
                    if (sData == null) { sData = "Amount cannot be empty or Zero.~IPO Order Entry"; }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (OrderDetails.OrderValue.Enabled)
                    {
                        OrderDetails.OrderValue.Focus();
                    }
                    return bInvalidFilled;
                }
                else
                {
                    // bret becomes true only after every earlier rule has passed or been skipped.
                    // Any exception leaves it false.
                    bret = true;
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in the try is logged, and false is returned with no
                // message. Examples are an unparsable bid date or a non-numeric cached value.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return bret;

        }
        /// <summary>
        /// Populates the Order Entry data to the Object Instance
        /// </summary>
        /// <returns></returns>
        private bool PopulateIPOOrderDeatils()
        {
            // Becomes true only at the end of the try. Any early return or exception leaves it
            // false, and cmdAccept then shows no preview.
            bool bReturn = false;
            double dBidValueMax = System.Convert.ToDouble(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCapPrice);
            double dTemp = 0;
            long lBidQty1 = 0, lBidQty2 = 0, lBidQty3 = 0;
            // Quantity texts default to "0" and are rebuilt from the parsed double, so the text
            // sent matches what was parsed rather than what was typed.
            string bidQtyText1 = "0", bidQtyText2 = "0", bidQtyText3 = "0";
            // Parsing happens before the try block; TryParse does not throw here. dTemp is reused
            // and reset to zero before each bid, so an empty BidQty2 or BidQty3 (null EditValue)
            // counts as zero.
            if (OrderDetails.BidQty1.EditValue != null)
            {
                double.TryParse(OrderDetails.BidQty1.EditValue.ToString(), out dTemp);
            }
            lBidQty1 = (long)dTemp;
            // The string form of the parsed double goes into Bids. For example, 100 becomes "100",
            // and leg building later reads it back with long.Parse.
            bidQtyText1 = dTemp.ToString();
            dTemp = 0;
            if (OrderDetails.BidQty2.EditValue != null)
            {
                double.TryParse(OrderDetails.BidQty2.EditValue.ToString(), out dTemp);
            }
            lBidQty2 = (long)dTemp;
            bidQtyText2 = dTemp.ToString();
            dTemp = 0;
            if (OrderDetails.BidQty3.EditValue != null)
            {
                double.TryParse(OrderDetails.BidQty3.EditValue.ToString(), out dTemp);
            }
            lBidQty3 = (long)dTemp;
            bidQtyText3 = dTemp.ToString();
            // Prices are parsed only to choose the Price branch below. The text sent is the raw
            // box text.
            double dBidPrice1 = 0, dBidPrice2 = 0, dBidPrice3 = 0;
            if (OrderDetails.BidPrice1.EditValue != null)
            {
                double.TryParse(OrderDetails.BidPrice1.EditValue.ToString(), out dBidPrice1);
            }
            if (OrderDetails.BidPrice2.EditValue != null)
            {
                double.TryParse(OrderDetails.BidPrice2.EditValue.ToString(), out dBidPrice2);
            }
            if (OrderDetails.BidPrice3.EditValue != null)
            {
                double.TryParse(OrderDetails.BidPrice3.EditValue.ToString(), out dBidPrice3);
            }
            double dBidValue1 = 0, dBidValue2 = 0, dBidValue3 = 0;
            // Bid values are sent as their parsed double's text, so 12000 becomes "12000".
            string bidValueText1 = "0", bidValueText2 = "0", bidValueText3 = "0";
            if (OrderDetails.BidValue1.EditValue != null)
            {
                double.TryParse(OrderDetails.BidValue1.EditValue.ToString(), out dBidValue1);
            }
            bidValueText1 = dBidValue1.ToString();
            if (OrderDetails.BidValue2.EditValue != null)
            {
                double.TryParse(OrderDetails.BidValue2.EditValue.ToString(), out dBidValue2);
            }
            bidValueText2 = dBidValue2.ToString();
            if (OrderDetails.BidValue3.EditValue != null)
            {
                double.TryParse(OrderDetails.BidValue3.EditValue.ToString(), out dBidValue3);
            }
            bidValueText3 = dBidValue3.ToString();
            // Order fields are written in this sequence: identity, bid strings, price string,
            // legs, payment code, depository, joint holders, investor record, transfer amounts and
            // cheque data, then the part-payment overrides. A return or exception partway leaves
            // the fields written so far on the shared object.
            try
            {
                // This rewrites fields the Get Details query also set, so the query's placeholders
                // are replaced.
                ObjInvestmentMas.OrdersInfo.DescriptionRequiredFlag = " ";
                // Client ID comes from the Investor text. For unregistered clients it is replaced
                // with the logged-in user further down.
                ObjInvestmentMas.OrdersInfo.ClientID = OrderEntryHeader.Investor.Text;
                ObjInvestmentMas.OrdersInfo.ClientName = InvestorDetails.ApplicantName.Text;
                // NoOfOrderLegs counts only bid rows whose quantity is above zero, and Bids/Values
                // join those rows with '|' in bid order 1, 2, 3. For example, quantities 100, 0,
                // 50 give two legs with Bids "100|50". When all three quantities are zero, no
                // branch matches, and Bids and Values keep whatever an earlier call left in them.
                if (lBidQty1 > 0 && lBidQty2 == 0 && lBidQty3 == 0)
                {
                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = 1;
                    ObjInvestmentMas.OrdersInfo.Bids = bidQtyText1;
                    ObjInvestmentMas.OrdersInfo.Values = bidValueText1;

                }
                else
                    if (lBidQty1 > 0 && lBidQty2 > 0 && lBidQty3 == 0)
                    {
                        ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = 2;
                        ObjInvestmentMas.OrdersInfo.Bids = bidQtyText1 + "|" + bidQtyText2;
                        ObjInvestmentMas.OrdersInfo.Values = bidValueText1 + "|" + bidValueText2;
                    }
                    else
                        if (lBidQty1 > 0 && lBidQty2 == 0 && lBidQty3 > 0)
                        {
                            ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = 2;
                            ObjInvestmentMas.OrdersInfo.Bids = bidQtyText1 + "|" + bidQtyText3;
                            ObjInvestmentMas.OrdersInfo.Values = bidValueText1 + "|" + bidValueText3;
                        }
                        else
                            if (lBidQty1 > 0 && lBidQty2 > 0 && lBidQty3 > 0)
                            {
                                // For example, quantities 100, 200 and 300 give three legs and
                                // Bids "100|200|300".
                                ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = 3;
                                ObjInvestmentMas.OrdersInfo.Bids = bidQtyText1 + "|" + bidQtyText2 + "|" + bidQtyText3;
                                ObjInvestmentMas.OrdersInfo.Values = bidValueText1 + "|" + bidValueText2 + "|" + bidValueText3;
                            }
                            else
                                if (lBidQty1 == 0 && lBidQty2 == 0 && lBidQty3 > 0)
                                {
                                    // Bid 3 alone gives one leg when bids 1 and 2 are empty.
                                    ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = 1;
                                    ObjInvestmentMas.OrdersInfo.Bids = bidQtyText3;
                                    ObjInvestmentMas.OrdersInfo.Values = bidValueText3;
                                }
                                else
                                    if (lBidQty1 == 0 && lBidQty2 > 0 && lBidQty3 == 0)
                                    {
                                        ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = 1;
                                        ObjInvestmentMas.OrdersInfo.Bids = bidQtyText2;
                                        ObjInvestmentMas.OrdersInfo.Values = bidValueText2;

                                    }
                                    else
                                        if (lBidQty1 == 0 && lBidQty2 > 0 && lBidQty3 > 0)
                                        {
                                            ObjInvestmentMas.OrdersInfo.NoOfOrderLegs = 2;
                                            ObjInvestmentMas.OrdersInfo.Bids = bidQtyText2 + "|" + bidQtyText3;
                                            ObjInvestmentMas.OrdersInfo.Values = bidValueText2 + "|" + bidValueText3;
                                        }
                // Self-assignment. It leaves Bids unchanged.
                ObjInvestmentMas.OrdersInfo.Bids = ObjInvestmentMas.OrdersInfo.Bids;
                ObjInvestmentMas.OrdersInfo.IpoMfUniqueSymbol = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.UniqueSymbol;
                ObjInvestmentMas.OrdersInfo.Symbol = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOSymbol;
                ObjInvestmentMas.OrdersInfo.Series = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group;
                ObjInvestmentMas.OrdersInfo.CIFFCode = "IPO";
                ObjInvestmentMas.OrdersInfo.ExDestination = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Exchange;
                ObjInvestmentMas.OrdersInfo.Side = "1";   //Side -  Investment
                ObjInvestmentMas.OrdersInfo.AppNoPrefix = "  ";
                // Without an entered number the application number is "0", the same default the
                // query used.
                if (InvestorDetails.ApplicationNo.EditValue != null)
                    ObjInvestmentMas.OrdersInfo.ApplicationNumber = InvestorDetails.ApplicationNo.EditValue.ToString();
                else ObjInvestmentMas.OrdersInfo.ApplicationNumber = "0";

                // The bid type follows the offer's building flag: "F" for "Fixed Price" and "B"
                // for any other value.
                if (CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOBookBuildingFlag == "Fixed Price")
                    ObjInvestmentMas.OrdersInfo.BidTypeorDividentReinvestFlag = "F";    // "F" means Fixed Price and "B" means Book Message
                else
                    ObjInvestmentMas.OrdersInfo.BidTypeorDividentReinvestFlag = "B";

                ObjInvestmentMas.OrdersInfo.Currency = "INR";
                ObjInvestmentMas.OrdersInfo.FundLength = short.Parse(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCoyName.Length.ToString());
                ObjInvestmentMas.OrdersInfo.FundValue = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCoyName;
                ObjInvestmentMas.OrdersInfo.SchemeLength = short.Parse(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCoyName.Length.ToString());
                ObjInvestmentMas.OrdersInfo.SchemeValue = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCoyName;
                // The query sent the symbol here; the order sends an empty switch-to symbol.
                ObjInvestmentMas.OrdersInfo.IpoMfUniqueSymbolforSwitchto = "";
                ObjInvestmentMas.OrdersInfo.NewSchemeLength = 2;
                ObjInvestmentMas.OrdersInfo.NewSchemeValue = "  ";
                ObjInvestmentMas.OrdersInfo.MFUnits = 0;
                // MFAmount takes the order value text. An empty or non-numeric text throws, is
                // logged, and population fails.
                ObjInvestmentMas.OrdersInfo.MFAmount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                ObjInvestmentMas.OrdersInfo.MfAccNo = "  ";
                // Orders above IPORetailInvMaxVal are sent as bidder type "NIB", and all others as
                // "RTL". An order exactly at the threshold counts as "RTL".
                if (System.Convert.ToDouble(OrderDetails.OrderValue.Text) > System.Convert.ToDouble(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailInvMaxVal))
                {
                    // For example, with a threshold of 200000, an order of 250000 is sent as
                    // "NIB".
                    ObjInvestmentMas.OrdersInfo.BidderType = "NIB";
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.BidderType = "RTL";
                }
                ObjInvestmentMas.OrdersInfo.InvestorTaxStatus = InvestorDetails.TaxStatus.Text;
                ObjInvestmentMas.OrdersInfo.PANNumber = InvestorDetails.PANNUMBER.Text;
                ObjInvestmentMas.OrdersInfo.ClientAppType = "BR"; //"NB" for Net banking
                // The additional-info flag comes from nominee and father/husband names: "D" means
                // only nominee, "N" means only father/husband, "A" means both, and "I" means
                // neither. If either name is null, the flag is "I" regardless of the other.
                if ((ObjInvestmentMas.InvestorDetailInfo.NomineName != null) && (ObjInvestmentMas.InvestorDetailInfo.FatherHusbandName != null))
                {
                    // These names are read from ObjInvestmentMas.InvestorDetailInfo as it stands
                    // on entry. FatherHusbandName is copied from ObjInvInfo only further down, and
                    // NomineName is not set in this method.
                    if (ObjInvestmentMas.InvestorDetailInfo.NomineName.Length != 0 && ObjInvestmentMas.InvestorDetailInfo.FatherHusbandName.Length == 0)
                    {
                        ObjInvestmentMas.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "D";
                    }
                    else
                        if (ObjInvestmentMas.InvestorDetailInfo.FatherHusbandName.Length != 0 && ObjInvestmentMas.InvestorDetailInfo.NomineName.Length == 0)
                        {
                            ObjInvestmentMas.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "N";
                        }
                        else
                            if (ObjInvestmentMas.InvestorDetailInfo.NomineName.Length != 0 && ObjInvestmentMas.InvestorDetailInfo.FatherHusbandName.Length != 0)
                            {
                                ObjInvestmentMas.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "A";
                            }
                            else
                            {
                                ObjInvestmentMas.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "I";
                            }
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "I";
                }


                // Price built from the entered bid prices and the cut-off option
                if (dBidPrice1 > 0 && dBidPrice2 == 0 && dBidPrice3 == 0)
                {
                    // Price parts are the boxes' text as typed, such as "120.50". The branch is
                    // chosen on the parsed values.
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.Text;
                }
                else if (dBidPrice1 > 0 && dBidPrice2 > 0 && dBidPrice3 == 0)
                {
                    // For example, prices 120 and 125 with no third price give "120|125".
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.Text + "|" + OrderDetails.BidPrice2.Text;
                }
                else if (dBidPrice1 > 0 && dBidPrice2 == 0 && dBidPrice3 > 0)
                {
                    // Skipping an empty bid 2 matches the Bids branch that joins bids 1 and 3.
                    // Quantity 100 at 120 and 50 at 125 therefore stay paired.
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.Text + "|" + OrderDetails.BidPrice3.Text;
                }
                else if (dBidPrice1 > 0 && dBidPrice2 > 0 && dBidPrice3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.Text + "|" + OrderDetails.BidPrice2.Text + "|" + OrderDetails.BidPrice3.Text;
                }
                else if (dBidPrice1 == 0 && dBidPrice2 == 0 && dBidPrice3 > 0)
                {
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice3.Text;
                }
                else if (dBidPrice1 == 0 && dBidPrice2 > 0 && dBidPrice3 == 0)
                {
                    // With cut-off checked, bid 1 keeps its slot in the price string even though
                    // its parsed price is zero. This keeps the price positions aligned with a
                    // quantity list that still includes bid 1.
                    if (OrderDetails.CutOffPrice.Checked)
                    {
                        ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.Text + "|" + OrderDetails.BidPrice2.Text;
                    }
                    else
                    {
                        ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice2.Text;
                    }

                }
                else if (dBidPrice1 == 0 && dBidPrice2 > 0 && dBidPrice3 > 0)
                {
                    if (OrderDetails.CutOffPrice.Checked)
                    {
                        ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.Text + "|" + OrderDetails.BidPrice2.Text + "|" + OrderDetails.BidPrice3.Text;
                    }
                    else
                    {
                        ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice2.Text + "|" + OrderDetails.BidPrice3.Text;
                    }

                }
                else if (dBidPrice1 == 0 && dBidPrice2 == 0 && dBidPrice3 == 0)
                {
                    // With cut-off checked and no prices entered, Price is only BidPrice1's text.
                    // Otherwise Price is left as it was from an earlier call.
                    if (OrderDetails.CutOffPrice.Checked)
                    {
                         ObjInvestmentMas.OrdersInfo.Price = OrderDetails.BidPrice1.Text;
                    }
                }
                string[] spl_bid;
                string[] spl_price;
                spl_bid = null;
                spl_price = null;
                // A null Bids or Price leaves its array null. If any leg is counted, indexing that
                // array in the loop throws into the catch.
                if (ObjInvestmentMas.OrdersInfo.Bids != null)
                    spl_bid = ObjInvestmentMas.OrdersInfo.Bids.Split('|');
                if (ObjInvestmentMas.OrdersInfo.Price != null)
                    spl_price = ObjInvestmentMas.OrdersInfo.Price.Split('|');
                ObjInvestmentMas.OrdersInfo.ClearLegList();
                // One leg record is built per counted leg, taking quantity and price from the same
                // position in the split Bids and Price strings. The two lists must therefore line
                // up position by position. For example, Bids "100|200" with Price "120|125" gives
                // legs (100 at 120) and (200 at 125). If Price has fewer parts than NoOfOrderLegs,
                // indexing past the end throws, the catch logs it, and the method returns false,
                // so no preview is shown.
                for (int i = 0; i < ObjInvestmentMas.OrdersInfo.NoOfOrderLegs; i++)
                {
                    LegRecord objLegRec = new LegRecord();
                    objLegRec.BidQty = long.Parse(spl_bid[i]);
                    // Price parts are parsed with double.Parse. An empty or non-numeric part
                    // throws, and the catch makes the method return false.
                    objLegRec.BidPrice = double.Parse(spl_price[i]);
                    ObjInvestmentMas.OrdersInfo.AddLegList(objLegRec);
                }
                // Payment codes are "2" for an investment account, "3" when the payment details
                // mode reads "Cheque", and "4" otherwise.
                if (OrderDetails.PaymentMode == "Investment A/C")
                {
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "2";
                }
                else if (PaymentDetails.PaymentMode.Text == "Cheque")
                {
                    // This reads the payment panel's own lookup text, not the header mode. Any
                    // text other than "Cheque" gives "4".
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "3";
                }
                else
                {
                    ObjInvestmentMas.OrdersInfo.PaymentMode = "4";
                }
                // For Registered Investors only Main DP Details are considered 
                if (this.OrderEntryHeader.ClientType.EditValue.ToString() == "Registered")
                {
                    // Both branches copy the same three depository fields, so "Others" does not
                    // change what is stored.
                    if (InvestorDetails.ParticipantDPID.Text != "Others")
                    {
                        ObjInvestmentMas.DPDetailInfo.DpNo = InvestorDetails.DPID.Text;
                        ObjInvestmentMas.DPDetailInfo.InvDpAccNo = InvestorDetails.DPAccountNumber.Text;
                        ObjInvestmentMas.DPDetailInfo.DepName = InvestorDetails.DPName.Text;
                    }
                    else if (InvestorDetails.ParticipantDPID.Text.ToString() == "Others")
                    {
                        ObjInvestmentMas.DPDetailInfo.DpNo = InvestorDetails.DPID.Text;
                        ObjInvestmentMas.DPDetailInfo.InvDpAccNo = InvestorDetails.DPAccountNumber.Text;
                        ObjInvestmentMas.DPDetailInfo.DepName = InvestorDetails.DPName.Text;
                    }
                }
                else if (this.OrderEntryHeader.ClientType.EditValue.ToString() == "UnRegistered")
                {
                    // Unregistered orders are placed under the logged-in user's ID with an empty
                    // investor ID, matching the request built on Get Details.
                    ObjInvestmentMas.DPDetailInfo.DpNo = InvestorDetails.DPID.Text;
                    ObjInvestmentMas.DPDetailInfo.InvDpAccNo = InvestorDetails.DPAccountNumber.Text;
                    ObjInvestmentMas.DPDetailInfo.DepName = InvestorDetails.DPName.Text;
                    ObjInvestmentMas.OrdersInfo.ClientID = CacheManager.CacheManager.LoggedInUser; //Investor ID
                    ObjInvestmentMas.OrdersInfo.InvestorID = "";
                }
                // The participant depository name is stored for both client types.
                ObjInvestmentMas.DPDetailInfo.PartDepName = InvestorDetails.ParticipantDPName.Text;

                // Joint applicants 2 and 3 come from the first two entries of the lookup list, each
                // a holder's name, PAN and salutation. Missing entries or null fields become empty strings.
                if (ObjInvInfo != null && ObjInvInfo.InvJointApplicantDetailsList != null)
                {
                    // The first joint entry fills holder 2 and the second fills holder 3. Entries
                    // past the second are ignored.
                    if (ObjInvInfo.InvJointApplicantDetailsList.Count > 0)
                    {
                        if (ObjInvInfo.InvJointApplicantDetailsList[0].JointApplicantName != null)
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantName2 = ObjInvInfo.InvJointApplicantDetailsList[0].JointApplicantName;
                        }
                        else
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantName2 = string.Empty;
                        }
                        if (ObjInvInfo.InvJointApplicantDetailsList[0].JointApplicantPAN != null)
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN2 = ObjInvInfo.InvJointApplicantDetailsList[0].JointApplicantPAN;
                        }
                        else
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN2 = string.Empty;
                        }
                        if (ObjInvInfo.InvJointApplicantDetailsList[0].Jointdetailsalutation != null)
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation2 = ObjInvInfo.InvJointApplicantDetailsList[0].Jointdetailsalutation;
                        }
                        else
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation2 = string.Empty;
                        }

                    }
                    else
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantName2 = string.Empty;
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN2 = string.Empty;
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation2 = string.Empty;
                    }

                    if (ObjInvInfo.InvJointApplicantDetailsList.Count > 1)
                    {

                        if (ObjInvInfo.InvJointApplicantDetailsList[1].JointApplicantName != null)
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantName3 = ObjInvInfo.InvJointApplicantDetailsList[1].JointApplicantName;
                        }
                        else
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantName3 = string.Empty;
                        }
                        if (ObjInvInfo.InvJointApplicantDetailsList[1].JointApplicantPAN != null)
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN3 = ObjInvInfo.InvJointApplicantDetailsList[1].JointApplicantPAN;
                        }
                        else
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN3 = string.Empty;
                        }
                        if (ObjInvInfo.InvJointApplicantDetailsList[1].Jointdetailsalutation != null)
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation3 = ObjInvInfo.InvJointApplicantDetailsList[1].Jointdetailsalutation;
                        }
                        else
                        {
                            ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation3 = string.Empty;
                        }
                    }
                    else
                    {
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantName3 = string.Empty;
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN3 = string.Empty;
                        ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation3 = string.Empty;
                    }

                }
                else
                {
                    // Without a stored record, holders 2 and 3 are blank.
                    ObjInvestmentMas.JointDPDetailInfo.ApplicantName3 = string.Empty;
                    ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN3 = string.Empty;
                    ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation3 = string.Empty;
                    ObjInvestmentMas.JointDPDetailInfo.ApplicantName2 = string.Empty;
                    ObjInvestmentMas.JointDPDetailInfo.ApplicantPAN2 = string.Empty;
                    ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation2 = string.Empty;
                }
                // Circles for all three holders and holder 1's salutation are always blank.
                ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle2 = string.Empty;
                ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle3 = string.Empty;
                ObjInvestmentMas.JointDPDetailInfo.ApplicantCircle1 = string.Empty;
                ObjInvestmentMas.JointDPDetailInfo.ApplicantSalutation1 = string.Empty;

                // Investor fields are copied with nulls turned into empty strings.
                // InvResidAddrLine3 is the exception: it stays null.
                if (ObjInvInfo != null)
                {
                    // Each field is copied when non-null and set to empty otherwise.
                    if (ObjInvInfo.FirstApplicantName != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.FirstApplicantName = ObjInvInfo.FirstApplicantName;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.FirstApplicantName = string.Empty;
                    }

                    if (ObjInvInfo.MiddleName != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.MiddleName = ObjInvInfo.MiddleName;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.MiddleName = string.Empty;
                    }
                    if (ObjInvInfo.LastName != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.LastName = ObjInvInfo.LastName;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.LastName = string.Empty;
                    }
                    if (ObjInvInfo.ContactNumber != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.ContactNumber = ObjInvInfo.ContactNumber;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.ContactNumber = string.Empty;
                    }
                    if (ObjInvInfo.AddressHomeFlag != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.AddressHomeFlag = ObjInvInfo.AddressHomeFlag;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.AddressHomeFlag = string.Empty;
                    }
                    if (ObjInvInfo.EmailID != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.EmailID = ObjInvInfo.EmailID;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.EmailID = string.Empty;
                    }
                    if (ObjInvInfo.InvResidAddrLine1 != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine1 = ObjInvInfo.InvResidAddrLine1;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine1 = string.Empty;
                    }
                    if (ObjInvInfo.InvResidAddrLine2 != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine2 = ObjInvInfo.InvResidAddrLine2;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine2 = string.Empty;
                    }
                    if (ObjInvInfo.InvResidAddrLine3 != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine3 = ObjInvInfo.InvResidAddrLine3;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine3 = null;
                    }

                    // DOB is copied without a null test. The no-record branch sets it to 0.
                    ObjInvestmentMas.InvestorDetailInfo.DOB = ObjInvInfo.DOB;
                    if (ObjInvInfo.PinCode != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.PinCode = ObjInvInfo.PinCode;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.PinCode = string.Empty;
                    }
                    if (ObjInvInfo.City != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.City = ObjInvInfo.City;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.City = string.Empty;
                    }
                    if (ObjInvInfo.State != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.State = ObjInvInfo.State;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.State = string.Empty;
                    }
                    if (ObjInvInfo.Country != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.Country = ObjInvInfo.Country;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.Country = string.Empty;
                    }
                    if (ObjInvInfo.FatherHusbandName != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.FatherHusbandName = ObjInvInfo.FatherHusbandName;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.FatherHusbandName = string.Empty;
                    }
                    if (ObjInvInfo.Occupation != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.Occupation = ObjInvInfo.Occupation;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.Occupation = string.Empty;
                    }
                    if (ObjInvInfo.InvOfficeAddrLine1 != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.InvOfficeAddrLine1 = ObjInvInfo.InvOfficeAddrLine1;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.InvOfficeAddrLine1 = string.Empty;
                    }
                    if (ObjInvInfo.ResPhoneNumber != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.ResPhoneNumber = ObjInvInfo.ResPhoneNumber;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.ResPhoneNumber = string.Empty;
                    }
                    if (ObjInvInfo.FaxPhoneNumber != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.FaxPhoneNumber = ObjInvInfo.FaxPhoneNumber;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.FaxPhoneNumber = string.Empty;
                    }
                    if (ObjInvInfo.MinorFlag != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.MinorFlag = ObjInvInfo.MinorFlag;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.MinorFlag = string.Empty;
                    }
                    if (ObjInvInfo.PanNumber != null)
                    {
                        ObjInvestmentMas.InvestorDetailInfo.PanNumber = ObjInvInfo.PanNumber;
                    }
                    else
                    {
                        ObjInvestmentMas.InvestorDetailInfo.PanNumber = string.Empty;
                    }

                }

                else
                {
                    // With no stored record every investor field is blanked. This happens, for
                    // example, for an unregistered client, or when no details reply arrived after
                    // Get Details.
                    ObjInvestmentMas.InvestorDetailInfo.FirstApplicantName = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.MiddleName = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.LastName = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.ContactNumber = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.AddressHomeFlag = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.EmailID = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine1 = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine2 = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.InvResidAddrLine3 = null;
                    ObjInvestmentMas.InvestorDetailInfo.DOB = 0;
                    ObjInvestmentMas.InvestorDetailInfo.PinCode = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.City = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.State = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.Country = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.FatherHusbandName = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.Occupation = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.InvOfficeAddrLine1 = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.ResPhoneNumber = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.FaxPhoneNumber = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.MinorFlag = string.Empty;
                    ObjInvestmentMas.InvestorDetailInfo.PanNumber = string.Empty;
                }
                // For Cheque/DD the bank transfer amount is the cheque amount and the online
                // amount is the order value. Otherwise both are the order value.
                if (OrderDetails.PaymentMode == "Cheque/DD")
                {
                    // For example, a Cheque/DD order of 10000 with a cheque of 10000 sends 10000
                    // as both amounts.
                    ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                    ObjInvestmentMas.BankTransferInfo.Amount = double.Parse(PaymentDetails.ChequeAmount.Text.ToString());
                }
                else
                {
                    ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                    ObjInvestmentMas.BankTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                }

                // Bank details are copied for every mode, including Investment A/C, where the
                // payment panel is disabled.
                ObjInvestmentMas.BankTransferInfo.BankName = PaymentDetails.DrawnOnBank.Text;
                ObjInvestmentMas.BankTransferInfo.BranchName = PaymentDetails.BranchName.Text;
                ObjInvestmentMas.BankTransferInfo.ChequeorDDNo = PaymentDetails.ChequeDDNo.Text;
                // CheckOrDDdate is stored as a yyyyMMdd number, for example 20240315. It is left
                // unchanged when no date is set.
                if (PaymentDetails.ChequeDate.EditValue != null)
                {
                    // The date text is parsed again: 15 Mar 2024 becomes "20240315", and then the
                    // number 20240315.
                    string chequdate = System.DateTime.Parse(PaymentDetails.ChequeDate.EditValue.ToString()).ToString("yyyyMMdd");
                    long ichqdate = 0;
                    long.TryParse(chequdate, out ichqdate);
                    ObjInvestmentMas.BankTransferInfo.CheckOrDDdate = ichqdate;
                }
                // The cash instrument type is "CH" for every payment mode.
                ObjInvestmentMas.BankTransferInfo.CashInstrType = "CH";
                ObjInvestmentMas.OrdersInfo.TransactDate = 0;  //Given By Server
                ObjInvestmentMas.OrdersInfo.Transacttime = 0;   //Given By Server
                ObjInvestmentMas.OrdersInfo.MapInId = "  ";   //Given By Server
                // The phone number comes from the contact box, not from the stored record.
                ObjInvestmentMas.OrdersInfo.PhoneNo = InvestorDetails.ContactNo.Text;
                ObjInvestmentMas.OrdersInfo.MFToAccNo = "";

                // "X" is the default part-payment flag. It becomes "Y" only when the part-payment
                // box is both enabled and checked.
                ObjInvestmentMas.OrdersInfo.PartPaymentAvilFlag = "X";   //Given default to X instead of White Space
                ObjInvestmentMas.OrdersInfo.PartPaymentAmt = 0;

                // ResetFields disables PartPayment, so this branch runs only if something else
                // enables it again.
                if (PaymentDetails.PartPayment.Enabled==true&&PaymentDetails.PartPayment.Checked == true)
                {
                    ObjInvestmentMas.OrdersInfo.PartPaymentAvilFlag = "Y";

                    if (OrderDetails.PaymentMode == "Cheque/DD")
                    {
                        // For example, a cheque of 12000 on an order of 10000 gives a part amount
                        // and bank amount of 12000. The online amount is then set back to 10000
                        // below.
                        ObjInvestmentMas.OrdersInfo.PartPaymentAmt = double.Parse(PaymentDetails.ChequeAmount.Text);
                        ObjInvestmentMas.BankTransferInfo.Amount = double.Parse(PaymentDetails.ChequeAmount.Text);
                        ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(PaymentDetails.ChequeAmount.Text);
                    }
                    else
                    {
                        ObjInvestmentMas.OrdersInfo.PartPaymentAmt = double.Parse(OrderDetails.OrderValue.Text.ToString());
                        ObjInvestmentMas.BankTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                        ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                    }

                    // Overrides the online amount set just above with the order value in every
                    // case.
                    ObjInvestmentMas.OnlineTransferInfo.Amount = double.Parse(OrderDetails.OrderValue.Text.ToString());
                    if (OrderDetails.PaymentMode == "Cheque/DD" && System.Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) > System.Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_ORDERANDCHEQUE");
                        if (sData == null) { sData = "Cheque Amount is Greater Than Order Value Amount. Do you want to continue?~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        // The Yes/No answer is not read, so this prompt does not stop the order.
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    }
                    if (OrderDetails.PaymentMode == "Cheque/DD")
                    {
                        // A cheque below the order value shows a message here. Focus and return
                        // happen only when the amount field is enabled; the later check refuses
                        // such a cheque either way.
                        if (System.Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) < System.Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                        {
                            sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUEAMOUNT");
                            if (sData == null) { sData = "Cheque Amount is Less Than the Order Value Amount. Can't Proceed~IPO Order Entry"; }
                            sArrData = sData.Split('~');
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (PaymentDetails.ChequeAmount.Enabled)
                            {
                                PaymentDetails.ChequeAmount.Focus();
                                return bReturn;
                            }
                        }
                    }
                    else if (PaymentDetails.PartPayment.Enabled == true && PaymentDetails.PartPayment.Checked == false)
                    {
                        ObjInvestmentMas.OrdersInfo.PartPaymentAvilFlag = "N";
                        ObjInvestmentMas.OrdersInfo.PartPaymentAmt = 0;
                    }

                    // Inside the part-payment branch, Price is overwritten with the whole order
                    // value text. This happens after the leg records have already been built from
                    // the per-bid prices above.
                    ObjInvestmentMas.OrdersInfo.Price = OrderDetails.OrderValue.Text;
                    if (PaymentDetails.PartPayment.Checked == false && System.Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) > System.Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_ORDERANDCHEQUE");
                        if (sData == null) { sData = "Cheque Amount is Greater Than Order Value Amount. Do you want to continue?~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // A cheque short of the order value always stops population here. Population
                    // then returns false, so no preview is shown.
                    if (OrderDetails.PaymentMode == "Cheque/DD" && System.Convert.ToDouble(PaymentDetails.ChequeAmount.EditValue) < System.Convert.ToDouble(OrderDetails.OrderValue.EditValue))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("IPO_VALIDATE_CHEQUEAMOUNT");
                        if (sData == null) { sData = "Cheque Amount is Less Than the Order Value Amount. Can't Proceed~IPO Order Entry"; }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (PaymentDetails.ChequeAmount.Enabled)
                        {
                            PaymentDetails.ChequeAmount.Focus();
                            return bReturn;
                        }
                        return bReturn;
                    }
                }
                // Reached only when every step above ran without an exception or refusal.
                bReturn = true;
            }
            catch (Exception ex)
            {
                // Parse failures, a leg index past the end, or a null Bids or Price array all end
                // here, returning false with no message.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return bReturn;
        }
        #endregion
        /// <summary>
        /// Attached to each preview host form in cmdAccept_Click.
        /// </summary>
        private void xtrafrm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        // Escape closes the preview through the focus helper. Because the result
                        // is not set to OK, nothing is sent.
                        ApplicationFocus.ProcessFormClosureFocus(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// The cache subscription is removed in the Disposed handler, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes whatever was registered with the container created in
                // InitializeComponent.
                components.Dispose();
            }
            // base.Dispose raises the Disposed event, which runs IPOOrderEntry_Disposed and
            // detaches the cache subscription.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The header item and the spacer below the sections are visible from the
        /// start. The investor, bid and payment sections, both buttons, the side spacers and the
        /// disclaimer start hidden with LayoutVisibility.Never, until an IPOORDP message shows
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblDisclaimer = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdAccept = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.PaymentDetails = new IPOPaymentDetails();
            this.OrderDetails = new IPOOrderDetails();
            this.InvestorDetails = new IPOOrderEntryInvestorDetails();
            this.OrderEntryHeader = new IPOOrderEntryHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOEHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestorDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAccept = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layGrpOrderDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOrderDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpPaymentDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layPaymentDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDisclaimer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOEHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpOrderDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPaymentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDisclaimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.lblDisclaimer);
            this.layMain.Controls.Add(this.cmdCancel);
            this.layMain.Controls.Add(this.cmdAccept);
            this.layMain.Controls.Add(this.PaymentDetails);
            this.layMain.Controls.Add(this.OrderDetails);
            this.layMain.Controls.Add(this.InvestorDetails);
            this.layMain.Controls.Add(this.OrderEntryHeader);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.Root = this.layoutControlGroup1;
            this.layMain.Size = new System.Drawing.Size(774, 538);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // lblDisclaimer
            // 
            this.lblDisclaimer.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDisclaimer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDisclaimer.Location = new System.Drawing.Point(2, 523);
            this.lblDisclaimer.Name = "lblDisclaimer";
            this.lblDisclaimer.Size = new System.Drawing.Size(770, 13);
            this.lblDisclaimer.StyleController = this.layMain;
            this.lblDisclaimer.TabIndex = 10;
            this.lblDisclaimer.Text = "* Disclaimer";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(389, 497);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(98, 22);
            this.cmdCancel.StyleController = this.layMain;
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "Cancel";
            // 
            // cmdAccept
            // 
            this.cmdAccept.Location = new System.Drawing.Point(280, 497);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(105, 22);
            this.cmdAccept.StyleController = this.layMain;
            this.cmdAccept.TabIndex = 8;
            this.cmdAccept.Text = "Accept";
            // 
            // PaymentDetails
            // 
            this.PaymentDetails.Location = new System.Drawing.Point(391, 277);
            this.PaymentDetails.Name = "PaymentDetails";
            this.PaymentDetails.Size = new System.Drawing.Size(378, 202);
            this.PaymentDetails.TabIndex = 7;
            // 
            // OrderDetails
            // 
            this.OrderDetails.Location = new System.Drawing.Point(5, 277);
            this.OrderDetails.Name = "OrderDetails";
            this.OrderDetails.PaymentMode = null;
            this.OrderDetails.Size = new System.Drawing.Size(376, 202);
            this.OrderDetails.TabIndex = 6;
            // 
            // InvestorDetails
            // 
            this.InvestorDetails.InvInfo = null;
            this.InvestorDetails.JointDpInfo = null;
            this.InvestorDetails.Location = new System.Drawing.Point(2, 121);
            this.InvestorDetails.Name = "InvestorDetails";
            this.InvestorDetails.Size = new System.Drawing.Size(770, 130);
            this.InvestorDetails.TabIndex = 5;
            // 
            // OrderEntryHeader
            // 
            this.OrderEntryHeader.Location = new System.Drawing.Point(2, 2);
            this.OrderEntryHeader.Name = "OrderEntryHeader";
            this.OrderEntryHeader.Size = new System.Drawing.Size(770, 115);
            this.OrderEntryHeader.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOEHeader,
            this.layInvestorDetails,
            this.layAccept,
            this.layCancel,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layGrpOrderDetails,
            this.layGrpPaymentDetails,
            this.layDisclaimer,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(774, 538);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layOEHeader
            // 
            this.layOEHeader.Control = this.OrderEntryHeader;
            this.layOEHeader.CustomizationFormText = "layOEHeader";
            this.layOEHeader.Location = new System.Drawing.Point(0, 0);
            this.layOEHeader.MaxSize = new System.Drawing.Size(0, 119);
            this.layOEHeader.MinSize = new System.Drawing.Size(104, 119);
            this.layOEHeader.Name = "layOEHeader";
            this.layOEHeader.Size = new System.Drawing.Size(774, 119);
            this.layOEHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOEHeader.Text = "layOEHeader";
            this.layOEHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layOEHeader.TextToControlDistance = 0;
            this.layOEHeader.TextVisible = false;
            // 
            // layInvestorDetails
            // 
            this.layInvestorDetails.Control = this.InvestorDetails;
            this.layInvestorDetails.CustomizationFormText = "layInvestorDetails";
            this.layInvestorDetails.Location = new System.Drawing.Point(0, 119);
            this.layInvestorDetails.MaxSize = new System.Drawing.Size(0, 134);
            this.layInvestorDetails.MinSize = new System.Drawing.Size(104, 134);
            this.layInvestorDetails.Name = "layInvestorDetails";
            this.layInvestorDetails.Size = new System.Drawing.Size(774, 134);
            this.layInvestorDetails.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layInvestorDetails.Text = "layInvestorDetails";
            this.layInvestorDetails.TextSize = new System.Drawing.Size(0, 0);
            this.layInvestorDetails.TextToControlDistance = 0;
            this.layInvestorDetails.TextVisible = false;
            this.layInvestorDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layAccept
            // 
            this.layAccept.Control = this.cmdAccept;
            this.layAccept.CustomizationFormText = "layAccept";
            this.layAccept.Location = new System.Drawing.Point(278, 495);
            this.layAccept.MaxSize = new System.Drawing.Size(109, 26);
            this.layAccept.MinSize = new System.Drawing.Size(109, 26);
            this.layAccept.Name = "layAccept";
            this.layAccept.Size = new System.Drawing.Size(109, 26);
            this.layAccept.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layAccept.Text = "layAccept";
            this.layAccept.TextSize = new System.Drawing.Size(0, 0);
            this.layAccept.TextToControlDistance = 0;
            this.layAccept.TextVisible = false;
            this.layAccept.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layCancel
            // 
            this.layCancel.Control = this.cmdCancel;
            this.layCancel.CustomizationFormText = "layCancel";
            this.layCancel.Location = new System.Drawing.Point(387, 495);
            this.layCancel.MaxSize = new System.Drawing.Size(102, 26);
            this.layCancel.MinSize = new System.Drawing.Size(102, 26);
            this.layCancel.Name = "layCancel";
            this.layCancel.Size = new System.Drawing.Size(102, 26);
            this.layCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCancel.Text = "layCancel";
            this.layCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layCancel.TextToControlDistance = 0;
            this.layCancel.TextVisible = false;
            this.layCancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 495);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(278, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(489, 495);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(285, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layGrpOrderDetails
            // 
            this.layGrpOrderDetails.CustomizationFormText = "Bid Details";
            this.layGrpOrderDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOrderDetails});
            this.layGrpOrderDetails.Location = new System.Drawing.Point(0, 253);
            this.layGrpOrderDetails.Name = "layGrpOrderDetails";
            this.layGrpOrderDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpOrderDetails.Size = new System.Drawing.Size(386, 231);
            this.layGrpOrderDetails.Text = "Bid Details";
            this.layGrpOrderDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layOrderDetails
            // 
            this.layOrderDetails.Control = this.OrderDetails;
            this.layOrderDetails.CustomizationFormText = "layOrderDetails";
            this.layOrderDetails.Location = new System.Drawing.Point(0, 0);
            this.layOrderDetails.MaxSize = new System.Drawing.Size(380, 0);
            this.layOrderDetails.MinSize = new System.Drawing.Size(380, 24);
            this.layOrderDetails.Name = "layOrderDetails";
            this.layOrderDetails.Size = new System.Drawing.Size(380, 206);
            this.layOrderDetails.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOrderDetails.Text = "layOrderDetails";
            this.layOrderDetails.TextSize = new System.Drawing.Size(0, 0);
            this.layOrderDetails.TextToControlDistance = 0;
            this.layOrderDetails.TextVisible = false;
            // 
            // layGrpPaymentDetails
            // 
            this.layGrpPaymentDetails.CustomizationFormText = "Payment Details";
            this.layGrpPaymentDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layPaymentDetails});
            this.layGrpPaymentDetails.Location = new System.Drawing.Point(386, 253);
            this.layGrpPaymentDetails.Name = "layGrpPaymentDetails";
            this.layGrpPaymentDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpPaymentDetails.Size = new System.Drawing.Size(388, 231);
            this.layGrpPaymentDetails.Text = "Payment Details";
            this.layGrpPaymentDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layPaymentDetails
            // 
            this.layPaymentDetails.Control = this.PaymentDetails;
            this.layPaymentDetails.CustomizationFormText = "layPaymentDetails";
            this.layPaymentDetails.Location = new System.Drawing.Point(0, 0);
            this.layPaymentDetails.Name = "layPaymentDetails";
            this.layPaymentDetails.Size = new System.Drawing.Size(382, 206);
            this.layPaymentDetails.Text = "layPaymentDetails";
            this.layPaymentDetails.TextSize = new System.Drawing.Size(0, 0);
            this.layPaymentDetails.TextToControlDistance = 0;
            this.layPaymentDetails.TextVisible = false;
            // 
            // layDisclaimer
            // 
            this.layDisclaimer.Control = this.lblDisclaimer;
            this.layDisclaimer.CustomizationFormText = "layoutControlItem1";
            this.layDisclaimer.Location = new System.Drawing.Point(0, 521);
            this.layDisclaimer.Name = "layDisclaimer";
            this.layDisclaimer.Size = new System.Drawing.Size(774, 17);
            this.layDisclaimer.Text = "layDisclaimer";
            this.layDisclaimer.TextSize = new System.Drawing.Size(0, 0);
            this.layDisclaimer.TextToControlDistance = 0;
            this.layDisclaimer.TextVisible = false;
            this.layDisclaimer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 484);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(774, 11);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // IPOOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Name = "IPOOrderEntry";
            this.Size = new System.Drawing.Size(774, 538);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOEHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpOrderDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPaymentDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDisclaimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
