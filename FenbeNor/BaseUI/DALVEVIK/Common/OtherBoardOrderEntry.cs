/*
 * Provides a user control for entering new orders and modifying existing ones on a chosen
 * exchange, product, board and symbol, with side, quantity, price, fill type, investor and
 * custodian. The combo lists cascade from exchange to product to board to symbol, and a change of
 * board or product rebinds the lists that depend on it; OnBoardChanged then resets which inputs
 * are enabled. Order state lives in fields the handlers share: Side, btnText (which picks the
 * new-order or modification path in cmdOrder_Click), m_Orders, and the static
 * CacheManager.OrderModifySelectedItem. A submit validates the inputs, builds an Orders object,
 * may show an OrderPreview dialog, and hands the order to OperationCompleted subscribers. Holdings
 * and buying power are requested through the same event and filled in when the server pushes a
 * matching OEBUYPWR update.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Drawing;
using Dapfor.Net.Data;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using System.Linq;
using OrderPreview = FenbeNor.BaseUI.Common.OrderPreview;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class OtherBoardOrderEntry : XtraUserControl, IOrderEntry
    {
        #region Members
        /// <summary>
        /// Button text shown while an existing order is being modified.
        /// FillTransactionalSelectedRow sets it; SetButtonBackColor replaces it with the side once
        /// the mode ends.
        /// </summary>
        const string _MODIFY = "Modify";

        /// <summary>
        /// The order built by PopulateObjectData or PopulateTransactionObjectData. Each submit
        /// replaces it with a fresh instance. It is the object stored in CacheManager.OrderValues
        /// and passed to OperationCompleted.
        /// </summary>
        private Orders m_Orders;
        /// <summary>
        /// Copied from CacheManager.OrderVerb on each PopulateObjectData call. Its string form
        /// decides whether the side is taken from the order button.
        /// </summary>
        private OrderVerb m_OrderVerb;
        private InstrumentMaster _SelectedScript;
        /// <summary>
        /// Localized validation messages loaded in InitControls. Most have the form text~caption
        /// and are split on '~' in CheckValidations. When a resource is missing the field stays
        /// null, and an English fallback is assigned the first time it is needed.
        /// </summary>
        private string m_ValidProduct;
        private string m_ValidBoard;
        private string m_ValidSym;
        private string m_Validqty;
        private string m_ValidPrice;
        private string m_ValidPriceType;
        private string m_ValidSegment;
        private string m_ValidFillType;
        /// <summary>
        /// Message for a price whose value times 10000 would exceed long.MaxValue. Unlike the '~'
        /// messages it is shown whole, with a fixed caption.
        /// </summary>
        private string m_InValidPrice;
        private string m_ValidExchange;
        /// <summary>
        /// Shown when a modification changes none of the compared fields. It falls back to "Order
        /// Details Not Modified" when the resource is absent.
        /// </summary>
        private string m_strOrderDetails;
        private string m_typeinvestor;
        /// <summary>
        /// Chooses how BindControls binds symbols. True binds them directly with only the board
        /// filter. False goes through BindScript, which also honours the SME/ATB checkboxes and the
        /// bond products.
        /// </summary>
        private bool isNormalOrderEntry;
        /// <summary>
        /// IntPrice, dblprice and IntQty are parsed by CheckValidations from the price and quantity
        /// editors. A value that does not parse leaves 0, which the positive-value checks then
        /// reject.
        /// </summary>
        private double IntPrice;
        private double dblprice;
        private long IntQty;
        /// <summary>
        /// Backing field for IsOrderModifyMode. OnModifyEnableInputs sets it; OnClear or an
        /// accepted AbortModification clears it.
        /// </summary>
        private bool _IsOrderModifyMode;
        #endregion

        #region Events
        /// <summary>
        /// Raised by SetCaption with the window caption as the first argument. When nothing
        /// subscribes, the caption goes to the parent form instead.
        /// </summary>
        public event ButtonClick ScripChange;
        /// <summary>
        /// The control's only outbound channel. It carries finished orders tagged "Order Requested
        /// " or "Order Modification Requested ", and holdings queries wrapped in
        /// UIManagerTransactions tagged "MarginStatement". With no subscriber, the fields are still
        /// cleared after a submit, but holdings are never requested.
        /// </summary>
        public event OperationCompeled OperationCompleted;
        public new event ScriptChanged SelectionChanged;
        #endregion

        #region Properties

        /// <summary>
        /// Must be set before BindControls runs for it to affect symbol binding. The first
        /// constructor sets the field before InitControls, so the flag is in effect for the initial
        /// binding.
        /// </summary>
        public bool IsNormalOrderEntry
        {
            get { return isNormalOrderEntry; }
            set { isNormalOrderEntry = value; }
        }

        /// <summary>
        /// Decribe whether the current order entry page in Order Modification Mode
        /// </summary>
        public bool IsOrderModifyMode
        {
            // Checked together with btnText by the FillSelectedRow overloads,
            // FillTransactionalSelectedRow and SetOEDefaultValues, so they do not reload the entry
            // while a modification is pending.
            get { return _IsOrderModifyMode; }
            set { _IsOrderModifyMode = value; }
        }

        /// <summary>
        /// SetButtonBackColor clears this guard while it writes cmbSide.EditValue, so
        /// cmbSide_EditValueChanged does not call SetButtonBackColor again from inside itself.
        /// </summary>
        bool _doBuySellChange = true;

        /// <summary>
        /// Mode marker compared by exact text, trailing space included. "Order Requested " selects
        /// the new-order path in cmdOrder_Click and "Order Modification Requested " the
        /// modification path. The same strings are passed as OperationCompleted tags.
        /// </summary>
        string btnText = "Order Requested ";
        /// <summary>
        /// Board code passed to the symbol binding for BILL, ZBOND and CORPBOND products in
        /// BindScript.
        /// </summary>
        string BOARD = "NR";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor used when no exchange, product or board is preset; the defaults are whatever
        /// BindControls selects first. Passing true marks the control as normal order entry.
        /// </summary>
        public OtherBoardOrderEntry(bool NormalOrderEntry = false) // Normal OE
        {
            if (NormalOrderEntry)
            {
                isNormalOrderEntry = true;
            }
            // The designer controls must exist before handlers are attached and lists are bound.
            // So InitializeComponent runs first, then SubscribeEvents, then InitControls.
            InitializeComponent();
            SubscribeEvents();
            InitControls();
        }
        /// <summary>
        /// Constructor that presets exchange, product and board. PopulateScript assigns them after
        /// InitControls has bound the lists, then resets enable states through OnBoardChanged.
        /// </summary>
        public OtherBoardOrderEntry(string Exchange, string Product, string ScriptStatus, string Board)
        {
            try
            {
                InitializeComponent();
                // Event wiring and data binding run only outside the designer.
                if (!DesignMode)
                {
                    SubscribeEvents();
                    InitControls();
                    PopulateScript(Exchange, Product, ScriptStatus, Board);
                    // BindControls has already set Side from cmbSide, so the button shows that
                    // side.
                    cmdOrder.Text = Side;
                }
            }
            catch { }
        }
        #endregion

        #region Subscribe Event DataRecivedFromServer
        /// <summary>
        /// Handler for the static CacheManager.ServerDataRecived event, dispatched on Topic.
        /// OEBUYPWR carries margins and holdings for a symbol; REQOEBUYPWR carries an order and
        /// triggers a fresh holdings request. Data for any other symbol is ignored, and any
        /// exception is logged.
        /// </summary>
        void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null)
                {
                    if (Topic == "OEBUYPWR")
                    {
                        if (Data != null)
                        {

                            OrderEntryUpdate OeUpdate = Data as OrderEntryUpdate;
                            // The update is applied only when it is for the symbol selected now,
                            // so a late reply for an earlier symbol is dropped.
                            if (OeUpdate != null && cmbScript.SelectedItem != null && cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI == OeUpdate.UniqueSymbolAPI)
                            {
                                txtBuyingPower.Text = OeUpdate.AvailabeMargins.ToString("#,#0.00");
                                // Holdings use the quantity editor's display format so they read
                                // like quantities. Buying power uses two decimals with group
                                // separators; for example, 1234567.8 shows as 1,234,567.80 under
                                // comma grouping.
                                txtHoldings.Text = OeUpdate.AvailableHoldings.ToString(txtQuantity.Properties.DisplayFormat.FormatString);

                                Log4FenbeNor.LogInformation(string.Format("Holdings Response : BuyingPower {0} Holdings {1} UniqueSymbolAPI {2} [cmbInvestor.Text {3}]", txtBuyingPower.Text, txtHoldings.Text, OeUpdate.UniqueSymbolAPI, cmbInvestor.Text));
                            }
                        }
                    }
                    else if (Topic == "REQOEBUYPWR")
                    {
                        if (Data != null)
                        {
                            Orders Ord = Data as Orders;
                            if (Ord != null)
                            {

                                // An order update for the selected symbol refreshes holdings,
                                // unless the investor box holds the retained office code.
                                // CheckValidations rejects that code as an investor, and the same
                                // guard appears in the investor and symbol change handlers.
                                if (cmbScript.SelectedItem != null && cmbScript.SelectedItem.StockItemData.UniqueSymbol.Equals(Ord.UniqueSymbol))
                                    if (!(CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode && object.Equals(cmbInvestor.EditValue, CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)))
                                    {
                                        RequestHoldings();
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion

        #region XtraUserControl Events
        /// <summary>
        /// When auto-complete is enabled, hooks the filter event of the symbol grid. Removing
        /// before adding keeps a single subscription if OnLoad runs again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (CacheManager.CacheManager.ApplicationSettings.EnableAutoComplete)
            {
                cmbScript.Properties.View.ColumnFilterChanged -= new EventHandler(View_ColumnFilterChanged);
                cmbScript.Properties.View.ColumnFilterChanged += new EventHandler(View_ColumnFilterChanged);
            }
        }
        /// <summary>
        /// Runs after typing filters the symbol list. The focus move is queued with BeginInvoke so
        /// it runs after this event has returned, leaving the first matching row focused.
        /// </summary>
        void View_ColumnFilterChanged(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            BeginInvoke(new Action(() =>
            {
                view.FocusedRowHandle = 0;

            }));

        }

        #endregion
        #region Subscribe Events
        /// <summary>
        /// Each subscription is removed before it is added, so repeated calls leave one handler per
        /// event. Both constructors call this before InitControls, so the handlers already run
        /// during the initial binding.
        /// </summary>
        private void SubscribeEvents()
        {
            // The invalidation handler repositions the SME and ATB checkboxes, which sit outside
            // the layout control, above the symbol box.
            txLayoutControl1.Invalidated -= new InvalidateEventHandler(txLayoutControl1_Invalidated);
            txLayoutControl1.Invalidated += new InvalidateEventHandler(txLayoutControl1_Invalidated);


            cmbBoard.EditValueChanged -= new System.EventHandler(cmbBoard_EditValueChanged);
            cmbBoard.EditValueChanged += new System.EventHandler(cmbBoard_EditValueChanged);

            cmbSide.EditValueChanged -= new System.EventHandler(cmbSide_EditValueChanged);
            cmbSide.EditValueChanged += new System.EventHandler(cmbSide_EditValueChanged);

            cmbFillType.EditValueChanged -= new System.EventHandler(cmbFillType_EditValueChanged);
            cmbFillType.EditValueChanged += new System.EventHandler(cmbFillType_EditValueChanged);

            cmbScript.EditValueChanged -= new System.EventHandler(cmbScript_EditValueChanged);
            cmbScript.EditValueChanged += new System.EventHandler(cmbScript_EditValueChanged);

            cmbInvestor.EditValueChanged -= new System.EventHandler(cmbInvestor_EditValueChanged);
            cmbInvestor.EditValueChanged += new System.EventHandler(cmbInvestor_EditValueChanged);

            chkForeignClient.CheckedChanged -= new System.EventHandler(chkForeignClient_CheckedChanged);
            chkForeignClient.CheckedChanged += new System.EventHandler(chkForeignClient_CheckedChanged);

            cmdOrder.Click -= new System.EventHandler(cmdOrder_Click);
            cmdOrder.Click += new System.EventHandler(cmdOrder_Click);

            // Static event through which holdings updates and order updates from the server reach
            // this control.
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

        }
        
        #endregion

        #region chkForeignClient_CheckedChanged
        /// <summary>
        /// The custodian is editable only while the foreign client box is checked.
        /// PopulateObjectData uses the custodian as the settlor only in that state.
        /// </summary>
        private void chkForeignClient_CheckedChanged(object sender, System.EventArgs e)
        {
            cmbCustodian.Enabled = chkForeignClient.Checked;
        }
        #endregion

        #region cmdOrder_Click
        /// <summary>
        /// Submit handler. Once CheckValidations passes, btnText picks the path. A new order is
        /// built, checked against the maximum quantity and value, optionally previewed, then
        /// raised. A modification is first compared with the order being modified and refused if
        /// nothing changed. Exceptions are logged, and the fields are not cleared.
        /// </summary>
        private void cmdOrder_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CheckValidations())
                {
                    // PopulateObjectData runs only in new-order mode. If it returns false, for
                    // example when no symbol row is selected, nothing is sent and no message is
                    // shown.
                    if (btnText == ("Order Requested ") && PopulateObjectData() == true)
                    {
                        #region Max Order Value
                        MethodInvoker method = null;
                        {

                            // The limit counts as exceeded at equality: with MaxOrderQty 10000, a
                            // quantity of 10000 already asks for confirmation. Answering No
                            // returns focus to the quantity box without sending.
                            if (CacheManager.CacheManager.ApplicationCache.MaxOrderQty <= m_Orders.OrderQty)
                            {
                                string orderqty = string.Format("Order Qty is greater than Max Order Qty {0}\nDo you want proceed?", CacheManager.CacheManager.ApplicationCache.MaxOrderQty.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat));
                                if (CacheManager.CacheManager.CustomMessageBox.Show(this, orderqty, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                {
                                    if (txtQuantity.Enabled)
                                    {
                                        txtQuantity.Focus();
                                    }
                                    return;
                                }
                            }
                            // The order value is quantity times price; for example, 2000 at 15.5
                            // gives 31000. A value at or above MaxOrderValue asks for
                            // confirmation.
                            if (CacheManager.CacheManager.ApplicationCache.MaxOrderValue <= m_Orders.OrderQty * m_Orders.Price)
                            {
                                string orderVal = string.Format("Order Value is greater than Max Order Value {0}\nDo you want proceed?", CacheManager.CacheManager.ApplicationCache.MaxOrderValue.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat));
                                if (CacheManager.CacheManager.CustomMessageBox.Show(this, orderVal, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                {
                                    if (txtQuantity.Enabled)
                                    {
                                        txtQuantity.Focus();
                                    }
                                    return;
                                }
                            }
                            #endregion
                            // The built order is stored in the shared cache before the preview
                            // form is created.
                            CacheManager.CacheManager.OrderValues = m_Orders;
                            TxForm ObjFrm = new TxForm();
                            OrderPreview ucShow;
                            // With preview enabled, the order is raised only if the preview
                            // reports OK; without preview it is raised at once. In both cases the
                            // fields are cleared only after the order is raised.
                            if (CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview)
                            {
                                ucShow = new OrderPreview();
                                ObjFrm.Text = "Order Confirmation";
                                ObjFrm.Size = new Size(ucShow.Width, ucShow.Height + 40);
                                ucShow.Dock = DockStyle.Fill;
                                ObjFrm.Controls.Add(ucShow);
                                // KeyPreview lets the form see key presses first, so form_keyup
                                // can close it on Escape even when a child control has focus.
                                ObjFrm.KeyPreview = true;
                                ObjFrm.FormBorderStyle = FormBorderStyle.FixedDialog;
                                ObjFrm.MinimizeBox = false;
                                ObjFrm.MaximizeBox = false;
                                ObjFrm.StartPosition = FormStartPosition.CenterScreen;

                                ObjFrm.ShowInTaskbar = false;
                                ObjFrm.KeyUp -= new KeyEventHandler(form_keyup);
                                ObjFrm.KeyUp += new KeyEventHandler(form_keyup);

                                // When this runs off the UI manager form's thread, ShowDialog is
                                // marshalled onto that form's thread with Invoke. Invoke waits, so
                                // the preview result is read only after the modal dialog has
                                // closed.
                                if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                                {
                                    CacheManager.CacheManager.UIManagerForm.Invoke(method ?? (method = new MethodInvoker(() =>
                                        {
                                            ObjFrm.ShowDialog(this);


                                        })));

                                }
                                else
                                {
                                    ObjFrm.ShowDialog(this);

                                }
                                // Any preview result other than OK leaves the order unsent and the
                                // fields as entered.
                                if (ucShow.m_OrderpreviewResult == DialogResult.OK)
                                {
                                    if (OperationCompleted != null)
                                    {
                                        OperationCompleted(m_Orders, "Order Requested ");
                                    }
                                    OnClear();
                                }
                            }
                            else
                            {
                                if (OperationCompleted != null)
                                {
                                    OperationCompleted(m_Orders, "Order Requested ");
                                }
                                OnClear();
                            }
                            if (ObjFrm != null)
                            {
                                ObjFrm.Close();
                            }
                        }
                    }
                    // Modification path. After a successful new order, OnClear has already reset
                    // btnText, so this block does not also run in that case.
                    if (btnText == ("Order Modification Requested "))
                    {

                        DateTime validityDate;
                        // The picker value becomes a yyyyMMdd number so it can be compared with
                        // the stored ExpiryDate. An unparsable value yields an empty string, which
                        // long.TryParse turns into 0.
                        string validityDateText = DateTime.TryParse(Convert.ToString(dtValidityDate.EditValue), out validityDate) ? validityDate.ToString("yyyyMMdd") : string.Empty;
                        long validityDateNumber = 0;
                        long.TryParse(validityDateText, out validityDateNumber);

                        Orders ord = CacheManager.CacheManager.OrderModifySelectedItem;

                        // A modification is refused when the price type is LMT and every other
                        // compared field equals the original: quantity (against the remaining
                        // quantity), price, price type, fill type, investor and expiry. For other
                        // price types this check is skipped and the order goes on to be built.
                        if (cmbPriceType.Text == "LMT" &&
                            ord.RemainingQty == CacheManager.CacheManager.GetLongValue(txtQuantity.Text) &&
                            ord.Price == CacheManager.CacheManager.GetDoubleValue(txtPrice.Text) &&
                            ord.OrderType == cmbPriceType.Text &&
                            ord.TimeInForce == cmbFillType.Text &&
                            ord.ClientID.ToString().Trim() == cmbInvestor.Text &&
                            ord.ExpiryDate == validityDateNumber       
                            )
                        {
                            if (m_strOrderDetails == null)
                            {
                                m_strOrderDetails = "Order Details Not Modified";
                            }
                            CacheManager.CacheManager.CustomMessageBox.Show(this, m_strOrderDetails, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // The modification order is built from the stored original order plus the
                        // edited fields. If the build fails, nothing is sent.
                        if (PopulateTransactionObjectData() == true)
                        {
                            MethodInvoker method = null;
                            {
                                CacheManager.CacheManager.OrderValues = m_Orders;
                                TxForm ObjFrm = new TxForm();
                                OrderPreview ucShow;
                                if (CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview)
                                {
                                    ucShow = new OrderPreview();
                                    ObjFrm.Text = "Order Confirmation";
                                    // Same preview flow as a new order, but raised with the
                                    // modification tag.
                                    ObjFrm.Size = new Size(ucShow.Width + 40, ucShow.Height + 40);

                                    ObjFrm.Controls.Add(ucShow);
                                    ObjFrm.FormBorderStyle = FormBorderStyle.FixedDialog;
                                    ObjFrm.MinimizeBox = false;
                                    ObjFrm.MaximizeBox = false;
                                    ObjFrm.StartPosition = FormStartPosition.CenterScreen;

                                    ObjFrm.ShowInTaskbar = false;


                                    if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                                    {
                                        CacheManager.CacheManager.UIManagerForm.Invoke(method ?? (method = new MethodInvoker(() =>
                                        {
                                            ObjFrm.ShowDialog(this);


                                        })));

                                    }
                                    else
                                    {
                                        ObjFrm.ShowDialog(this);

                                    }
                                    if (ucShow.m_OrderpreviewResult == DialogResult.OK)
                                    {
                                        if (OperationCompleted != null)
                                        {
                                            OperationCompleted(m_Orders, "Order Modification Requested ");
                                        }
                                        OnClear();
                                    }
                                }
                                else
                                {
                                    if (OperationCompleted != null)
                                    {
                                        OperationCompleted(m_Orders, "Order Modification Requested ");
                                    }
                                    OnClear();
                                }
                                if (ObjFrm != null)
                                {
                                    ObjFrm.Close();
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }


        }

        #endregion

        /// <summary>
        /// Builds m_Orders for a modification. Identity, client, filled quantities and settlor come
        /// from CacheManager.OrderModifySelectedItem, which FillTransactionalSelectedRow stored.
        /// Price, quantity, price type and fill type come from the editors. Returns false when no
        /// symbol row is selected or any step throws, for example on a null SelectedItem in the
        /// price type or fill type combo.
        /// </summary>
        private bool PopulateTransactionObjectData()
        {
            bool IsReturn = false;
            try
            {

                m_Orders = new Orders();
                if (m_Orders != null)
                {

                    object objInstrumentMaster = cmbScript.GetSelectedDataRow();
                    InstrumentMaster ObjInsMaster = null;
                    if (objInstrumentMaster != null)
                        ObjInsMaster = (InstrumentMaster)objInstrumentMaster;
                    else return IsReturn;

                    // The stored destination is translated to the exchange's API value when the
                    // dictionary knows it; otherwise it is sent as stored.
                    if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(CacheManager.CacheManager.OrderModifySelectedItem.ExDestination))
                        m_Orders.ExDestination = CacheManager.CacheManager.ExchangeDictonary[CacheManager.CacheManager.OrderModifySelectedItem.ExDestination].APIValue;
                    else
                        m_Orders.ExDestination = CacheManager.CacheManager.OrderModifySelectedItem.ExDestination;
                    m_Orders.OrderID = CacheManager.CacheManager.OrderModifySelectedItem.OrderID.Trim();
                    m_Orders.OriginalOrderID = "OrigClOrdId";
                    m_Orders.ClientOrderID = "Test";
                    m_Orders.ClientID = CacheManager.CacheManager.OrderModifySelectedItem.ClientID;
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    m_Orders.Symbol = "";
                    m_Orders.CashMargin = "DELIVERY";
                    // Price type and fill type use DisplayString here. That is the same text
                    // cmdOrder_Click compares against the original's OrderType and TimeInForce.
                    m_Orders.OrderType = cmbPriceType.SelectedItem.DisplayString;
                    // Side comes from the Side field, which FillTransactionalSelectedRow set from
                    // the original order.
                    m_Orders.Side = Side;
                    m_Orders.Price = CacheManager.CacheManager.GetDoubleValue(txtPrice.EditValue.ToString());
                    m_Orders.StopPrice = 0;
                    m_Orders.MktProtectionPercent = 0;
                    m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(txtQuantity.EditValue.ToString());
                    // Remaining, cumulative and executed quantities are carried over from the
                    // original order. OrderQty is the newly entered quantity.
                    m_Orders.RemainingQty = CacheManager.CacheManager.OrderModifySelectedItem.RemainingQty;
                    m_Orders.CummulativeQty = CacheManager.CacheManager.OrderModifySelectedItem.CummulativeQty;
                    m_Orders.ExecutedQty = CacheManager.CacheManager.OrderModifySelectedItem.ExecutedQty;
                    m_Orders.MaxFloor = 0;
                    m_Orders.MinQty = 0;
                    m_Orders.ExecInst = "";
                    m_Orders.OrderCapacity = "I";
                    m_Orders.TimeInForce = cmbFillType.SelectedItem.DisplayString;
                    string strDate = null;
                    // The chosen validity date is used only when the picker is enabled and
                    // visible, which is the GTD case. Otherwise today's date is the expiry.
                    if (dtValidityDate.Enabled && dtValidityDate.Visible)
                    {
                        // The yyyyMMdd form gives an eight-digit number with the year first, so a
                        // later date is always a larger number.
                        strDate = DateTime.Parse(dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(strDate);
                    }
                    else
                    {
                        strDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(strDate);
                    }
                    m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    m_Orders.PriceViolateOverrideFlag = "N";
                    // strDate is reset to today here, since it may hold the validity date.
                    strDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.TransactionDate = long.Parse(strDate);
                    m_Orders.TransactionTime = 0;
                    // cmbProduct.SelectedItem must be set. A null throws, the exception is logged,
                    // and the method returns false.
                    m_Orders.Product = cmbProduct.SelectedItem.APIValue;

                    m_Orders.IsSpreadContract = ObjInsMaster.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = ObjInsMaster.StockItemData.IsCurrency;
                    // The display symbol keeps the original order's exchange symbol. Symbol and
                    // UniqueSymbol come from the selected instrument row.
                    m_Orders.DisplaySymbol = CacheManager.CacheManager.OrderModifySelectedItem.ExchangeSymbol;
                    m_Orders.Symbol = ObjInsMaster.StockItemData.UniqueSymbolAPI;
                    m_Orders.UniqueSymbol = ObjInsMaster.StockItemData.UniqueSymbol;
                    m_Orders.BrokerClientType = "Local-Local";
                    m_Orders.BoardID = ObjInsMaster.StockItemData.BoardType;
                    m_Orders.ContraBrokerID = "";
                    m_Orders.ReferenceID = "";
                    m_Orders.SettlorID = CacheManager.CacheManager.OrderModifySelectedItem.SettlorID;
                    IsReturn = true;
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return IsReturn;
        }

        /// <summary>
        /// Escape on the preview form closes it. The close is posted with BeginInvoke so it runs
        /// after the key event has finished; a disabled form is left open.
        /// </summary>
        void form_keyup(object sender, KeyEventArgs e)
        {

            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    MethodInvoker method = null;
                    {
                        TxForm ObjFrm = sender as TxForm;
                        if (ObjFrm.Enabled)
                        {
                            ObjFrm.BeginInvoke(method??(method =new  MethodInvoker(()=>{
                                ObjFrm.Close();
                            
                            })));
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

        }

        #region Control Events
        /// <summary>
        /// On an investor change, updates the name label, then requests holdings unless the
        /// retained office code is selected.
        /// </summary>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ShowInvestorName();
                if (!(CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode && object.Equals(cmbInvestor.EditValue, CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)))
                {
                    RequestHoldings();
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }


        }
        /// <summary>
        /// Persistent switch for holdings requests. DoRequestHoldings sets it, so passing false
        /// also stops the automatic requests from investor, symbol and server events until it is
        /// set to true again.
        /// </summary>
        bool _sendHoldingRequest = true;
        /// <summary>
        /// Public entry point for a holdings request. The flag keeps the value passed here
        /// afterwards.
        /// </summary>
        public void DoRequestHoldings(bool SendHoldingRequest = true)
        {
            _sendHoldingRequest = SendHoldingRequest;
            if (_sendHoldingRequest)
            {
                if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode && object.Equals(cmbInvestor.EditValue, CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode))
                    return;
                RequestHoldings();
            }
        }
        /// <summary>
        /// Sends a holdings and margin query for the selected investor and symbol through
        /// OperationCompleted. A false flag or no investor clears the buying power. No symbol
        /// returns without sending or clearing. The query goes out only when OperationCompleted has
        /// a subscriber, and the reply arrives later as an OEBUYPWR server update.
        /// </summary>
        private void RequestHoldings()
        {
            try
            {
                if (_sendHoldingRequest)
                {
                    if (cmbInvestor.SelectedItem != null)
                    {
                        // Every query field other than client, symbol, exchange and product is a
                        // fixed value, sent the same on each request.
                        FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest ObjAccQryReq = new FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest();
                        if (cmbInvestor.SelectedItem != null)
                            ObjAccQryReq.ClientID = cmbInvestor.SelectedItem.UserCode;
                        else
                            ObjAccQryReq.ClientID = "";

                        // The symbol is sent both as the symbol and as the last instrument key.
                        if (cmbScript.SelectedItem != null)
                        {
                            ObjAccQryReq.UniqueSymbolAPI = cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI;
                            ObjAccQryReq.LastInsKey = cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI;
                        }
                        else
                            return;

                        ObjAccQryReq.AccountQueryType = "P";
                        ObjAccQryReq.LastAccountQryReq = " ";
                        ObjAccQryReq.Currency = "INS";
                        ObjAccQryReq.ViewType = "D";
                        ObjAccQryReq.ExDestination = cmbExchange.Text.ToString();
                        ObjAccQryReq.LastKey = 0;
                        ObjAccQryReq.NoOfRecords = 0;
                        ObjAccQryReq.Date = 0;
                        ObjAccQryReq.LastSettlementType = "6";
                        ObjAccQryReq.LastAccountingHead = "OPEP";
                        ObjAccQryReq.LastDate = 0;

                        // The product's API value goes into LastExDestination. With no product
                        // selected it is an empty string.
                        if (cmbProduct.SelectedItem != null)
                            ObjAccQryReq.LastExDestination = cmbProduct.SelectedItem.APIValue;
                        else
                            ObjAccQryReq.LastExDestination = "";

                        ObjAccQryReq.MarginGroupNo = 1;
                        if (OperationCompleted != null)
                        {
                            // Buying power is reset before the request, so an old figure is not
                            // shown for the new selection while the reply is pending.
                            ClearHoldings();
                            UIManagerTransactions ObjUITransaction = new UIManagerTransactions();
                            ObjUITransaction.RequestObject = ObjAccQryReq;
                            // Each request carries a fresh unique ID from UtilitiesBase.
                            ObjUITransaction.UniqueRequestID = Utilities.UtilitiesBase.GetUniqueNumber();
                            OperationCompleted(ObjUITransaction, "MarginStatement");
                            Log4FenbeNor.LogInformation(string.Format("Holdings Request : UniqueSymbolAPI {0} ClientID {1} Product {2}", ObjAccQryReq.UniqueSymbolAPI, ObjAccQryReq.ClientID, ObjAccQryReq.LastExDestination));
                        }
                    }
                    else
                    {
                        ClearHoldings();
                    }
                }
                else
                {
                    ClearHoldings();
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        /// <summary>
        /// Resets the buying power label to 0.00.
        /// </summary>
        private void ClearHoldings()
        {
            txtBuyingPower.Text = 0.ToString("#,#0.00");
        }

        /// <summary>
        /// On a symbol change, applies the instrument's quantity limits and sets the quantity to
        /// its lot size. Price limits are applied unless the price type contains MKT. Then the
        /// caption is updated and holdings are requested. With no symbol row, only the caption and
        /// holdings steps run.
        /// </summary>
        private void cmbScript_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                InstrumentMaster ObjInsMaster = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (ObjInsMaster != null)
                {
                    txtQuantity.SetLimits(ObjInsMaster.StockItemData.Exchange_Product, ObjInsMaster.StockItemData.UniqueSymbol);
                    txtQuantity.EditValue = ObjInsMaster.StockItemData.LotSize;
                    if (!cmbPriceType.Text.Contains("MKT"))
                    {
                        txtPrice.SetLimits(ObjInsMaster.StockItemData.Exchange_Product, ObjInsMaster.StockItemData.UniqueSymbol);
                    }
                }

                SetCaption(ObjInsMaster);
                if (!(CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode && object.Equals(cmbInvestor.EditValue, CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)))
                {
                    RequestHoldings();
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// The validity date is editable only for the GTD fill type. The order builders use the
        /// picked date only while the picker is enabled and visible.
        /// </summary>
        private void cmbFillType_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {

                if (cmbFillType.Text == "GTD")
                    dtValidityDate.Enabled = true;
                else
                    dtValidityDate.Enabled = false;



            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// On a user change of side, recolours the form and button unless the change came from
        /// SetButtonBackColor itself. The side is recorded in both cases.
        /// </summary>
        private void cmbSide_EditValueChanged(object sender, EventArgs e)
        {
            if (_doBuySellChange)
            {
                SetButtonBackColor(cmbSide.Text);
            }
            Side = cmbSide.Text;
        }

        /// <summary>
        /// On a board change, the fill type is editable only on ODDLOT, compared case-insensitively
        /// here. Unchecking a checked SME or ATB box raises its handler, which rebinds the symbol
        /// list. BindScript then rebinds without a group filter, and the fill type goes back to its
        /// first entry.
        /// </summary>
        private void cmbBoard_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbBoard.Text.ToUpper() == "ODDLOT")
                {
                    cmbFillType.Enabled = true;
                }
                else
                {
                    cmbFillType.Enabled = false;
                }
                chkSMEGroup.Checked = false;
                chkATBGroup.Checked = false;
                BindScript();
                cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);


            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }


        #endregion
        #region BindControls
        /// <summary>
        /// Binds the cascading lists in dependency order. That order is exchange (only when asked),
        /// product for that exchange, board for that product, symbols, price type keyed on exchange
        /// and product, then custodian and investor. Each list takes its first entry except the
        /// board, which takes the entry at index 1. The side is then read from cmbSide.
        /// </summary>
        private void BindControls(bool BindExchange = false)
        {
            try
            {
                if (BindExchange)
                {
                    cmbExchange.BindControl();
                    cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                }

                cmbProduct.BindControl(cmbExchange.Text, false);
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);

                if (isNormalOrderEntry)
                {
                    cmbBoard.BindControl(cmbProduct.Text);
                    // The board is emptied before the entry at index 1 is assigned. That way the
                    // assignment differs from the current value even if that entry was already
                    // selected.
                    cmbBoard.EditValue = string.Empty;
                    cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 1);
                    // Normal order entry binds symbols directly for the board, with status "A" and
                    // no group or product rules.
                    if (cmbBoard.SelectedItem != null)
                        cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
                }
                else
                {
                    cmbBoard.BindControl(cmbProduct.Text);
                    cmbBoard.EditValue = string.Empty;
                    cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 1);
                    BindScript();
                }

                cmbPriceType.BindControl(GetExchangeProdKey());
                cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);


                cmbCustodian.BindControl();
                cmbCustodian.EditValue = cmbCustodian.Properties.GetDataSourceValue(cmbCustodian.Properties.ValueMember, 0);


                // New investors are allowed here, although the designer turns them off.
                cmbInvestor.AllowNewInvestor = true;

                cmbInvestor.BindControl();

                // The validity date starts as the current time.
                dtValidityDate.EditValue = System.DateTime.Now;

                Side = cmbSide.Text;

                SetButtonBackColor(cmbSide.Text);

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion

        #region Initializations
        /// <summary>
        /// One-time setup. Localizes the layout item captions, loads the validation messages,
        /// resets the foreign-client controls, binds every list including the exchange, and applies
        /// defaults for the selected board. Caption errors are logged per item; any other failure
        /// is logged and skips the remaining steps.
        /// </summary>
        private void InitControls()
        {
            try
            {
                string strValue = null;
                try
                {
                    // Each layout item's caption is looked up by its Name. When the resource has
                    // no entry, the designer text stays.
                    foreach (BaseLayoutItem layoutItem in txLayoutControl1.Items)
                    {
                        try
                        {
                            LayoutControlItem layout = layoutItem as LayoutControlItem;
                            if (layout != null)
                            {
                                strValue = CacheManager.CacheManager.LanguageResource.GetString(layout.Name);
                                if (strValue != null)
                                {
                                    layout.Text = strValue;
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                            Log4FenbeNor.LogError(Ex.ToString());
                        }
                    }
                    // The validity date item uses its own resource key rather than its name.
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("ExpiryDate_OB");
                    if (strValue != null)
                    {
                        layValidityDate.Text = strValue;
                    }
                }
                catch (Exception Ex)
                {
                    Log4FenbeNor.LogError(Ex.ToString());
                }
                // No resource is loaded for the board message, so CheckValidations uses its
                // English fallback.
                m_ValidBoard = null;
                m_ValidSym = CacheManager.CacheManager.LanguageResource.GetString("VALID_SYM");
                m_typeinvestor = CacheManager.CacheManager.LanguageResource.GetString("ENTER_INV_ID");
                m_ValidExchange = CacheManager.CacheManager.LanguageResource.GetString("VALID_EXCHANGE");
                m_ValidProduct = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRODUCT");
                m_Validqty = CacheManager.CacheManager.LanguageResource.GetString("QTY_VALID");
                m_ValidPrice = CacheManager.CacheManager.LanguageResource.GetString("PRICE_VALID");
                m_ValidPriceType = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRICETYPE");
                m_ValidSegment = CacheManager.CacheManager.LanguageResource.GetString("VALID_SEGMENT");
                m_ValidFillType = CacheManager.CacheManager.LanguageResource.GetString("VALID_FILLTYPE");
                m_strOrderDetails = CacheManager.CacheManager.LanguageResource.GetString("ORD_DETAILS");
                m_InValidPrice = CacheManager.CacheManager.LanguageResource.GetString("PRICE_INVALID");

                chkForeignClient.Checked = false;
                chkForeignClient.Enabled = true;
                cmbCustodian.Enabled = chkForeignClient.Checked;
                BindControls(true);
                // Applies defaults for the board BindControls picked. SetOEDefaultValues clears
                // the fields and runs OnBoardChanged.
                SetOEDefaultValues(cmbBoard.Text);

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Presets exchange, product and board. The board is mapped through GetBoardEnumStringValue
        /// and upper-cased, or set to null when unmapped. OnBoardChanged then resets enable states
        /// and the fill type list.
        /// </summary>
        public virtual void PopulateScript(string Exchange, string Product, string ScriptStatus, string Board)
        {
            try
            {
                cmbExchange.EditValue = Exchange;
                cmbProduct.EditValue = Product;
                cmbBoard.EditValue = (CacheManager.CacheManager.GetBoardEnumStringValue(Board) != null ? CacheManager.CacheManager.GetBoardEnumStringValue(Board).ToUpper() : null);
                OnBoardChanged();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        /// <summary>
        /// Loads an instrument into a new order on the current side. The price comes from the
        /// opposite side of the touchline: a BUY uses SellEntryPx and any other side uses
        /// BuyEntryPx. With a null instrument, the button, mode, quantity and colours are still
        /// updated.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster)
        {
            if ((ObjInsMaster != null))
            {
                cmbExchange.EditValue = ObjInsMaster.StockItemData.ExDestination;
                cmbProduct.EditValue = ObjInsMaster.StockItemData.Product;
                cmbBoard.EditValue = (CacheManager.CacheManager.GetBoardEnumStringValue(ObjInsMaster.StockItemData.BoardType) != null ? CacheManager.CacheManager.GetBoardEnumStringValue(ObjInsMaster.StockItemData.BoardType).ToUpper() : null);
                cmbScript.EditValue = ObjInsMaster.StockItemData;
            }
            cmdOrder.Text = Side;
            btnText = "Order Requested ";
            cmbScript.GetSelectedDataRow();
            if (Side == "BUY")
            {
                layProduct.Visibility = LayoutVisibility.Never;
            }
            else
            {
                layProduct.Visibility = LayoutVisibility.Never;
            }
            if (ObjInsMaster != null)
            {
                if (Side == "BUY")
                {
                    txtPrice.Text = ObjInsMaster.MarketItemData.TouchLineInfo.SellEntryPx.ToString();
                }
                else
                {
                    txtPrice.Text = ObjInsMaster.MarketItemData.TouchLineInfo.BuyEntryPx.ToString();
                }
            }
            // cmbProduct.SelectedItem must be set; this overload has no try block, so a null
            // throws to the caller. For EQUITY with quantity retention on, a positive retained
            // quantity wins over the configured equity quantity. Without retention, the configured
            // quantity is used when positive, otherwise 0. Other products start at 0.
            if (cmbProduct.SelectedItem.DisplayString.Equals("EQUITY"))
            {
                if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                {
                    if (CacheManager.CacheManager.RetainedQty <= 0)
                    {
                        txtQuantity.Text = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                    }
                    else { txtQuantity.Text = CacheManager.CacheManager.RetainedQty.ToString(); }
                }
                else
                { 
                    if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty > 0)
                        txtQuantity.Text = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                    else
                        txtQuantity.Text = "0";
                }
                
            }
            else
            {
                txtQuantity.Text = "0";
            }
            SetButtonBackColor(Side);

        }

        public virtual void SetQtyText(string Caption)
        {

            try
            {
                InstrumentMaster ObjInsMaster = null;
                object objInstrumentMaster = cmbScript.GetSelectedDataRow();
                if (objInstrumentMaster != null)
                    ObjInsMaster = (InstrumentMaster)objInstrumentMaster;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Selects and focuses the quantity box only when it can accept selection and focus.
        /// </summary>
        public virtual void SetQtyTextFocus()
        {
            if (this.txtQuantity.CanSelect)
                this.txtQuantity.Select();
            if (this.txtQuantity.CanFocus)
                this.txtQuantity.Focus();
        }
        /// <summary>
        /// Loads an instrument for a new order on the given side. During a modification it instead
        /// offers to abort (only when an instrument is passed) and returns either way, so the
        /// instrument is not loaded even after an abort. Otherwise it applies board defaults, locks
        /// the board, sets the group checkboxes, rebinds symbols, selects the instrument and fills
        /// quantity and price.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster, string side, bool flgPopulateQty = false)
        {
            try
            {
                if (IsOrderModifyMode && btnText.Equals("Order Modification Requested "))
                {
                    if (ObjInsMaster != null)
                        AbortModification();
                    return;
                }
                this.Side = side;
                SetButtonBackColor(Side);

                if ((ObjInsMaster != null))
                {

                    // SetOEDefaultValues clears the fields, sets the board and resets enable
                    // states before the instrument's own values are written.
                    SetOEDefaultValues(ObjInsMaster.StockItemData.Board);
                    btnText = "Order Requested ";
                    cmbExchange.EditValue = ObjInsMaster.StockItemData.ExDestination;
                    cmbProduct.BindControl(ObjInsMaster.StockItemData.ExDestination, false);
                    cmbProduct.EditValue = ObjInsMaster.StockItemData.Product;

                    // The board is written as "Normal" when the instrument's board maps to it;
                    // otherwise as the mapped name, which may be null. The board is locked right
                    // after.
                    if (string.Equals(CacheManager.CacheManager.GetBoardEnumStringValue(ObjInsMaster.StockItemData.BoardType), "Normal"))
                    {
                        cmbBoard.EditValue = "Normal";
                    }
                    else
                    {
                        cmbBoard.Text = string.Empty;
                        cmbBoard.EditValue = (CacheManager.CacheManager.GetBoardEnumStringValue(ObjInsMaster.StockItemData.BoardType) != null ? CacheManager.CacheManager.GetBoardEnumStringValue(ObjInsMaster.StockItemData.BoardType) : null);
                    }

                    cmbBoard.Enabled = false;

                    // Instrument group "X" checks SME, "T" checks ATB, and any other value clears
                    // both. Each change raises the checkbox handler, which rebinds the symbol
                    // list.
                    if (ObjInsMaster.StockItemData.InstrumentGroup == "X")
                    {
                        chkSMEGroup.Checked = true;
                        chkATBGroup.Checked = false;
                    }
                    else if (ObjInsMaster.StockItemData.InstrumentGroup == "T")
                    {
                        chkSMEGroup.Checked = false;
                        chkATBGroup.Checked = true;
                    }
                    else
                    {
                        chkSMEGroup.Checked = false;
                        chkATBGroup.Checked = false;
                    }

                    // The symbol list is rebound without a group filter before the instrument is
                    // assigned, whatever the checkboxes now show.
                    BindScript(false,false);
                    cmbScript.EditValue = ObjInsMaster.StockItemData;

                    // If the bound list yields no text for the instrument, the editor text falls
                    // back to its display name.
                    if (string.IsNullOrEmpty(cmbScript.Text))
                    {
                        cmbScript.Text = ObjInsMaster.StockItemData.DisplayName;
                    }

                    if (ObjInsMaster != null)
                    {
                        if (Side == "BUY")
                        {
                            // With quantity retention on, a positive retained quantity is used,
                            // else the configured equity quantity. Without retention, the retained
                            // quantity is reset to 0 and the best opposite size is used:
                            // SellEntrySize for a BUY, BuyEntrySize otherwise, or 0 when that size
                            // is not positive.
                            if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                            {
                                if (CacheManager.CacheManager.RetainedQty > 0)
                                {
                                    txtQuantity.Text = CacheManager.CacheManager.RetainedQty.ToString();
                                }
                                else
                                {
                                    txtQuantity.Text = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                                }
                            }
                            else
                            {

                                CacheManager.CacheManager.RetainedQty = 0;
                                if (ObjInsMaster.MarketItemData.TouchLineInfo.SellEntrySize > 0)
                                {
                                    txtQuantity.Text = ObjInsMaster.MarketItemData.TouchLineInfo.SellEntrySize.ToString();
                                }
                                else
                                {
                                    txtQuantity.Text = "0";
                                }
                            }

                            // MKT orders start at price 0. Other price types take the opposite
                            // best price, which is SellEntryPx for a BUY.
                            if (cmbPriceType.Text.Equals("MKT"))
                            {
                                txtPrice.Text = "0";
                            }
                            else
                            {
                                txtPrice.Text = ObjInsMaster.MarketItemData.TouchLineInfo.SellEntryPx.ToString();
                            }

                        }
                        else
                        {
                            if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                            {
                                if (CacheManager.CacheManager.RetainedQty > 0)
                                {
                                    txtQuantity.Text = CacheManager.CacheManager.RetainedQty.ToString();
                                }
                                else 
                                {
                                    txtQuantity.Text = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                                }
                            }
                            else
                            {

                                CacheManager.CacheManager.RetainedQty = 0;
                                if (ObjInsMaster.MarketItemData.TouchLineInfo.BuyEntrySize > 0)
                                {
                                    txtQuantity.Text = ObjInsMaster.MarketItemData.TouchLineInfo.BuyEntrySize.ToString();
                                }
                                else
                                {
                                    txtQuantity.Text = "0";
                                }
                            }

                            if (cmbPriceType.Text.Equals("MKT"))
                            {
                                txtPrice.Text = "0";
                            }
                            else
                            {
                                txtPrice.Text = ObjInsMaster.MarketItemData.TouchLineInfo.BuyEntryPx.ToString();
                            }
                        }
                    }
                }

                if (txtQuantity.Enabled)
                {
                    txtQuantity.Focus();
                }

                // Closes a board popup left open by the programmatic edits.
                if (cmbBoard.IsPopupOpen)
                {

                    cmbBoard.ClosePopup();
                }


            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        /// <summary>
        /// Loads a symbol, quantity and price directly. During a modification it offers to abort
        /// and returns either way. A null symbol skips everything except the focus step.
        /// </summary>
        public void FillSelectedRow(string USymbol, long Qty, double Price, string Side)
        {
            try
            {
                if (USymbol != null)
                {
                    if (IsOrderModifyMode && btnText.Equals("Order Modification Requested "))
                    {
                        AbortModification();
                        return;
                    }
                    this.Side = Side;
                    SetButtonBackColor(Side);
                    btnText = "Order Requested ";

                    cmbScript.EditValue = USymbol;
                    txtQuantity.Text = Qty.ToString();
                    txtPrice.Text = Price.ToString();
                }

                if (txtQuantity.Enabled)
                {
                    txtQuantity.Focus();
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError("OtherBoardMarketWatch.FillSelectedRow >> " + Ex.ToString());
            }
        }
        /// <summary>
        /// Loads an existing order. With IsNewOrder false it becomes the order to modify: it is
        /// stored in CacheManager.OrderModifySelectedItem, inputs are locked, the button reads
        /// Modify and btnText takes the modification marker. With IsNewOrder true it only prefills
        /// a new order. IsCopyOrder takes the full order quantity instead of the remaining
        /// quantity.
        /// </summary>
        public void FillTransactionalSelectedRow(Orders ObjTransaction, string side, bool IsNewOrder = false, bool IsCopyOrder = false)
        {
            try
            {

                if (ObjTransaction != null)
                {
                    if (IsOrderModifyMode && btnText.Equals("Order Modification Requested "))
                    {
                        AbortModification();
                        return;
                    }
                    Side = side;
                    if (!IsNewOrder)
                    {
                        // PopulateTransactionObjectData and the unchanged-order check in
                        // cmdOrder_Click both read this stored order.
                        CacheManager.CacheManager.OrderModifySelectedItem = ObjTransaction;
                    }

                    cmbExchange.EditValue = ObjTransaction.ExDestination;
                    cmbProduct.EditValue = ObjTransaction.Product;
                    // BoardID is upper-cased; a null BoardID throws and is logged.
                    cmbBoard.EditValue = ObjTransaction.BoardID.ToUpper();

                    if (ObjTransaction.InstrumentGroup == "X")
                    {
                        chkSMEGroup.Checked = true;
                        chkATBGroup.Checked = false;
                    }
                    else if (ObjTransaction.InstrumentGroup == "T")
                    {
                        chkSMEGroup.Checked = false;
                        chkATBGroup.Checked = true;
                    }
                    else
                    {
                        chkSMEGroup.Checked = false;
                        chkATBGroup.Checked = false;
                    }

                    // Without a unique symbol, the exchange symbol is written to both value and
                    // text, so the box shows it even if no row matches.
                    if (string.IsNullOrEmpty(ObjTransaction.UniqueSymbol))
                    {
                        cmbScript.EditValue = ObjTransaction.ExchangeSymbol;
                        cmbScript.Text = ObjTransaction.ExchangeSymbol;
                    }
                    else
                        cmbScript.EditValue = ObjTransaction.UniqueSymbol;

                    // Only the five listed order types set the price type. Any other value leaves
                    // the current selection.
                    if (ObjTransaction.OrderType == "LMT")
                    {
                        cmbPriceType.Text = "LMT";
                    }
                    else if (ObjTransaction.OrderType == "MKT")
                    {
                        cmbPriceType.Text = "MKT";
                    }
                    else if (ObjTransaction.OrderType == "STOP")
                    {
                        cmbPriceType.Text = "STOP";
                    }
                    else if (ObjTransaction.OrderType == "STOPMKT")
                    {
                        cmbPriceType.Text = "STOPMKT";
                    }
                    else if (ObjTransaction.OrderType == "STOPLMT")
                    {
                        cmbPriceType.Text = "STOPLMT";
                    }

                    if (IsCopyOrder)
                    {
                        txtQuantity.Text = ObjTransaction.OrderQty.ToString();
                    }
                    else
                    {
                        txtQuantity.Text = ObjTransaction.RemainingQty.ToString();
                    }

                    txtPrice.Text = ObjTransaction.Price.ToString();
                    cmbFillType.Text = ObjTransaction.TimeInForce;
                    // When the investor cache is searched by name or ID, an empty client ID leaves
                    // the investor unchanged. Otherwise the trimmed ID is written directly.
                    if (CacheManager.CacheManager.IsInvestorCacheEnabled && CacheManager.CacheManager.ApplicationSettings.SearchByNameOrID)
                    {
                        if (ObjTransaction.ClientID != null && !string.IsNullOrEmpty(ObjTransaction.ClientID))
                        {
                            cmbInvestor.EditValue = ObjTransaction.ClientID.ToString().Trim();
                        }
                    }
                    else
                    {
                        cmbInvestor.EditValue = ObjTransaction.ClientID.ToString().Trim();
                    }

                    Side = side;
                    // Closes popups opened by the programmatic edits above.
                    if (cmbScript.IsPopupOpen)
                    {
                        cmbScript.ClosePopup();
                    }
                    if (cmbInvestor.IsPopupOpen)
                    {
                        cmbInvestor.ClosePopup();
                    }
                    if (cmbFillType.IsPopupOpen)
                    {
                        cmbFillType.ClosePopup();
                    }
                    if (cmbPriceType.IsPopupOpen)
                    {
                        cmbPriceType.ClosePopup();
                    }

                    // The server expiry number is converted by the cache into a value for the
                    // picker.
                    dtValidityDate.EditValue = CacheManager.CacheManager.ConvertServerDateToLocal(ObjTransaction.ExpiryDate);

                    // Modify mode locks the inputs first. SetButtonBackColor then writes the side
                    // onto the button, so the Modify text has to be set after it.
                    if (!IsNewOrder)
                    {
                        OnModifyEnableInputs();
                        SetButtonBackColor(Side);
                        cmdOrder.Text = _MODIFY;

                        btnText = "Order Modification Requested ";
                    }
                    else
                    {
                        SetButtonBackColor(Side);
                    }

                    if (txtQuantity.Enabled)
                        txtQuantity.Focus();
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError("Other Board FillTransactionalSelectedRow >> " + Ex.ToString());
            }
        }


        /// <summary>
        /// Enters modify mode. Board, side, symbol, fill type, price type, investor and the group
        /// boxes are locked and quantity is enabled; price and product keep their state. The
        /// foreign-client items are shown only for FRNEG. Every other tab page of the parent tab
        /// control is hidden until OnBoardChanged shows them again.
        /// </summary>
        private void OnModifyEnableInputs()
        {
            IsOrderModifyMode = true;
            cmbBoard.Enabled = false;
            cmbSide.Enabled = false;

            cmbScript.Enabled = false;
            cmbFillType.Enabled = false;
            // The fill type is locked, but the date picker still follows it, so a GTD order keeps
            // its validity date editable.
            OnFillTypeChange();
            cmbPriceType.Enabled = false;
            cmbInvestor.Enabled = false;
            txtQuantity.Enabled = true;
            chkSMEGroup.Enabled = false;
            chkATBGroup.Enabled = false;

            if (cmbBoard.Text == "FRNEG")
            {
                layChkForeignClient.Visibility = LayoutVisibility.Always;
                layCustodian.Visibility = LayoutVisibility.Always;
            }
            else
            {
                layChkForeignClient.Visibility = LayoutVisibility.Never;
                layCustodian.Visibility = LayoutVisibility.Never;
            }

            chkForeignClient.Checked = false;
            chkForeignClient.Enabled = false;
            cmbCustodian.Enabled = chkForeignClient.Checked;

            // Tab pages are matched by caption, so a sibling page with the same caption as this
            // one stays visible.
            if (base.Parent != null && base.Parent.Parent != null && base.Parent is TxTabPage && base.Parent.Parent is TxTabControl)
            {
                for (int i = 0; i < (base.Parent.Parent as TxTabControl).TabPages.Count; i++)
                {
                    if ((base.Parent as TxTabPage).Text != (base.Parent.Parent as TxTabControl).TabPages[i].Text)
                    {
                        (base.Parent.Parent as TxTabControl).TabPages[i].PageVisible = false;
                    }
                }
            }
        }
        void OnFillTypeChange()
        {
            if (cmbFillType.Text == "GTD")
                dtValidityDate.Enabled = true;
            else
                dtValidityDate.Enabled = false;
        }

        /// <summary>
        /// Asks whether to abort the pending modification. Yes clears the entry and returns true;
        /// No keeps modify mode and returns false. The answer is stored in blnModifyAborted, which
        /// is also what is returned if the dialog throws.
        /// </summary>
        public bool AbortModification()
        {
            try
            {
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Abort Modification is in Progress", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {

                    IsOrderModifyMode = false;
                    blnModifyAborted = true;

                    OnClear();
                }
                else
                {
                    IsOrderModifyMode = true;
                    blnModifyAborted = false;
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return blnModifyAborted;
        }

        /// <summary>
        /// Starts true, and OnClear resets it to true.
        /// </summary>
        private bool blnModifyAborted = true;

        /// <summary>
        /// Leaves modify mode and returns to a blank new order. Fields are cleared per the retain
        /// settings, btnText takes the new-order marker, and colours and button text follow the
        /// current side. Focus goes to the symbol and enable states are reset.
        /// </summary>
        private void OnClear()
        {
            IsOrderModifyMode = false;
            blnModifyAborted = true;

            ClearFields();

            btnText = "Order Requested ";

            SetButtonBackColor(Side);
            if (cmbScript.Enabled && cmbScript.Visible)
            {
                cmbScript.Focus();
            }
            // OnBoardChanged runs last, so it re-enables the inputs OnModifyEnableInputs locked
            // and shows the hidden tab pages.
            OnBoardChanged();
        }

        /// <summary>
        /// Resets enable and visibility states for the current board. The board is locked and the
        /// price type disabled; product is editable only on the Normal board. The fill type is
        /// rebound with the exchange_product_LMT key, set to its first entry, and editable only on
        /// ODDLOT. The date picker starts disabled, SME and ATB are cleared and enabled, and the
        /// foreign-client items appear only for FRNEG.
        /// </summary>
        private void OnBoardChanged()
        {
            try
            {
                cmbScript.Enabled = true;
                cmbBoard.Enabled = false;
                cmbSide.Enabled = true;
                txtQuantity.Enabled = true;
                txtPrice.Enabled = true;

                if (cmbBoard.Text == "Normal")
                {
                    cmbProduct.Enabled = true;
                }
                else
                {
                    cmbProduct.Enabled = false;
                }

                // The product is reset to its first entry, replacing any value assigned before
                // this call.
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                cmbFillType.BindControl(GetExchangeProdTypeKey());
                cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);

                if (cmbBoard.Text == "ODDLOT")
                {
                    cmbFillType.Enabled = true;
                }
                else
                {
                    cmbFillType.Enabled = false;
                }
                dtValidityDate.Enabled = false;

                cmbPriceType.Enabled = false;
                // For investor users, the investor box keeps its current enabled state; for other
                // users it is enabled.
                if (!CacheManager.CacheManager.IsInvestor)
                {
                    cmbInvestor.Enabled = true;
                }
                chkSMEGroup.Enabled = true;
                chkSMEGroup.Checked = false;
                chkATBGroup.Enabled = true;
                chkATBGroup.Checked = false;

                if (cmbBoard.Text == "FRNEG")
                {
                    layChkForeignClient.Visibility = LayoutVisibility.Always;
                    layCustodian.Visibility = LayoutVisibility.Always;
                }
                else
                {
                    layChkForeignClient.Visibility = LayoutVisibility.Never;
                    layCustodian.Visibility = LayoutVisibility.Never;
                }

                chkForeignClient.Checked = false;
                chkForeignClient.Enabled = true;
                cmbCustodian.Enabled = chkForeignClient.Checked;

                // Shows again the sibling tab pages that OnModifyEnableInputs hid.
                if (base.Parent != null && base.Parent.Parent != null && base.Parent is TxTabPage && base.Parent.Parent is TxTabControl)
                {
                    for (int i = 0; i < (base.Parent.Parent as TxTabControl).TabPages.Count; i++)
                    {
                        if ((base.Parent as TxTabPage).Text != (base.Parent.Parent as TxTabControl).TabPages[i].Text)
                        {
                            (base.Parent.Parent as TxTabControl).TabPages[i].PageVisible = true;
                        }
                    }
                }

                cmbCustodian.EditValue = cmbCustodian.Properties.GetDataSourceValue(cmbCustodian.Properties.ValueMember, 0);

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());

            }
        }
        #endregion


        /// <summary>
        /// For non-investor users with office-code retention, adds the office code to the investor
        /// caches and selects it. The code defaults to the user's OfficeID when unset.
        /// CheckValidations rejects this value, so no order can be sent until a real investor is
        /// chosen, and holdings are not requested while it is selected.
        /// </summary>
        public void ProcessRetainOfficeCode()
        {
            try
            {
                if (CacheManager.CacheManager.IsInvestor == false && CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode == null)
                    {
                        CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode = CacheManager.CacheManager.UserContext.OfficeID;
                    }
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode != null)
                    {
                        EQInvesterDetails ObjEQInvesDetails = new EQInvesterDetails();
                        ObjEQInvesDetails.UserCode = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode.Trim();
                        // The entry is added to the dictionary and the binding list only once,
                        // keyed by the trimmed code.
                        if (CacheManager.CacheManager.InvestorDetails.ContainsKey(ObjEQInvesDetails.UserCode) == false)
                        {
                            CacheManager.CacheManager.InvestorDetails.Add(ObjEQInvesDetails.UserCode, ObjEQInvesDetails);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(ObjEQInvesDetails);

                        }

                        // The combo is rebound only when cache updating is enabled.
                        if (CacheManager.CacheManager.ApplicationSettings.DoUpdateInvCache)
                        {
                            cmbInvestor.BindControl();
                        }
                        cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #region Public Methods
        /// <summary>
        /// Checks inputs in a fixed order and stops at the first failure, showing a message and
        /// focusing that field. The order is exchange, product, board, symbol, price type, fill
        /// type, quantity, price, validity date, investor. Returns true only when all pass; an
        /// exception is logged and gives false. It also fills the IntQty and IntPrice fields the
        /// checks use.
        /// </summary>
        public virtual bool CheckValidations()
        {
            bool IsPassed = false;

            // A value that does not parse leaves the out variable at 0; for example, the text abc
            // gives a quantity of 0 and the quantity message.
            if (txtPrice.EditValue != null)
                double.TryParse(txtPrice.EditValue.ToString(), out dblprice);
            else
                dblprice = 0;

            if (txtQuantity.EditValue != null)
                long.TryParse(txtQuantity.EditValue.ToString(), out IntQty);
            else
                IntQty = 0;

            if (txtPrice.EditValue != null)
                double.TryParse(txtPrice.EditValue.ToString(), out IntPrice);
            else
                IntPrice = 0;

            string[] strSplit = null;

            try
            {
                if (cmbExchange.Text == "")
                {
                    if (m_ValidExchange == null) m_ValidExchange = "Select the valid exchange~Order Entry";
                    // Messages hold text and caption separated by '~'. A resource without '~'
                    // makes strSplit[1] throw, which the catch logs and turns into a false result.
                    strSplit = m_ValidExchange.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbExchange.Focus();
                    return IsPassed;
                }
                if (cmbProduct.Text == "")
                {
                    if (m_ValidProduct == null) m_ValidProduct = "Select the valid product~Order Entry";
                    strSplit = m_ValidProduct.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbProduct.Focus();
                    return IsPassed;
                }
                if (cmbBoard.Text == "")
                {
                    if (m_ValidBoard == null) m_ValidBoard = "Select the valid board~Order Entry";
                    strSplit = m_ValidBoard.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbBoard.Focus();
                    return IsPassed;
                }
                if (cmbScript.Text == "")
                {
                    if (m_ValidSym == null) m_ValidSym = "Select the valid symbol~Order Entry";
                    strSplit = m_ValidSym.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbScript.Focus();
                    return IsPassed;
                }
                if (cmbPriceType.Text == "")
                {
                    if (m_ValidPriceType == null) m_ValidPriceType = "Select the valid price type~Order Entry";
                    strSplit = m_ValidPriceType.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbPriceType.Focus();
                    return IsPassed;
                }
                if (cmbFillType.Text == "")
                {
                    if (m_ValidFillType == null) m_ValidFillType = "Select the valid fill type~Order Entry";
                    strSplit = m_ValidFillType.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbFillType.Focus();
                    return IsPassed;
                }
                // The quantity must be positive. Its message is shown whole, not split on '~'.
                if (IntQty <= 0)
                {
                    if (m_Validqty == null)
                        m_Validqty = "Enter the valid quantity";
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_Validqty, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtQuantity.Focus();
                    return IsPassed;
                }

                // The price is checked only while the price box is enabled. A selected script that
                // is a spread contract skips the price checks. Otherwise the price must be above
                // zero and at most long.MaxValue / 10000, about 9.22e14; for example, 1e15 is
                // refused since 1e15 × 10000 = 1e19 > 9.22e18.
                if (txtPrice.Enabled)
                {
                    if (_SelectedScript != null)
                    {
                        if (_SelectedScript.StockItemData.IsSpreadContract == false)
                        {
                            if (IntPrice <= 0)
                            {
                                if (m_ValidPrice == null)
                                    m_ValidPrice = "Enter the valid price";
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_ValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return IsPassed;
                            }
                            if ((IntPrice * 10000) > long.MaxValue)
                            {
                                if (m_InValidPrice == null)
                                    m_InValidPrice = "Price Is too High";
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_InValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return IsPassed;
                            }
                        }
                    }
                    else
                    {
                        if (IntPrice <= 0)
                        {
                            if (m_ValidPrice == null)
                                m_ValidPrice = "Enter the valid price";
                            CacheManager.CacheManager.CustomMessageBox.Show(this, m_ValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtPrice.Focus();
                            return IsPassed;
                        }
                        if ((IntPrice * 10000) > long.MaxValue)
                        {
                            if (m_InValidPrice == null)
                                m_InValidPrice = "Price Is too High";
                            CacheManager.CacheManager.CustomMessageBox.Show(this, m_InValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtPrice.Focus();
                            return IsPassed;
                        }
                    }
                }


                // The date rule applies only when both the fill type and the picker are enabled
                // and the selected fill type's EnumId is 6. A validity date before today is then
                // refused; today passes.
                if (cmbFillType.Enabled && dtValidityDate.Enabled)
                {
                    var selected = cmbFillType.SelectedItem;
                    if (selected.EnumId == 6)
                    {
                        var validityDate = this.dtValidityDate.DateTime;
                        if (validityDate.Date < DateTime.Now.Date)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Invalid Validity Date for the Fill type", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dtValidityDate.Focus();
                            return IsPassed;
                        }
                    }
                }

                // An empty investor is refused, and so is the retained office code that
                // ProcessRetainOfficeCode and ClearFields put into the box.
                if (cmbInvestor.Text.Trim() == "" || cmbInvestor.Text.Trim() == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                {
                    if (m_typeinvestor == null) m_typeinvestor = "Select the valid Investor~Order Entry";
                    strSplit = m_typeinvestor.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbInvestor.Focus();
                    return IsPassed;
                }


                IsPassed = true;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

            return IsPassed;
        }

        /// <summary>
        /// Checks that the quantity is a multiple of the instrument's lot size. With lot size 100,
        /// 300 passes, and 250 fails with a message because 250 % 100 = 50. A lot size of 0 always
        /// passes. A quantity of 0 or one that does not parse returns false without a message, as
        /// does having no symbol selected.
        /// </summary>
        public virtual bool IsValidQtyLot()
        {
            bool IsReturn = false;
            try
            {
                InstrumentMaster ObjInsMaster = null;
                object objInstrumentMaster = cmbScript.GetSelectedDataRow();
                if (objInstrumentMaster != null)
                    ObjInsMaster = (InstrumentMaster)objInstrumentMaster;
                else
                    return IsReturn;

                if (ObjInsMaster.StockItemData.LotSize != 0)
                {
                    long longTemp = 0;
                    long.TryParse(txtQuantity.EditValue.ToString(), out longTemp);
                    if (longTemp != 0)
                    {
                        if (longTemp % ObjInsMaster.StockItemData.LotSize != 0)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity is not in multiples of Lot size", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtQuantity.Focus();
                            IsReturn = false;
                        }
                        else
                        {
                            IsReturn = true;
                        }
                    }
                }
                else
                    IsReturn = true;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return IsReturn;
        }
        #endregion Public Methods
        /// <summary>
        /// Builds m_Orders for a new order from the editors and the selected instrument row.
        /// Returns false with no message when no row is selected or any step throws, for example on
        /// a null SelectedItem in the product, exchange, price type or fill type combo.
        /// </summary>
        bool PopulateObjectData()
        {
            bool IsPassed = false;
            try
            {

                m_Orders = new Orders();
                m_OrderVerb = CacheManager.CacheManager.OrderVerb;
                if (m_Orders != null)
                {

                    object objInstrumentMaster = cmbScript.GetSelectedDataRow();
                    InstrumentMaster ObjInsMaster = null;
                    if (objInstrumentMaster != null)
                        ObjInsMaster = (InstrumentMaster)objInstrumentMaster;
                    else return IsPassed = false;

                    m_Orders.ClientOrderID = "Test";
                    // The client ID is the selected investor row's UserCode, or the typed text
                    // when no row matches.
                    object objCmb = cmbInvestor.GetSelectedDataRow();
                    if (objCmb != null)
                    {
                        EQInvesterDetails EqInvest = objCmb as EQInvesterDetails;
                        m_Orders.ClientID = EqInvest.UserCode;
                    }
                    else
                    {
                        m_Orders.ClientID = cmbInvestor.Text;
                    }
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;

                    m_Orders.Symbol = ObjInsMaster.StockItemData.UniqueSymbolAPI;
                    m_Orders.Product = cmbProduct.SelectedItem.APIValue;
                    m_Orders.UniqueSymbol = ObjInsMaster.StockItemData.UniqueSymbol;
                    // Product API values "5" and "9" send the instrument's CIFFCode; every other
                    // product sends "NA".
                    if (m_Orders.Product == "5" || m_Orders.Product == "9")
                    {
                        m_Orders.CiffCode = ObjInsMaster.StockItemData.CIFFCode;
                    }
                    else
                    {
                        m_Orders.CiffCode = "NA";
                    }

                    m_Orders.ExDestination = cmbExchange.SelectedItem.APIValue;
                    m_Orders.CashMargin = "DELIVERY";
                    m_Orders.OrderType = cmbPriceType.SelectedItem.DisplayString;
                    // The side is taken from the order button text, which SetButtonBackColor keeps
                    // equal to the side. When the order verb's string form is "0", Side keeps
                    // whatever value a new Orders starts with.
                    if (m_OrderVerb.ToString() != "0")
                    {
                        m_Orders.Side = cmdOrder.Text;
                    }

                    m_Orders.Price = CacheManager.CacheManager.GetDoubleValue(txtPrice.EditValue.ToString());

                    m_Orders.StopPrice = 0;
                    m_Orders.MktProtectionPercent = 0;
                    m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(txtQuantity.EditValue.ToString());
                    m_Orders.MaxFloor = 0;

                    m_Orders.MinQty = 0;
                    // OrderValue is quantity times price; for example, 500 × 12.5 = 6250.
                    m_Orders.OrderValue = m_Orders.OrderQty * m_Orders.Price;
                    m_Orders.ExecInst = "";
                    m_Orders.OrderCapacity = "I";
                    // The API value is sent as TimeInForce; the display string is kept separately
                    // for display.
                    m_Orders.TimeInForce = cmbFillType.SelectedItem.APIValue;
                    m_Orders.TimeInForceDisplay = cmbFillType.SelectedItem.DisplayString;
                    string strDate = null;
                    if (dtValidityDate.Enabled && dtValidityDate.Visible)
                    {
                        strDate = DateTime.Parse(dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(strDate);
                    }
                    else
                    {
                        strDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(strDate);
                    }

                    m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    m_Orders.PriceViolateOverrideFlag = "N";
                    strDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.TransactionDate = long.Parse(strDate);
                    m_Orders.TransactionTime = 0;

                    m_Orders.IsSpreadContract = ObjInsMaster.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = ObjInsMaster.StockItemData.IsCurrency;
                    m_Orders.BrokerClientType = "Local-Local";



                    m_Orders.BoardID = ObjInsMaster.StockItemData.BoardType;
                    m_Orders.ContraBrokerID = "";
                    m_Orders.ReferenceID = "";
                    m_Orders.Commission = 0;
                    // The custodian becomes the settlor only for foreign clients. A null custodian
                    // value throws, and the build returns false.
                    if (chkForeignClient.Checked)
                    {
                        m_Orders.SettlorID = cmbCustodian.EditValue.ToString();
                    }
                    else
                    {
                        m_Orders.SettlorID = "";
                    }
                    IsPassed = true;
                }

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return IsPassed;
        }
        #region Private Members
        /// <summary>
        /// The current side, such as BUY, SELL or SHORTSELL. It is set from cmbSide or by callers,
        /// and SetButtonBackColor writes it into cmdOrder.Text and cmbSide.
        /// </summary>
        private string Side;
        #endregion

        #region Public Methods
        /// <summary>
        /// Resets the entry for a board: clears the fields and sets the board. When both exchange
        /// and product have values, it also resets enable states, applies investor retention and
        /// sets quantity limits for the selected symbol. Does nothing while a modification is
        /// pending.
        /// </summary>
        public void SetOEDefaultValues(string Board)
        {
            if (IsOrderModifyMode && btnText.Equals("Order Modification Requested "))
                return;

            string Key = null;
            ClearFields();


            cmbBoard.EditValue = Board;
            if (cmbExchange.EditValue != null && cmbProduct.EditValue != null)
            {
                // The key has the form exchange_product, built from the edit values; for example,
                // EX and EQUITY give EX_EQUITY.
                Key = cmbExchange.EditValue.ToString() + "_" + cmbProduct.EditValue.ToString();
                OnBoardChanged();

                if (!CacheManager.CacheManager.IsInvestor)
                {
                    // When both retention flags are on, the office code is written last and wins
                    // over the retained account.
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode || CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                    {
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode)
                        {
                            cmbInvestor.EditValue = CacheManager.CacheManager.RetainedUser.UserCode;
                        }
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                        {
                            cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                        }
                    }
                    else
                    {
                        cmbInvestor.EditValue = null;
                        lblInvestorName.Text = null;
                        lblInvestorName.ToolTip = null;
                    }
                }
                // Limits are set only when a symbol row is still selected after the reset, for
                // example when symbol retention kept it.
                InstrumentMaster TempObjInstMstr = null;
                {
                    TempObjInstMstr = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                }
                if (TempObjInstMstr != null)
                {
                    txtQuantity.SetLimits(Key, TempObjInstMstr.StockItemData.UniqueSymbol);
                }

            }


        }

        /// <summary>
        /// Clears price, quantity and symbol unless their retain settings are on. Resets the fill
        /// type to its first entry and the date to now. For non-investor users it applies investor
        /// retention with the same precedence as SetOEDefaultValues.
        /// </summary>
        private void ClearFields()
        {
            try
            {

                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderPrice)
                {
                    txtPrice.EditValue = 0;
                }
                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                {
                    txtQuantity.EditValue = 0;
                }
                cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);
                dtValidityDate.EditValue = System.DateTime.Now;
                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainSymbol)
                {
                    cmbScript.EditValue = null;
                }
                if (!CacheManager.CacheManager.IsInvestor)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode || CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                    {
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode)
                        {
                            cmbInvestor.EditValue = CacheManager.CacheManager.RetainedUser.UserCode;
                        }
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                        {
                            cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                        }
                    }
                    else
                    {
                        cmbInvestor.EditValue = null;
                        lblInvestorName.Text = null;
                        lblInvestorName.ToolTip = null;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion Public Methods

        #region Public Propertyies
        /// <summary>
        /// Hidden from the designer and the property grid, so it is neither serialized nor shown at
        /// design time. PopulateObjectData overwrites the field from CacheManager.OrderVerb.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public OrderVerb OrderVerb
        {
            get { return m_OrderVerb; }
            set { m_OrderVerb = value; }
        }
        #endregion Public Properties

        /// <summary>
        /// Rebinds the investor list and refreshes the name label, but only when cache updating is
        /// enabled.
        /// </summary>
        public void UpdateInvCache()
        {
            try
            {
                if (CacheManager.CacheManager.ApplicationSettings.DoUpdateInvCache)
                {
                    cmbInvestor.BindControl();
                    ShowInvestorName();
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #region Privates
        /// <summary>
        /// The key is the exchange display string, an underscore, then the product text. It is an
        /// empty string when no exchange is selected.
        /// </summary>
        string GetExchangeProdAPIKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                string Board = cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text;
                return Board.ToString();
            }
            return "";
        }
        string GetExchangeProdKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                string Board = cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text;
                return Board.ToString();
            }
            return "";
        }
        /// <summary>
        /// Fill type key made of exchange text, product text and the fixed suffix LMT, for example
        /// EX_EQUITY_LMT. It uses the exchange text rather than the selected item, and it is never
        /// empty.
        /// </summary>
        string GetExchangeProdTypeKey()
        {
            string strExDestination = cmbExchange.Text;
            string strProduct = cmbProduct.Text;
            string strActivityIndicator = "LMT";
            string Board = strExDestination + "_" + strProduct + "_" + strActivityIndicator;
            return Board.ToString();
        }
        /// <summary>
        /// Shows the investor's display value beside the combo, using Invoke to reach the label's
        /// thread when needed. No selected row clears the label, and blank combo text sets it to
        /// null. A value longer than 50 characters is cut to 50 plus "..." with the full text as
        /// tooltip; for example, 62 characters show as the first 50 and the ellipsis.
        /// </summary>
        private void ShowInvestorName()
        {
            try
            {
                if (cmbInvestor.SelectedItem == null)
                {
                    if (lblInvestorName.InvokeRequired)
                    {
                        lblInvestorName.Invoke(new MethodInvoker(() =>
                        {
                            lblInvestorName.Text = string.Empty;
                        }));
                    }
                    else
                    {
                        lblInvestorName.Text = string.Empty;
                    }
                    return;
                }
                string strTmp = CacheManager.CacheManager.GetDisplayValue(cmbInvestor.SelectedItem);
                if (cmbInvestor.Text.Trim().Length > 0)
                {
                    if (strTmp.Length > 50)
                    {
                        if (lblInvestorName.InvokeRequired)
                        {
                            lblInvestorName.Invoke(new MethodInvoker(() =>
                            {
                                lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 50));
                                lblInvestorName.ToolTip = strTmp;
                            }));
                        }
                        else
                        {
                            lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 50));
                            lblInvestorName.ToolTip = strTmp;
                        }
                    }
                    else
                    {
                        if (lblInvestorName.InvokeRequired)
                        {
                            lblInvestorName.Invoke(new MethodInvoker(() =>
                            {
                                lblInvestorName.Text = strTmp;
                                lblInvestorName.ToolTip = null;
                            }));
                        }
                        else
                        {
                            lblInvestorName.Text = strTmp;
                            lblInvestorName.ToolTip = null;
                        }
                    }
                }
                else
                {
                    lblInvestorName.Text = null;
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion
        #region Button Colors
        /// <summary>
        /// Writes the side to the button and the combo. The button text turns blue for BUY and red
        /// for SELL or SHORTSELL. The captions of fifteen layout items and the control background
        /// take the template colour for that side. Any other side leaves the button style unchanged
        /// and uses Transparent.
        /// </summary>
        public void SetButtonBackColor(string Side)
        {
            // The guard is cleared during the combo write, so the combo's change handler only
            // records the side.
            _doBuySellChange = false;
            cmdOrder.Text = Side;
            cmbSide.EditValue = Side;
            _doBuySellChange = true;
            Color clrTmp = Color.Transparent;
            if (Side.Equals("BUY"))
            {
                cmdOrder.Appearance.ForeColor = ColorTranslator.FromHtml("Blue");
                cmdOrder.Font = new System.Drawing.Font(cmdOrder.Font.FontFamily, cmdOrder.Font.Size, FontStyle.Bold);
                clrTmp = CacheManager.CacheManager.ColorTemplate.ColorOEBuy;
            }
            else if (Side.Equals("SELL") || Side.Equals("SHORTSELL"))
            {
                cmdOrder.Appearance.ForeColor = ColorTranslator.FromHtml("Red");
                cmdOrder.Font = new System.Drawing.Font(cmdOrder.Font.FontFamily, cmdOrder.Font.Size, FontStyle.Bold);
                clrTmp = CacheManager.CacheManager.ColorTemplate.ColorOESell;
            }

            // Items in the hidden list are painted as well.
            layBoard.AppearanceItemCaption.BackColor = clrTmp;
            layBoard.AppearanceItemCaption.Options.UseBackColor = true;

            layChkForeignClient.AppearanceItemCaption.BackColor = clrTmp;
            layChkForeignClient.AppearanceItemCaption.Options.UseBackColor = true;

            layCustodian.AppearanceItemCaption.BackColor = clrTmp;
            layCustodian.AppearanceItemCaption.Options.UseBackColor = true;

            layExchange.AppearanceItemCaption.BackColor = clrTmp;
            layExchange.AppearanceItemCaption.Options.UseBackColor = true;

            layFillType.AppearanceItemCaption.BackColor = clrTmp;
            layFillType.AppearanceItemCaption.Options.UseBackColor = true;

            layInvestorCombo.AppearanceItemCaption.BackColor = clrTmp;
            layInvestorCombo.AppearanceItemCaption.Options.UseBackColor = true;

            layPrice.AppearanceItemCaption.BackColor = clrTmp;
            layPrice.AppearanceItemCaption.Options.UseBackColor = true;

            layPriceType.AppearanceItemCaption.BackColor = clrTmp;
            layPriceType.AppearanceItemCaption.Options.UseBackColor = true;

            layProduct.AppearanceItemCaption.BackColor = clrTmp;
            layProduct.AppearanceItemCaption.Options.UseBackColor = true;

            layQty.AppearanceItemCaption.BackColor = clrTmp;
            layQty.AppearanceItemCaption.Options.UseBackColor = true;

            laySymbol.AppearanceItemCaption.BackColor = clrTmp;
            laySymbol.AppearanceItemCaption.Options.UseBackColor = true;

            layValidityDate.AppearanceItemCaption.BackColor = clrTmp;
            layValidityDate.AppearanceItemCaption.Options.UseBackColor = true;

            layVerb.AppearanceItemCaption.BackColor = clrTmp;
            layVerb.AppearanceItemCaption.Options.UseBackColor = true;

            layoutControlItem1.AppearanceItemCaption.BackColor = clrTmp;
            layoutControlItem1.AppearanceItemCaption.Options.UseBackColor = true;

            layoutControlItem2.AppearanceItemCaption.BackColor = clrTmp;
            layoutControlItem2.AppearanceItemCaption.Options.UseBackColor = true;

            this.BackColor = clrTmp;

        }
        #endregion
        
        #region SetCaption

        /// <summary>
        /// Builds the caption from the oeEntry resource plus, when an instrument is known, its
        /// company name and board type. With SME or ATB checked, the instrument group follows after
        /// a slash; group X under SME or group T under ATB is shown as SM, and any other group as
        /// it is. The caption goes to ScripChange subscribers, or else to the parent form's title.
        /// </summary>
        public void SetCaption(InstrumentMaster ObjItem = null)
        {
            try
            {
                string Caption = CacheManager.CacheManager.LanguageResource.GetString("oeEntry");
                if (ObjItem == null)
                {
                    // With no argument, the selected symbol row is used.
                    ObjItem = cmbScript.GetSelectedDataRow() as InstrumentMaster;

                }
                if (ObjItem != null)
                {

                        if(chkSMEGroup.Checked)
                        {
                            Caption = string.Format("{0} - {1} [{2}/{3}]", CacheManager.CacheManager.LanguageResource.GetString("oeEntry"), ObjItem.StockItemData.CompanyName, ObjItem.StockItemData.BoardType, ObjItem.StockItemData.InstrumentGroup == "X" ? "SM" : ObjItem.StockItemData.InstrumentGroup);
                        }
                        else if (chkATBGroup.Checked)
                        {
                            Caption = string.Format("{0} - {1} [{2}/{3}]", CacheManager.CacheManager.LanguageResource.GetString("oeEntry"), ObjItem.StockItemData.CompanyName, ObjItem.StockItemData.BoardType, string.Equals(ObjItem.StockItemData.InstrumentGroup, "T") ? "SM" : ObjItem.StockItemData.InstrumentGroup);
                        }
                        else
                        {
                            Caption = string.Format("{0} - {1} [{2}]", CacheManager.CacheManager.LanguageResource.GetString("oeEntry"), ObjItem.StockItemData.CompanyName, ObjItem.StockItemData.BoardType);
                        }
                 
                }
                if (ScripChange != null)
                {
                    ScripChange(Caption, null);
                }
                else if (base.ParentForm != null)
                {
                    base.ParentForm.Text = Caption;
                }

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// SME and ATB exclude each other. Checking SME while ATB is checked unchecks ATB, whose
        /// handler binds for SME; this handler then binds again with the same flags.
        /// </summary>
        private void chkSMEGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSMEGroup.Checked && chkATBGroup.Checked)
            {
                chkATBGroup.Checked = false;                
            }
            BindScript(chkATBGroup.Checked, chkSMEGroup.Checked);
        }

        /// <summary>
        /// Mirror of the SME handler: checking ATB clears SME before binding with the ATB filter.
        /// </summary>
        private void chkATBGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (chkATBGroup.Checked && chkSMEGroup.Checked)
            {
                chkSMEGroup.Checked = false;
            }
            BindScript(chkATBGroup.Checked, chkSMEGroup.Checked);
        }
        #endregion
        #region Checkbox Designe While Control Enable or Visible False Issue 
        /// <summary>
        /// The SME and ATB checkboxes belong to the user control, not the layout, so they are
        /// placed by hand after each layout invalidation. They sit right-aligned over the symbol
        /// box, with ATB just left of SME. With the designer sizes (symbol box at 442,26 and width
        /// 157, boxes 142×24), SME's left is 442+157−142 = 457, ATB's is 457−142 = 315, and both
        /// tops are 26−24 = 2.
        /// </summary>
        private void txLayoutControl1_Invalidated(object sender, InvalidateEventArgs e)
        {
            chkSMEGroup.Left = cmbScript.Left + cmbScript.Width - chkSMEGroup.Width;
            chkSMEGroup.Top = cmbScript.Top - chkSMEGroup.Height;

            chkATBGroup.Left = cmbScript.Left + cmbScript.Width - (chkATBGroup.Width + chkSMEGroup.Width);
            chkATBGroup.Top = cmbScript.Top - chkATBGroup.Height;
        }

        #endregion
        /// <summary>
        /// Clears the symbol and rebinds the list for the selected board; with no board selected it
        /// only clears. The first matching rule wins: ATB filter "T", SME filter "X", the EQUITY
        /// product with board only, or BILL/ZBOND/CORPBOND with security type, board code NR and
        /// settlement. Any other product keeps the old list, with the symbol cleared.
        /// </summary>
        private void BindScript(bool IsATBGroup = false,bool IsSMEGroup = false)
        {
            cmbScript.EditValue = null;

            if (cmbBoard.SelectedItem != null)
            {
                if (IsATBGroup == true)
                {
                    cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue, "T", chkATBGroup.Checked);
                }
                else if (IsSMEGroup == true)
                {
                    cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue, "X", chkSMEGroup.Checked);
                }
                else if (cmbProduct.EditValue.ToString() == "EQUITY")
                {
                    cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
                }
                else if (cmbProduct.Text.Equals("BILL") ||
                        cmbProduct.Text.Equals("ZBOND") ||
                        cmbProduct.Text.Equals("CORPBOND"))
                {
                    // cmbSettlement.SelectedItem must be set for bond products;
                    // cmbProduct_EditValueChanged binds it before calling here.
                    cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(),
                       "A", BOARD, cmbSettlement.SelectedItem.APIValue);
                }
            }
        }

        /// <summary>
        /// With auto-script enabled, selects the first item of the bound list. An empty list or a
        /// data source of another type throws, and the exception is ignored.
        /// </summary>
        public void SetDefaultScript()
        {
            try
            {
                if (CacheManager.CacheManager.ApplicationSettings.EnableAutoScript)
                {
                    cmbScript.EditValue = (cmbScript.DataSource as Dapfor.Net.Data.ThreadSafeBindingList<StockInfo>)[0];
                }
            }
            catch { }
        }

        /// <summary>
        /// A product change rebinds the dependent lists. EQUITY picks the board at index 1, hides
        /// settlement and binds symbols for that board. BILL, ZBOND and CORPBOND show board and
        /// settlement, pick the first board and the first settlement from the ALL list, bind
        /// symbols through BindScript and rebind fill types. Other products change nothing here.
        /// There is no try block, so a null EditValue throws to the caller.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            if(cmbProduct.EditValue.ToString() == "EQUITY")
            {
                cmbBoard.BindControl(cmbProduct.Text);
                cmbBoard.EditValue = string.Empty;
                cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 1);
                laySettlement.Visibility = LayoutVisibility.Never;
                // cmbBoard.SelectedItem must be set after the assignment above.
                cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
            }

            else if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND") || cmbProduct.Text.Equals("CORPBOND"))
            {
                layBoard.Visibility = LayoutVisibility.Always;
                laySettlement.Visibility = LayoutVisibility.Always;
                cmbBoard.BindControl(cmbProduct.Text);
                cmbBoard.EditValue = string.Empty;
                cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 0);
                cmbSettlement.BindControl("ALL");
                cmbSettlement.EditValue = cmbSettlement.Properties.GetDataSourceValue(cmbSettlement.Properties.ValueMember, 0);
                BindScript();

                cmbFillType.BindControl(GetExchangeProdTypeKey());
                cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);

            }
        }

        /// <summary>
        /// Security type for bond binding: BILL gives BL, ZBOND gives BD, CORPBOND gives BC, any
        /// other product gives EQ, and BL is returned when no product is selected.
        /// </summary>
        private string GetSecurityTypeKey()
        {
            if (cmbProduct.SelectedItem != null)
            {
                if (cmbProduct.Text.Equals("BILL"))
                {
                    return "BL";
                }
                else if (cmbProduct.Text.Equals("ZBOND"))
                {
                    return "BD";
                }
                else if (cmbProduct.Text.Equals("CORPBOND"))
                {
                    return "BC";
                }
                else
                {
                    return "EQ";
                }
            }
            return "BL";
        }


    }
}
