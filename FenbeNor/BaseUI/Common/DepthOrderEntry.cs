/*
 * Hosts a one-row order form (exchange, product, symbol, segment, quantity, price, disclosed
 * quantity, investor, short sell) that is filled from a market-depth row or an instrument and
 * turns its entries into an Orders object when its button is pressed. The fill methods set Side,
 * the instrument key _UID and the combos, then SetLimits and SetOEDefaultValues shape the price
 * and quantity editors and pick the segment; BindControls rebinds the dependent combos whenever
 * exchange or product change. On the button click, PopulateObjectData validates the fields against
 * application settings and builds the order, OnDepthOrderClicked hands it out, and ClearFields
 * readies the form for the next entry. State is shared with the static CacheManager: the control
 * reads its instrument master and settings, writes RetainedQty, clears its market-depth items and
 * listens to its ServerDataRecived event for investor names.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeNor.BaseUI.Common
{
    public partial class DepthOrderEntry : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The order built by the last successful PopulateObjectData; a new object is created on
        /// every submission, so a value given through RequestOrderObject is replaced when the
        /// button is pressed.
        /// </summary>
        private ObjectFactory.Transactional.Orders m_Orders;
        /// <summary>
        /// Compared against "BUY", "SELL" and "SHORTSELL" throughout; it is null until a fill
        /// method or SwapOrderEntryMode sets it, and it decides the button caption, colour, order
        /// side and short-sell visibility.
        /// </summary>
        public string Side;
        // to control the mode of Depth Order Entry
        private bool _isDepthOrderEntry = false;
        /// <summary>
        /// While true, BindControls leaves the product combo's list as it is and only rebinds
        /// symbol and segment.
        /// </summary>
        bool bOverrideProdBind = false;
        /// <summary>
        /// Re-entry guard for BindControls, so that rebinding a combo cannot start a second bind
        /// while one is running.
        /// </summary>
        private bool _isInBindProcess = false;
        /// <summary>
        /// Raised after a successful PopulateObjectData with the button as sender and the freshly
        /// built m_Orders.
        /// </summary>
        public event PlaceOrderButtonclick OnDepthOrderClicked;
        public event ScriptChanged ScriptChanged;
        /// <summary>
        /// Re-raised from the layout control, the name label and the control itself, passing the
        /// original sender, so a host can react to clicks anywhere on the form.
        /// </summary>
        public event MouseEventHandler OnMouseDown;
        public event MouseEventHandler OnMouseUp;

        public bool IsDepthOrderEntry
        {
            get { return _isDepthOrderEntry; }
            set { _isDepthOrderEntry = value; }
        }

        /// <summary>
        /// Instrument-master key of the instrument last loaded by FillBidSelectedRow,
        /// FillOfferSelectedRow or FillOrderEntry; choosing a symbol in the combo does not change
        /// it, yet ClearFields and the segment handler look it up.
        /// </summary>
        string _UID = string.Empty;

        /// <summary>
        /// All wiring is skipped in design mode so the designer doesn't bind to cache data or
        /// subscribe to static events.
        /// </summary>
        public DepthOrderEntry()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // Each handler is removed before it is added so it is attached only once even if
                // this wiring runs again.
                cmbinvestor.EditValueChanged -= new EventHandler(investorCombo_EditValueChanged);
                cmbinvestor.EditValueChanged += new EventHandler(investorCombo_EditValueChanged);
                btnDepthOrder.Click -= new EventHandler(btnDepthOrderClick_Click);
                btnDepthOrder.Click += new EventHandler(btnDepthOrderClick_Click);
                cmbExchange.EditValueChanged -= new EventHandler(cmbExchange_EditValueChanged);
                cmbExchange.EditValueChanged += new EventHandler(cmbExchange_EditValueChanged);
                cmbProduct.EditValueChanged -= new EventHandler(cmbProduct_EditValueChanged);
                cmbProduct.EditValueChanged += new EventHandler(cmbProduct_EditValueChanged);
                cmbScript.EditValueChanged -= new EventHandler(cmbScript_EditValueChanged);
                cmbScript.EditValueChanged += new EventHandler(cmbScript_EditValueChanged);
                cmbSegment.EditValueChanged += new EventHandler(cmbSegment_EditValueChanged);
                // Passing true binds the exchange list first, so product, symbol and segment are
                // bound for the exchange the combo starts on.
                BindControls(true);
                cmbinvestor.AllowNewInvestor = true;
                cmbinvestor.SendUserNameRequest = true;
                // Starts with the first segment in the bound list; SetOEDefaultValues may later
                // replace it with a configured default.
                cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue((cmbSegment.Properties as RepositoryItemLookUpEditBase).ValueMember, 0);
                // subscribe for server Events
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                // CacheManager's event is static, so this subscription keeps the control reachable
                // until Dispose removes the handler again.
                CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                // add mouseEventHandler
                txLayoutControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
                txLayoutControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
                InvestorName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
                InvestorName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
                this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
                this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
                // remove increment / decrement arrows
                txtDisscQty.Spin -= new SpinEventHandler(txtDisscQty_Spin);
                txtDisscQty.Spin += new SpinEventHandler(txtDisscQty_Spin);
                // Together with the Spin handler, an increment of zero keeps the disclosed
                // quantity from being stepped by arrow keys or the mouse wheel.
                txtDisscQty.Properties.Increment = 0;
            }
        }


        /// <summary>
        /// disable Spin edit up/down
        /// </summary>

        void txtDisscQty_Spin(object sender, SpinEventArgs e)
        {
            // Marking the spin as handled stops the editor from changing its value.
            e.Handled = true;
        }

        /// <summary>
        /// Handling MouseUp event
        /// </summary>
        void Control_MouseUp(object sender, MouseEventArgs e)
        {
            // Forwards the event only when a host has subscribed.
            if (OnMouseUp != null)
                OnMouseUp(sender, e);
        }

        /// <summary>
        /// Handling Control_MouseDown
        /// </summary>
        void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnMouseDown != null)
                OnMouseDown(sender, e);
        }

        /// <summary>
        /// Recomputes short-sell availability whenever the segment changes: it appears only for the
        /// DELIVERY segment, an instrument _UID found in the cache whose product is EQUITY, and a
        /// Side of exactly "SELL"; every other case hides and disables it.
        /// </summary>
        void cmbSegment_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbSegment.Text == "DELIVERY")
                {
                    // With no instrument loaded yet the checkbox is left in whatever state it
                    // already has.
                    if (string.IsNullOrEmpty(_UID))
                    {
                        return;
                    }
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(_UID))
                    {
                        InstrumentMaster ObjMaster = CacheManager.CacheManager.GetInstrumentMaster[_UID];
                            if (ObjMaster.StockItemData.Product.Equals("EQUITY") && Side == "SELL")
                            {
                                layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                chkShortSell.Enabled = true;
                            }
                            else
                            {
                                chkShortSell.Enabled = false;
                                layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            }
                    }
                    else
                    {
                        chkShortSell.Enabled = false;
                        layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                }
                else
                {
                    chkShortSell.Enabled = false;
                    layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Binds to cache manager server data
        /// </summary>
        /// <param name="Topic">event</param>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            // Only the "USERNAMP" topic is handled; any other topic, a null topic or null data is
            // ignored.
            try
            {
                if (Topic != null)
                {
                    if (Topic == "USERNAMP")
                    {
                        if (Data != null)
                        {

                            EQInvesterDetails details = Data as EQInvesterDetails;
                            // A reply is applied only when it belongs to the investor now in the
                            // combo, matched by either its user code or user ID, so a late reply
                            // for an earlier entry doesn't overwrite the shown name.
                            if (cmbinvestor.Text == details.UserCode || cmbinvestor.Text == details.UserID)
                                CacheManager.CacheManager.SetInvestorName(cmbinvestor, InvestorName, Data as EQInvesterDetails);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Exposes the combo itself, so hosts can read or change the investor directly.
        /// </summary>
        public FenbeNor.BaseControls.Controls.InvestorCombo Invester
        {
            get { return cmbinvestor; }
        }
        public FenbeNor.BaseControls.Controls.ScriptCombo ScriptCombo
        {
            get { return cmbScript; }
        }
        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            // Re-applies the price and quantity limits for the newly chosen instrument and tells
            // the host; a selection that isn't an InstrumentMaster is ignored.
            object instrument = cmbScript.GetSelectedDataRow();
            if (instrument != null)
            {
                InstrumentMaster itm = instrument as InstrumentMaster;
                if (itm != null)
                {
                    SetLimits(itm);
                    if (ScriptChanged != null)
                        ScriptChanged(this, itm);
                }
            }
        }

        /// <summary>
        /// Rebinds symbol and segment lists for the new product, then resets the segment to the
        /// configured default for the exchange/product pair.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            BindControls();
            SetOEDefaultValues();
        }

        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            BindControls();
            // After rebinding for a new exchange, the product falls back to the first item of the
            // new product list before defaults are applied.
            cmbProduct.EditValue = cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue((cmbProduct.Properties as RepositoryItemLookUpEditBase).ValueMember, 0);
            SetOEDefaultValues();
        }




        /// <summary>
        /// Shows or hides only the exchange, product and symbol items; it does not change
        /// IsDepthOrderEntry.
        /// </summary>
        public void MakeDepthOrderEntry(bool Mode)
        {
            DevExpress.XtraLayout.Utils.LayoutVisibility visible;
            if (Mode) 
            { 
                visible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always; 
            }
            else
            { 
                visible = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            try
            {
                layExchange.Visibility = visible;
                layProduct.Visibility = visible;
                layScript.Visibility = visible;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        protected override void OnLoad(EventArgs e)
        {
            // The investor combo is bound before base.OnLoad raises Load, so Load subscribers
            // already see a populated list.
            cmbinvestor.AllowNewInvestor = true;
            cmbinvestor.BindControl();
            base.OnLoad(e);

        }

        /// <summary>
        /// Nothing happens unless the password check passes and PopulateObjectData accepts the
        /// form; on failure the form keeps its values and the focus moved by the validation.
        /// </summary>
        private void btnDepthOrderClick_Click(object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.UIManager.IsPasswordAuthenticated())
            {
                if (PopulateObjectData())
                {
                    // Clears the cached depth selections so the next order starts without a
                    // selected bid or offer.
                    CacheManager.CacheManager.MarketDepthBidItem = null;
                    CacheManager.CacheManager.MarketDepthOfferItem = null;
                    if (OnDepthOrderClicked != null)
                        OnDepthOrderClicked(sender, m_Orders);
                    // Cleared after the event, so the host receives the order before the form
                    // resets; the quantity box gets focus for the next entry.
                    ClearFields();
                    txtQuantity.Focus();
                    txtQuantity.Select();
                }
            }
        }

        /// <summary>
        /// Resets price and disclosed quantity to 0 and refills quantity from settings for the
        /// instrument in _UID; the short-sell box is unchecked, the symbol is kept only when
        /// RetainSymbol is set, and the investor follows ProcessRetainInvesterCode.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                txtPrice.EditValue = 0;
                txtDisscQty.EditValue = 0;
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(_UID))
                {
                    InstrumentMaster instrument = CacheManager.CacheManager.GetInstrumentMaster[_UID];
                    if (instrument != null)
                    {
                        if (instrument.StockItemData.Product == "EQUITY")
                        {
                            if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                            {
                                // PopulateObjectData stores the equity quantity in RetainedQty
                                // just before this runs, so with retention on the same quantity
                                // reappears, e.g. an order for 250 leaves 250 in the box.
                                txtQuantity.EditValue = CacheManager.CacheManager.RetainedQty;
                            }
                            else
                            {
                                txtQuantity.EditValue = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                            }
                        }
                        else
                        {
                            // Derivatives default to whole lots: a lot size of 50 with
                            // DerivativeOrderLot 2 gives a quantity of 100.
                            txtQuantity.EditValue = instrument.StockItemData.LotSize * CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.DerivativeOrderLot;
                        }
                    }
                }
                chkShortSell.CheckState = CheckState.Unchecked;
                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainSymbol)
                {
                    cmbScript.EditValue = null;
                }
                CacheManager.CacheManager.ProcessRetainInvesterCode(cmbinvestor);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Selects the user control first so focus can move into its quantity box.
        /// </summary>
        public void ActivateControl()
        {
            this.Select();
            txtQuantity.Focus();
        }

        /// <summary>
        /// Clears the name first so a cleared or unknown investor leaves no stale name.
        /// </summary>
        private void investorCombo_EditValueChanged(object sender, EventArgs e)
        {
            InvestorName.Text = string.Empty;
            InvestorName.ToolTip = null;
            if (cmbinvestor.SelectedItem != null)
            {
                string name = CacheManager.CacheManager.GetDisplayValue(this.cmbinvestor.SelectedItem);
                // Names longer than 40 characters are cut: a 45-character name shows its first 40
                // characters plus "..." and the full name in the tooltip.
                if (name != null && name.Length > 40)
                {
                    InvestorName.ToolTip = name;
                    InvestorName.Text = string.Format("{0}...", name.Substring(0, 40));
                }
                else
                {
                    InvestorName.Text = name;
                }
            }
        }
        /// <summary>
        /// Exposes the order last built; see m_Orders for when it is replaced.
        /// </summary>
        public ObjectFactory.Transactional.Orders RequestOrderObject
        {

            set { m_Orders = value; }
            get { return m_Orders; }

        }

        /// <summary>
        /// Validates the form and fills a new m_Orders, returning false after showing a message and
        /// focusing the offending field on the first failed check; checks run in order symbol,
        /// investor, price size, quantity, disclosed quantity.
        /// </summary>
        private bool PopulateObjectData()
        {
            bool result = false;
            double dlPrice = 0;

            try
            {
                // A price text that doesn't parse throws here; the catch below logs it and the
                // method returns false without a message.
                dlPrice = Convert.ToDouble(txtPrice.Text);
                m_Orders = new FenbeNor.ObjectFactory.Transactional.Orders();
                // Validate Symbol

                OESettingsDetails OrderSettings = new OESettingsDetails();
                if (m_Orders != null)
                {
                    InstrumentMaster ObjSelectedScript = new InstrumentMaster();
                    object item = cmbScript.GetSelectedDataRow();
                    if (item != null)
                    {
                        ObjSelectedScript = item as InstrumentMaster;
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the valid symbol", "Order Entry",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cmbScript.Focus();
                        return result = false;

                    }
                    m_Orders.ClientOrderID = "Test";
                    string m_ExpirySting = null;
                    // Today's date as eight digits, year then month then day, later parsed into
                    // both ExpiryDate and TransactionDate.
                    m_ExpirySting = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");

                    // Validate investor
                    if (cmbinvestor.SelectedItem != null && cmbinvestor.SelectedItem.UserCode != "" && !string.IsNullOrEmpty(cmbinvestor.Text))
                    {
                        m_Orders.ClientID = cmbinvestor.SelectedItem.UserCode;

                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor Selection",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cmbinvestor.Focus();
                        return result = false;
                    }
                    m_Orders.UniqueSymbol = ObjSelectedScript.StockItemData.UniqueSymbol;
                    // The order goes to the board of its instrument, as the order entry's does.
                    m_Orders.BoardID = ObjSelectedScript.StockItemData.BoardType;
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    m_Orders.Symbol = ObjSelectedScript.StockItemData.UniqueSymbolAPI;
                    if (this.cmbProduct.SelectedItem != null)
                    {
                        m_Orders.Product = cmbProduct.SelectedItem.APIValue;
                    }
                    // Only a product whose API value is "5" carries the instrument's CIFF code;
                    // all others send "NA".
                    if (m_Orders.Product == "5")
                    {
                        m_Orders.CiffCode = ObjSelectedScript.StockItemData.CIFFCode;
                    }
                    else
                    {
                        m_Orders.CiffCode = "NA";
                    }
                    if (this.cmbExchange.SelectedItem != null)
                    {
                        m_Orders.ExDestination = this.cmbExchange.SelectedItem.APIValue;
                    }
                    // Settings key in the form ExDestination_Product, the same shape
                    // SetOEDefaultValues builds from the combos; it is reused for the
                    // exchange/product cache lookup in the disclosed-quantity checks.
                    string key = ObjSelectedScript.StockItemData.ExDestination + "_" + ObjSelectedScript.StockItemData.Product;
                    bool ShouldBindDefaultsFromScript = false;
                    if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(key))
                    {
                        OESettingsDetails Obj = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[key];
                        if (Obj != null)
                        {
                            // A configured GTD validity is sent as DAY; other validities pass
                            // through unchanged.
                            if (Obj.TimeInForce == "GTD")
                            {
                                m_Orders.TimeInForce = "DAY";
                            }
                            else
                            {
                                m_Orders.TimeInForce = Obj.TimeInForce;
                            }
                            // A zero or negative price makes a market order, any positive price a
                            // limit order.
                            if (dlPrice <= 0)
                            {
                                m_Orders.OrderType = "MKT";
                            }
                            else
                            {
                                m_Orders.OrderType = "LMT";
                            }
                            m_Orders.CashMargin = Obj.Segment;
                        }
                        else
                        {
                            ShouldBindDefaultsFromScript = true;
                        }
                    }
                    else
                    {
                        ShouldBindDefaultsFromScript = true;
                    }
                    m_Orders.Side = Side;
                    if (m_Orders.Side == "BUY")
                    {
                        chkShortSell.Enabled = false;
                    }
                    m_Orders.Price = dlPrice;
                    string Msg;
                    // The price is rejected when price times 10000 exceeds int.MaxValue, i.e.
                    // above 214748.3647; 214748.37 fails, 214748.36 passes.
                    if (dlPrice * 10000d > 2147483647d)
                    {
                        Msg = "Price Is too High";
                        CacheManager.CacheManager.CustomMessageBox.Show(this, Msg, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtPrice.Focus();
                        return result = false;
                    }

                    // A checked short-sell box replaces the side with SHORTSELL after Side was
                    // copied above.
                    if (chkShortSell.CheckState == CheckState.Checked)
                    {
                        m_Orders.Side = OrderVerb.SHORTSELL.ToString();
                    }


                    // Used when no settings entry exists for the key: limit order for DAY, market
                    // when the price is 0, and CARYFWD for OPTSTK instruments or INTRADAY
                    // otherwise.
                    if (ShouldBindDefaultsFromScript)
                    {
                        m_Orders.OrderType = "LMT";
                        m_Orders.TimeInForce = "DAY";
                        if (m_Orders.Price == 0)
                        {
                            m_Orders.OrderType = "MKT";
                        }
                        if (ObjSelectedScript.StockItemData.Product == "OPTSTK")
                        {
                            m_Orders.CashMargin = "CARYFWD";
                        }
                        else
                        {
                            m_Orders.CashMargin = "INTRADAY";
                        }
                    }
                    // When the segment combo is visible its display text overrides CashMargin from
                    // either the settings or the fallback.
                    if (cmbSegment.Visible)
                    {
                        m_Orders.CashMargin = cmbSegment.SelectedItem.DisplayString;
                    }
                    m_Orders.StopPrice = 0;
                    m_Orders.MktProtectionPercent = 0;
                    m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(txtQuantity.EditValue.ToString());


                    // Zero or negative quantities are refused before any disclosed-quantity check.
                    if (m_Orders.OrderQty <= 0)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity should be greater than zero",
                            "Quantity Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtQuantity.Focus();
                        return result = false;
                    }

                    #region DiscQty

                    int iqty = 0;
                    int iDiscQty = 0;

                    // A value that doesn't parse as an int leaves iDiscQty at 0, which means no
                    // disclosed quantity and MaxFloor 0.
                    if (txtDisscQty.EditValue != null)
                        int.TryParse(this.txtDisscQty.EditValue.ToString(), out iDiscQty);

                    if (iDiscQty == 0)
                    {
                        m_Orders.MaxFloor = 0;
                    }
                    else
                    {
                        string InvalidDiscMsg = CacheManager.CacheManager.LanguageResource.GetString("ValidDisclosedQty");

                        if (txtQuantity.EditValue != null)
                            int.TryParse(this.txtQuantity.EditValue.ToString(), out iqty);

                        // Disclosed-quantity rules need both exchange and product selected;
                        // otherwise the order is refused.
                        if (cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null)
                        {
                            long iMinDiscQtyPercent = 0;

                            // Without cache info for the key the minimum percent stays 0, so the
                            // minimum check below can't fail.
                            ExchangeProductInfo exInfo = CacheManager.CacheManager.ApplicationCache.GetSysInfoCache(key);

                            if (exInfo != null)
                                iMinDiscQtyPercent = exInfo.MinDiscloseQtyPercent;

                            if (iDiscQty != 0)
                            {
                                InstrumentMaster ObjSelectedScriptDisc = cmbScript.GetSelectedDataRow() as InstrumentMaster;

                                // A lot size of 0 skips the multiple check; with lot size 50, a
                                // disclosed 120 leaves remainder 20 and is refused, while 100
                                // passes.
                                if (ObjSelectedScriptDisc != null && ObjSelectedScriptDisc.StockItemData.LotSize != 0)
                                {
                                    if ((iDiscQty % ObjSelectedScriptDisc.StockItemData.LotSize) != 0)
                                    {
                                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Disclosed Qty Should be in Multiples of Lot size",
                                        "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        this.txtDisscQty.Focus();
                                        return result = false;
                                    }
                                }
                            }
                            // Applied only while the disclosed field is enabled and visible: 300
                            // disclosed against a quantity of 200 is refused.
                            if (txtDisscQty.Enabled && txtDisscQty.Visible == true && iqty < iDiscQty)
                            {

                                string DiscQtyErrorMsg = CacheManager.CacheManager.LanguageResource.GetString("DISCLOSED_ORD");
                                if (DiscQtyErrorMsg == null)
                                {
                                    DiscQtyErrorMsg = "Disclosed quantity greater than quantity";
                                }
                                CacheManager.CacheManager.CustomMessageBox.Show(this, DiscQtyErrorMsg,
                               "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.txtDisscQty.Focus();
                                return result = false;

                            }
                            if (iDiscQty != 0)
                            {
                                double dblString = 0;
                                long iTemp;
                                string caption;
                                // The percent is divided by 100 in long arithmetic before
                                // multiplying: with iMinDiscQtyPercent 1000 and quantity 500,
                                // 1000/100 = 10, 500*10 = 5000, /100 = 50, so any disclosed
                                // quantity under 50 is refused, and the message shows 10.
                                iTemp = (iqty * (iMinDiscQtyPercent / 100));
                                dblString = iTemp / 100d;
                                if (txtDisscQty.Enabled && txtDisscQty.Visible == true && (iDiscQty < dblString))
                                {
                                    caption = string.Format(InvalidDiscMsg, (iMinDiscQtyPercent / 100));
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, caption,
                                    "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.txtDisscQty.Focus();
                                    return result = false;
                                }


                            }
                            // Only reached once every disclosed-quantity check has passed.
                            m_Orders.MaxFloor = CacheManager.CacheManager.GetLongValue(txtDisscQty.EditValue.ToString());
                        }
                        else
                        {

                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the valid exchange & product", "Exchange & Product", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.cmbExchange.Focus();
                            return result = false;
                        }
                    }
                    #endregion

                    m_Orders.MinQty = 0;
                    m_Orders.ExecInst = "";
                    m_Orders.OrderCapacity = "I";
                    // The date string built above is parsed into a number here, so its eight-digit
                    // format must be kept.
                    m_Orders.ExpiryDate = long.Parse(m_ExpirySting);
                    m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    m_Orders.PriceViolateOverrideFlag = "N";
                    m_Orders.SettlorID = "";
                    m_Orders.TransactionDate = long.Parse(m_ExpirySting);
                    m_Orders.TransactionTime = 0;
                    m_Orders.IsSpreadContract = ObjSelectedScript.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = ObjSelectedScript.StockItemData.IsCurrency;
                    // Equity quantities are remembered so ClearFields can restore them when
                    // retention is on.
                    if (ObjSelectedScript.StockItemData.Product == "EQUITY")
                    {
                        CacheManager.CacheManager.RetainedQty = m_Orders.OrderQty;
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // Any exception caught above leaves result false.
            return result;
        }

        /// <summary>
        /// Used to fill the value while double clicking on the buy depth
        /// </summary>
        /// <param name="ObjTransaction"> Which row is selected</param>
        /// <param name="side">Transaction type can be BUY or SELL</param>
        public bool FillBidSelectedRow(BidPriceInfo ObjTransaction, string side, object UID, BaseObject OrderInfo)
        {
            // Side is stored before anything else because the button caption, colour and
            // short-sell rules below all read it.
            Side = side;
            bool result = false;
            if (ObjTransaction != null)
            {
                // Limits are applied before the combos are set from the cached instrument, and
                // _UID is recorded for later lookups.
                if (UID != null)
                {
                    SetLimits(UID.ToString());
                    _UID = UID.ToString();
                    SetControlValues(_UID);
                }
                // Price
                if (ObjTransaction.MDEntryBidPx == -0.01)
                    txtPrice.Text = "0.00";
                else
                    txtPrice.Text = ObjTransaction.MDEntryBidPx.ToString();
                // The caption shows the side without the "&" prefix SwapOrderEntryMode adds.
                btnDepthOrder.Text = Side;
                SetButtonBackColor(Side);
                result = true;
            }
            else
            {
                // With no depth row, quantity and price are blanked and false is returned, but the
                // short-sell state and focus below are still updated.
                txtQuantity.Text = string.Empty;
                txtPrice.Text = string.Empty;
                btnDepthOrder.Text = Side;
                result = false;
            }
            // Short sell is shown only for a non-BUY side with a DELIVERY equity instrument.
            chkShortSell.CheckState = CheckState.Unchecked;

            // Short sell is shown only for a non-BUY side with a DELIVERY equity instrument.
            if (cmbSegment.Text == "DELIVERY")
            {
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(_UID))
                {
                    InstrumentMaster ObjMaster = CacheManager.CacheManager.GetInstrumentMaster[_UID];
                    if (ObjMaster.StockItemData.Product.Equals("EQUITY") && Side != "BUY")
                    {
                        layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        chkShortSell.Enabled = true;
                    }
                    else
                    {
                        chkShortSell.Enabled = false;
                        layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                }
                else
                {
                    chkShortSell.Enabled = false;
                    layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            else
            {
                chkShortSell.Enabled = false;
                layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            ActivateControl();
            return result;
        }

        /// <summary>
        /// Used to fill the value while double clicking on the sell depth
        /// </summary>
        /// <param name="ObjTransaction"> Which row is selected</param>
        /// <param name="side">Transaction type can be BUY or SELL</param>
        public bool FillOfferSelectedRow(OfferPriceInfo ObjTransaction, string side, object UID, BaseObject OrderInfo)
        {
            // Same flow as FillBidSelectedRow with the offer price, except that short sell is
            // always unchecked, disabled and hidden.
            Side = side;
            bool result = false;
            if (ObjTransaction != null)
            {
                if (UID != null)
                {
                    SetLimits(UID.ToString());
                    _UID = UID.ToString();
                    SetControlValues(_UID);
                }
                // Price
                if (ObjTransaction.MDEntryOfferPx == -0.01)
                    txtPrice.Text = "0.00";
                else
                    txtPrice.Text = ObjTransaction.MDEntryOfferPx.ToString();
                btnDepthOrder.Text = Side;
                SetButtonBackColor(Side);
                result = true;
            }
            else
            {
                txtQuantity.Text = string.Empty;
                txtPrice.Text = string.Empty;
                btnDepthOrder.Text = Side;
                result = false;
            }
            // The short-sell box is reset and hidden whatever the side or segment.
            chkShortSell.CheckState = CheckState.Unchecked;
            chkShortSell.Enabled = false;
            layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            ActivateControl();
            return result;
        }

        /// <summary>
        /// Loads an instrument for the given side; a non-null prop additionally sets the segment,
        /// investor and quantity, so a caller can prefill an order from an existing record.
        /// </summary>
        public bool FillOrderEntry(InstrumentMaster Item, string side, BaseObject prop = null)
        {
            bool result = false;
            try
            {
                Side = side;
                if (Item != null)
                {
                    if (prop != null)
                    {
                        // Set before the combos change, so the quantity control knows a
                        // caller-supplied quantity is coming.
                        txtQuantity.OverrideRetainQty = true;
                    }
                    _UID = Item.StockItemData.UniqueSymbol;
                    SetControlValues(Item.StockItemData.UniqueSymbol);
                    SetLimits(Item.StockItemData.UniqueSymbol);
                    // A sell takes the best buy price from the touchline and a buy the best sell
                    // price.
                    if (Side.Equals("SELL") || Side.Equals("SHORTSELL"))
                        txtPrice.Text = Item.MarketItemData.TouchLineInfo.BuyEntryPx.ToString();
                    else
                        txtPrice.Text = Item.MarketItemData.TouchLineInfo.SellEntryPx.ToString();
                    if (prop != null)
                    {
                        // Set after SetControlValues, whose default segment it would otherwise
                        // lose.
                        cmbSegment.EditValue = prop.APITopic;
                    }
                    btnDepthOrder.Text = Side;
                    if (Side == "BUY")
                    {
                        chkShortSell.CheckState = CheckState.Unchecked;
                        chkShortSell.Enabled = false;
                        layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                    else
                    {
                        chkShortSell.CheckState = CheckState.Unchecked;
                        // With DELIVERY but a non-EQUITY product, the checkbox keeps its previous
                        // visibility and enabled state.
                        if (cmbSegment.Text == "DELIVERY")
                        {
                            if (Item != null && Item.StockItemData.Product.Equals("EQUITY"))
                            {
                                layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                chkShortSell.Enabled = true;
                            }
                        }
                        else
                        {
                            chkShortSell.Enabled = false;
                            layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        }
                    }
                    // The retained investor is applied first so prop.ParamObject below can replace
                    // it.
                    CacheManager.CacheManager.ProcessRetainInvesterCode(cmbinvestor);
                    if (prop != null)
                    {
                        // A position's order goes for its investor (ParamObject), not the retained one.
                        if (prop.ParamObject != null)
                            cmbinvestor.EditValue = prop.ParamObject;
                        // Quantity comes from the record's APIVersion text.
                        txtQuantity.Text = prop.APIVersion;
                    }
                }
                SetButtonBackColor(Side);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            ActivateControl();
            // result is never set to true, so this returns false on every path.
            return result;

        }

        /// <summary>
        /// Reloads an instrument keeping the current side; the button caption decides which
        /// touchline price is used, while short sell follows the Side field.
        /// </summary>
        public bool FillOrderEntry(InstrumentMaster Item)
        {
            bool result = false;
            try
            {
                if (Item != null)
                {
                    _UID = Item.StockItemData.UniqueSymbol;
                    SetControlValues(Item.StockItemData.UniqueSymbol);
                    SetLimits(Item.StockItemData.UniqueSymbol);
                    // SELL or SHORTSELL on the button takes the best buy price; any other caption
                    // takes the best sell price.
                    if (btnDepthOrder.Text.Equals("SELL") || btnDepthOrder.Text.Equals("SHORTSELL"))
                        txtPrice.Text = Item.MarketItemData.TouchLineInfo.BuyEntryPx.ToString();
                    else
                        txtPrice.Text = Item.MarketItemData.TouchLineInfo.SellEntryPx.ToString();
                    // Same short-sell rules as the three-argument overload.
                    if (Side == "BUY")
                    {
                        chkShortSell.CheckState = CheckState.Unchecked;
                        chkShortSell.Enabled = false;
                        layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                    else
                    {
                        chkShortSell.CheckState = CheckState.Unchecked;
                        if (cmbSegment.Text == "DELIVERY")
                        {
                            if (Item != null && Item.StockItemData.Product.Equals("EQUITY"))
                            {
                                layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                chkShortSell.Enabled = true;
                            }
                        }
                        else
                        {
                            chkShortSell.Enabled = false;
                            layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        }
                    }
                    CacheManager.CacheManager.ProcessRetainInvesterCode(cmbinvestor);
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            ActivateControl();
            return result;
        }

        /// <summary>
        /// Does nothing when UID is not in the instrument master.
        /// </summary>
        private void SetLimits(string UID)
        {
            try
            {
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
                {
                    InstrumentMaster ObjMaster = CacheManager.CacheManager.GetInstrumentMaster[UID];
                    // Only spread contracts may have a negative price.
                    if (ObjMaster.StockItemData.IsSpreadContract)
                    {
                        txtPrice.DisAllowNegativeSign = false;
                    }
                    else
                    {
                        txtPrice.DisAllowNegativeSign = true;
                    }
                    // The number format is applied first and replaced by the currency format for
                    // currency instruments.
                    txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    if (ObjMaster.StockItemData.IsCurrency)
                    {
                        txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;

                    }
                    // Price and quantity limits are keyed by the instrument's exchange/product and
                    // unique symbol.
                    txtPrice.SetLimits(ObjMaster.StockItemData.Exchange_Product, ObjMaster.StockItemData.UniqueSymbol);
                    txtQuantity.SetLimits(ObjMaster.StockItemData.Exchange_Product, ObjMaster.StockItemData.UniqueSymbol);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Same as the string overload but takes the instrument directly, skipping the cache
        /// lookup.
        /// </summary>
        private void SetLimits(InstrumentMaster ObjItem)
        {
            try
            {


                if (ObjItem.StockItemData.IsSpreadContract)
                {
                    txtPrice.DisAllowNegativeSign = false;
                }
                else
                {
                    txtPrice.DisAllowNegativeSign = true;
                }
                txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                if (ObjItem.StockItemData.IsCurrency)
                {
                    txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                }
                txtPrice.SetLimits(ObjItem.StockItemData.Exchange_Product, ObjItem.StockItemData.UniqueSymbol);
                txtQuantity.SetLimits(ObjItem.StockItemData.Exchange_Product, ObjItem.StockItemData.UniqueSymbol);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Colours the whole control: blue for BUY, orange for SELL or SHORTSELL, transparent for
        /// anything else, always with white text.
        /// </summary>
        public void SetButtonBackColor(string Side)
        {
            // The default look-and-feel is turned off so the back colour set below is drawn.
            LookAndFeel.UseWindowsXPTheme = true;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Color Backcolor = Color.Transparent;
            if (Side.Equals("BUY"))
            {
                Backcolor = Color.Blue;
            }
            else if (Side.Equals("SELL") || Side.Equals("SHORTSELL"))
            {
                Backcolor = Color.Orange;
            }
            this.BackColor = Backcolor;
            this.ForeColor = Color.White;
        }

        /// <summary>
        /// Populates Bind Data
        /// </summary>
        private void BindControls(bool BindExchange = false)
        {
            // A call made while a bind is running, e.g. from an EditValueChanged handler set off
            // by rebinding, returns without doing anything.
            if (!_isInBindProcess)
            {
                _isInBindProcess = true;
                if (BindExchange)
                {
                    cmbExchange.BindControl();
                }
                // The product list follows the exchange text.
                if (!bOverrideProdBind)
                {
                    cmbProduct.BindControl(cmbExchange.Text, false);
                }
                // Symbols and segments are bound for the key built from the current exchange and
                // product, so product must be bound first.
                cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "NR");
                cmbSegment.BindControl(GetExchangeProdKey());
                SetOEDefaultValues();
                _isInBindProcess = false;
            }
        }

        /// <summary>
        /// Builds exchange display text plus "_" plus product text; returns an empty string when no
        /// exchange is selected.
        /// </summary>
        internal string GetExchangeProdKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            return "";
        }

        /// <summary>
        /// Builds the same string as GetExchangeProdKey.
        /// </summary>
        internal string GetExchangeProdAPIKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            return "";
        }
        /// <summary>
        /// Sets exchange, product and symbol from the cached instrument, then the segment default;
        /// an unknown UID leaves the form unchanged.
        /// </summary>
        private void SetControlValues(string UID)
        {
            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
            {
                InstrumentMaster ObjMaster = CacheManager.CacheManager.GetInstrumentMaster[UID];
                // Each assignment may raise EditValueChanged, which rebinds dependent combos
                // before the next value is set.
                cmbExchange.EditValue = ObjMaster.StockItemData.ExDestination;
                this.cmbProduct.EditValue = ObjMaster.StockItemData.Product;
                cmbScript.EditValue = ObjMaster.StockItemData;
                SetOEDefaultValues();
            }
        }

        /// <summary>
        /// Picks the segment configured for the exchange/product pair, else the first segment in
        /// the list.
        /// </summary>
        internal void SetOEDefaultValues()
        {
            try
            {
                string key = null;
                if (cmbExchange.EditValue != null && cmbProduct.EditValue != null)
                {
                    // Built from the combos' EditValues, matching the ExDestination_Product key
                    // used in PopulateObjectData.
                    key = cmbExchange.EditValue.ToString() + "_" + cmbProduct.EditValue.ToString();
                    if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(key))
                    {
                        OESettingsDetails OeDefaults = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[key];

                        cmbSegment.EditValue = OeDefaults.Segment;
                    }
                    else
                    {
                        // No configured defaults for this pair, so the first listed segment is
                        // used.
                        cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue((cmbSegment.Properties as RepositoryItemLookUpEditBase).ValueMember, 0);
                    }
                }
                else
                {
                    cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue((cmbSegment.Properties as RepositoryItemLookUpEditBase).ValueMember, 0);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Switches the form between buy and sell without touching the instrument, price or
        /// quantity, and returns false only when an exception is logged.
        /// </summary>
        public bool SwapOrderEntryMode(string Side)
        {
            bool result = false;
            try
            {
                this.Side = Side;
                InstrumentMaster Item = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (Side == "BUY")
                {
                    chkShortSell.CheckState = CheckState.Unchecked;
                    chkShortSell.Enabled = false;
                    layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    chkShortSell.CheckState = CheckState.Unchecked;
                    if (cmbSegment.Text == "DELIVERY")
                    {
                        if (Item != null && Item.StockItemData.Product.Equals("EQUITY"))
                        {
                            layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            chkShortSell.Enabled = true;
                        }
                    }
                    else
                    {
                        chkShortSell.Enabled = false;
                        layShortSell.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                }
                SetButtonBackColor(Side);
                // The "&" makes the first letter of the side the button's keyboard mnemonic, e.g.
                // Alt+B for BUY.
                btnDepthOrder.Text = "&" + Side;
                ActivateControl();
                result = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return result;
        }
    }
}
