/*
 * Collects the filters for a bulk delete of orders (investor, exchange, product, segment, board,
 * settlement, symbol and side) and, once the user confirms, raises OnOperationCompleted with an
 * Orders request built from them. It then closes or disposes its host. The constructor binds every
 * combo from CacheManager caches and wires change handlers that cascade. A new exchange rebinds
 * the product and segment lists, a new product rebinds the segments and the symbol list, and a new
 * board rebinds the symbols. SetObject can prefill the fields from an existing order. Mode picks
 * the request topic, and PopulateRequestObject maps each "ALL" choice to a blank API value.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.Utilities;
using DevExpress.XtraGrid.Columns;

namespace FenbeNor.BaseUI.Common
{
    public partial class BulkDelete : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Does all setup in InitControl, so a failure while binding is logged and does not escape
        /// the constructor.
        /// </summary>
        public BulkDelete()
        {
            this.InitControl();
        }

        #region Event Handling

        /// <summary>
        /// Raised by cmdDelete_Click with the built request and the topic string, and only when
        /// there is at least one subscriber.
        /// </summary>
        public event OperationCompeled OnOperationCompleted;

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies an order's investor, exchange, product, symbol, segment and side into the combos,
        /// and leaves everything unchanged for a null order. Exchange is set first because its
        /// change handler rebinds product and segment and resets their values; setting them earlier
        /// would lose them. Any exception is logged and not rethrown.
        /// </summary>
        public void SetObject(Orders Item)
        {
            try
            {
                if (Item != null)
                {
                    cmbInvestor.EditValue = Item.ClientID;
                    cmbExchange.EditValue = Item.ExDestination;

                    // A query book's order names its product by code (5), the product list by name (EQUITY).
                    ObjectFactory.FenbenorEnum product = CacheManager.CacheManager.GetProduct(Item.ExDestination, Item.Product) ?? CacheManager.CacheManager.GetProductByAPI(Item.ExDestination, Item.Product);
                    if (product != null)
                    {
                        // API values "13", "4" and "9" map to the combined product keys "FUTOPT",
                        // "CURFUT" and "DEBT" shown in the product list; any other product is set by
                        // its name, and one missing from the cache from the order's own product value.
                        if (product.APIValue == "13")
                        {
                            cmbProduct.EditValue = "FUTOPT";
                        }
                        else if (product.APIValue == "4")
                        {
                            cmbProduct.EditValue = "CURFUT";
                        }
                        else if (product.APIValue == "9")
                        {
                            cmbProduct.EditValue = "DEBT";
                        }
                        else
                        {
                            cmbProduct.EditValue = product.DisplayString;
                        }
                    }
                    else
                    {
                        cmbProduct.EditValue = Item.Product;
                    }

                    cmbScript.EditValue = Item.UniqueSymbol;
                    cmbSegment.EditValue = Item.CashMargin;
                    // The side list built by PopulateOrderType holds only BUY, SELL and ALL, with
                    // the display text as value, so a short sell is shown as SELL.
                    if (Item.Side == "SHORTSELL")
                    {
                        cmbOrderType.EditValue = "SELL";
                    }
                    else
                    {
                        cmbOrderType.EditValue = Item.Side;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString()); ;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Designer layout runs first; binding and handler wiring are skipped in the designer,
        /// where the caches are not available.
        /// </summary>
        private void InitControl()
        {
            try
            {
                InitializeComponent();
                if (!this.DesignMode)
                {

                    // Removing each handler before adding it leaves exactly one subscription even
                    // if this runs more than once.
                    cmdDelete.Click -= new EventHandler(cmdDelete_Click);
                    cmdDelete.Click += new EventHandler(cmdDelete_Click);

                    cmdCancel.Click -= new EventHandler(cmdCancel_Click);
                    cmdCancel.Click += new EventHandler(cmdCancel_Click);

                    // The designer file also subscribes this handler, so the removal here keeps it
                    // from firing twice per change.
                    this.cmbExchange.EditValueChanged -= new EventHandler(cmbExchange_EditValueChanged);
                    this.cmbExchange.EditValueChanged += new EventHandler(cmbExchange_EditValueChanged);


                    this.cmbProduct.EditValueChanged -= new EventHandler(cmbProduct_EditValueChanged);
                    this.cmbProduct.EditValueChanged += new EventHandler(cmbProduct_EditValueChanged);

                    this.cmbBoard.EditValueChanged -= new EventHandler(cmbBoard_EditValueChanged);
                    this.cmbBoard.EditValueChanged += new EventHandler(cmbBoard_EditValueChanged);

                    // Added without a prior removal, unlike the others above.
                    this.chkAllSymbols.CheckedChanged += new EventHandler(chkAllSymbols_CheckedChanged);

                    cmbInvestor.AllowNewInvestor = true;

                    //Exchange Master Population
                    BindingList<ObjectFactory.FenbenorEnum> Exchange = new BindingList<FenbenorEnum>();
                    // Only active exchanges are offered.
                    foreach (ObjectFactory.FenbenorEnum item in CacheManager.CacheManager.Exchange)
                    {
                        if (item.Active == true)
                        {
                            Exchange.Add(item);
                        }
                    }
                    // The "ALL" entry goes last with a blank API value, so a bulk request for
                    // every exchange sends a blank exchange.
                    Exchange.Add(GetAllOption(" "));

                    cmbExchange.BindControl(actualDataSource: Exchange);
                    
                    // Selects the first row, which is the first active exchange when one exists.
                    // Because the handler is already wired, this change also rebinds products and
                    // segments.
                    cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);

                    Exchange = null;


                    //Product Master Population
                    cmbProduct.BindControl(cmbExchange.Text);
                    // Product lists depend on the exchange text, so products are bound only after
                    // the exchange is chosen. Selecting the first product fires
                    // cmbProduct_EditValueChanged, which rebinds segments and symbols.
                    cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);

                    //Board Master Population
                    cmbBoard.BindControl();
                    cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 0);

                    //CounterParty
                    cmbInvestor.BindControl();

                    // Builds the side list locally instead of from a cache.
                    PopulateOrderType();

                    //Settlement Type
                    cmbSettlementType.BindControl();

                    cmbSettlementType.EditValue = cmbSettlementType.Properties.GetDataSourceValue(cmbSettlementType.Properties.ValueMember, 0);


                    // Hides the board row unless the investor cache is enabled.
                    ShowHideBoard(false);

                    ProcessLanguageFile();

                    // Product and settlement stay editable only while product "9" is enabled for
                    // "DALVEVIK"; otherwise they keep their first values.
                    if (CacheManager.CacheManager.IsProductEnabled("DALVEVIK", "9"))
                    {
                        cmbProduct.Enabled = true;
                        cmbSettlementType.Enabled = true;
                    }
                    else
                    {
                        cmbProduct.Enabled = false;
                        cmbSettlementType.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Checking "All Symbols" clears and locks the symbol. Unchecking unlocks it, except while
        /// product "ALL" is chosen, which keeps it locked as cmbProduct_EditValueChanged does.
        /// </summary>
        private void chkAllSymbols_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (chkAllSymbols.Checked == true)
                {
                    cmbScript.EditValue = null;
                    cmbScript.Enabled = false;

                }
                else
                {
                    cmbScript.Enabled = true;
                    if (cmbProduct.EditValue != null)
                    {
                        if ((cmbProduct.EditValue).Equals("ALL")) { cmbScript.Enabled = false; }
                    }

                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checking "All Investors" clears and locks the investor combo; PopulateRequestObject then
        /// sends a blank client ID.
        /// </summary>
        private void chkAll_Investors_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAll_Investors.Checked == true)
                {
                    cmbInvestor.EditValue = null;
                    cmbInvestor.Enabled = false;
                }
                else
                {
                    cmbInvestor.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delete and Backspace clear the symbol to an empty string, which PopulateRequestObject
        /// treats like "ALL".
        /// </summary>
        private void cmbScript_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                cmbScript.EditValue = string.Empty;
            }

            if (e.KeyCode == Keys.Back)
            {
                cmbScript.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Rebinds segments for the new exchange/product key, then rebinds symbols. Products with
        /// API value "5" bind symbols by board only, with board "ALL" passed as "ALL". Other
        /// products also pass the security type and settlement API value. Exceptions, such as a
        /// board or settlement with no selection yet, are logged.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                #region cmbSegment Population

                BindSegment();


                #endregion

                if (cmbProduct.EditValue != null)
                {
                    if (cmbProduct.SelectedItem != null && !(cmbProduct.EditValue).Equals("ALL"))
                    {
                        if (cmbProduct.SelectedItem.APIValue == "5")
                        {
                            if (cmbBoard.SelectedItem.DisplayString == "ALL")
                            {
                                cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "ALL");
                            }
                            else
                            {
                                cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
                            }
                        }
                        else
                        {
                            cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), "A", cmbBoard.SelectedItem.APIValue, cmbSettlementType.SelectedItem.APIValue);  // Exchange/Product/Security Group/Action
                        }
                    }

                    // Product "ALL" means every symbol, so the symbol is cleared and locked.
                    if ((cmbProduct.EditValue).Equals("ALL")) { cmbScript.EditValue = null; cmbScript.Enabled = false; }
                    else { cmbScript.Enabled = true; }

                    // Settlement "EQUITY" is reset to the first settlement entry and locked; any
                    // other value leaves it editable.
                    if (cmbSettlementType.EditValue.Equals("EQUITY"))
                    {
                        cmbSettlementType.EditValue = cmbSettlementType.Properties.GetDataSourceValue(cmbSettlementType.Properties.ValueMember, 0);
                        cmbSettlementType.Enabled = false;
                    }
                    else
                    {
                        cmbSettlementType.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same symbol rebinding as in cmbProduct_EditValueChanged, run when the board changes. It
        /// assumes a product is selected; if not, the exception is logged.
        /// </summary>
        private void cmbBoard_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbBoard.SelectedItem != null)
                {
                    if (cmbProduct.SelectedItem.APIValue == "5")
                    {
                        if (cmbBoard.SelectedItem.DisplayString == "ALL")
                        {
                            cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "ALL");
                        }
                        else
                        {
                            cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
                        }
                    }
                    else
                    {
                        cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), "A", cmbBoard.SelectedItem.APIValue, cmbSettlementType.SelectedItem.APIValue);  // Exchange/Product/Security Group/Action
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns "AL" when the product text is "DEBT", "EQ" for any other selected product, and
        /// an empty string when no product is selected.
        /// </summary>
        private string GetSecurityTypeKey()
        {
            if (cmbProduct.SelectedItem != null)
            {
                if (cmbProduct.Text.Equals("DEBT")) { return "AL"; }
                else { return "EQ"; }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Request topic for the delete. Null means "BULKDLRQ" is used.
        /// </summary>
        private string _Mode;

        public string Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// Closes the parent when its type is exactly TxForm, since subclasses fail this exact type
        /// check; any other parent is disposed. Nothing happens without a parent.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.Parent.GetType().Equals(typeof(TxForm)))
                {
                    (this.Parent as TxForm).Close();
                }
                else
                {
                    this.Parent.Dispose();
                }
            }
        }

        /// <summary>
        /// Nothing is sent or closed unless the user answers Yes. After raising the event, the
        /// nearest host found by CacheManager is closed if it is a TxForm (subclasses included) or
        /// disposed if it is a TxPanelControl. The host is closed even when no one subscribed to
        /// the event.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want perform bulk delete operation", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    if (OnOperationCompleted != null)
                    {
                        if (_Mode == null)
                        {
                            OnOperationCompleted(PopulateRequestObject("BULKDLRQ"), "BULKDLRQ");
                        }
                        else
                        {
                            OnOperationCompleted(PopulateRequestObject(_Mode), _Mode);
                        }
                    }

                    Control parent = CacheManager.CacheManager.FindControlParent(this);

                    if (parent is TxForm)
                    {
                        (parent as TxForm).Close();
                    }
                    else if (parent is TxPanelControl)
                    {
                        (parent as TxPanelControl).Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the request only for mode "BULKDLRQ"; any other mode returns an Orders with no
        /// fields set here. An exception is logged, and the order as filled so far is returned.
        /// </summary>
        private Orders PopulateRequestObject(string Mode)
        {
            Orders order = null;
            try
            {
                order = new Orders();
                if (Mode.Equals("BULKDLRQ"))
                {

                    // Client ID is blank when all investors are checked, no investor is selected,
                    // the text is blank or the value is null; otherwise it is the selected
                    // investor's value.
                    if (chkAll_Investors.Checked == true)
                    {
                        order.ClientID = " ";
                    }
                    else if (cmbInvestor.SelectedItem != null)
                    {
                        if (cmbInvestor.Text.Trim().Equals(""))
                        {
                            order.ClientID = " ";
                        }
                        else if (cmbInvestor.EditValue != null)
                        {
                            order.ClientID = cmbInvestor.EditValue.ToString();
                        }
                        else
                        {
                            order.ClientID = " ";
                        }
                    }
                    else
                    {
                        order.ClientID = " ";
                    }

                   

                    // Investor logins send a blank dealer; other users send their own user code.
                    if (CacheManager.CacheManager.IsInvestor)
                    {
                        order.DealerID = " ";
                    }
                    else
                    {
                        order.DealerID = CacheManager.CacheManager.UserContext.UserCode;
                    }

                    order.LocationID = " ";

                    if (cmbExchange.SelectedItem != null)
                    {
                        order.ExDestination = cmbExchange.SelectedItem.APIValue;
                    }

                    // CiffCode follows the product's display name: "ES" for EQUITY, "DX" for DEBT,
                    // "NA" for everything else, including "ALL".
                    if (cmbProduct.SelectedItem != null)
                    {
                        order.Product = cmbProduct.SelectedItem.APIValue;
                        if (cmbProduct.SelectedItem.DisplayString.Equals("EQUITY"))
                        {
                            order.CiffCode = "ES";
                        }
                        else if (cmbProduct.SelectedItem.DisplayString.Equals("DEBT"))
                        {
                            order.CiffCode = "DX";
                        }
                        else
                        {
                            order.CiffCode = "NA";
                        }
                    }



                    // A blank symbol is sent when the text is "ALL" or empty. The symbol fields
                    // are copied from the instrument only when a row is selected and its text is
                    // neither of those. Typed text with no matching row leaves Symbol unset.
                    InstrumentMaster script = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                    if (script != null)
                    {
                        if (this.cmbScript.Text != null)
                        {
                            if (cmbScript.Text.Equals("ALL") || cmbScript.Text.Equals(String.Empty))
                            {
                                order.Symbol = " ";
                            }
                            else
                            {
                                order.Symbol = script.StockItemData.UniqueSymbolAPI;
                                order.UniqueSymbolAPI = script.StockItemData.UniqueSymbolAPI;
                                order.UniqueSymbol = script.StockItemData.UniqueSymbol;
                            }
                        }
                    }
                    else
                    {
                        if (this.cmbScript.Text != null)
                        {
                            if (cmbScript.Text.Equals("ALL") || cmbScript.Text.Equals(String.Empty))
                            {
                                order.Symbol = " ";
                            }
                        }
                    }
                    script = null;

                    if (cmbOrderType.SelectedItem != null)
                    {
                        // Sends "1", "2" or a blank for BUY, SELL or ALL, as built in
                        // PopulateOrderType.
                        order.Side = ((FenbenorEnum)cmbOrderType.SelectedItem).APIValue;

                    }

                    if (cmbSegment.SelectedItem != null)
                    {
                        order.CashMargin = cmbSegment.SelectedItem.APIValue;
                    }

                    order.OrderCollectFlag = "Y";
                    order.Action = "2";

                    // Board ID is sent only while the board combo is visible and has a selection.
                    if (cmbBoard.Visible)
                    {
                        if (cmbBoard.SelectedItem != null)
                        {
                            order.BoardID = cmbBoard.SelectedItem.APIValue;
                        }
                    }

                    order.APITopic = "BULKDLRQ";
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return order;
        }

        /// <summary>
        /// Uses HideToCustomization, which moves the board item to the layout's customization list
        /// instead of deleting it.
        /// </summary>
        public void ShowHideBoard(bool Show = false)
        {
            if (CacheManager.CacheManager.IsInvestorCacheEnabled == false)
            {
                layBoard.HideToCustomization();
            }
        }

        /// <summary>
        /// Rebinds products before segments, because the segment key uses the product text.
        /// Exchange "ALL" clears and locks the symbol.
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                BindProduct();
                BindSegment();

                if (cmbExchange.EditValue != null)
                {
                    if ((cmbExchange.EditValue).Equals("ALL")) { cmbScript.EditValue = null; cmbScript.Enabled = false; }
                    else { cmbScript.Enabled = true; }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebinds products for the current exchange text. "ALL" is appended only when the list
        /// lacks one and has zero or more than one entry. For example, three products become four
        /// entries with ALL last, while a single product is left alone. When a product was already
        /// chosen, the first row is reselected.
        /// </summary>
        private void BindProduct()
        {
            try
            {
                cmbProduct.BindControl(cmbExchange.Text);


                BindingList<FenbenorEnum> bl = (cmbProduct.DataSource as BindingList<FenbenorEnum>);
                bool hasAllEntry = false;
                foreach (FenbenorEnum gm in bl)
                {
                    if (gm.DisplayString.Equals("ALL")) { hasAllEntry = true; break; }
                }

                if (hasAllEntry == false)
                {
                    if ((cmbProduct.DataSource as BindingList<FenbenorEnum>).Count == 0 || (cmbProduct.DataSource as BindingList<FenbenorEnum>).Count > 1)
                    {
                        (cmbProduct.DataSource as BindingList<FenbenorEnum>).Add(GetAllOption("ALL"));
                    }
                }
                if (cmbProduct.EditValue != null)
                {
                    cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Looks up the segment cache by the exchange display name and product text; exchange "A"
        /// with product "EQUITY" gives key "A_EQUITY". Inactive segments are dropped. An unknown
        /// key yields an empty list. "ALL" with a blank API value is added only when the product is
        /// "ALL".
        /// </summary>
        private void BindSegment()
        {

            BindingList<FenbenorEnum> Segments = new BindingList<FenbenorEnum>();
            BindingList<FenbenorEnum> activeSegments = new BindingList<FenbenorEnum>();

            try
            {
                Segments = new BindingList<FenbenorEnum>();
                activeSegments = new BindingList<FenbenorEnum>();

                if (CacheManager.CacheManager.Segment.ContainsKey(GetExchangeProdKey()))
                {
                    Segments = CacheManager.CacheManager.Segment[GetExchangeProdKey()];
                    foreach (FenbenorEnum item in Segments)
                    {
                        if (item.Active == true)
                        {
                            activeSegments.Add(item);
                        }
                    }
                }

                if (cmbProduct.Text.Equals("ALL"))
                {
                    activeSegments.Add(GetAllOption(" "));
                }

                cmbSegment.BindControl(activeSegments);
                // Reselects the first segment only when one was already chosen, so an empty combo
                // stays empty.
                if (cmbSegment.EditValue != null)
                {
                    cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            Segments = null;
            activeSegments = null;
        }

        /// <summary>
        /// Builds an active "ALL" entry with the given API value. Callers pass a blank for
        /// exchanges and segments and "ALL" for products.
        /// </summary>
        private FenbenorEnum GetAllOption(string APIValue)
        {
            FenbenorEnum item = new FenbenorEnum();
            try
            {

                item.Active = true;
                item.DisplayString = "ALL";
                item.APIValue = APIValue;
                item.APISize = 4;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return item;
        }

        /// <summary>
        /// Same exchange-display/product-text key as GetExchangeProdKey; it is used to bind
        /// symbols. It is empty when no exchange is selected.
        /// </summary>
        private string GetExchangeProdAPIKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            else
            {
                return "";
            }
        }

        private string GetExchangeProdKey()
        {
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Process Language File
        /// </summary>
        private void ProcessLanguageFile()
        {
            try
            {
                String rValue = null;


                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    rValue = CacheManager.CacheManager.LanguageResource.GetString("Exchange");
                    if (rValue != null) { layExchange.Text = rValue; }



                    rValue = CacheManager.CacheManager.LanguageResource.GetString("Product");
                    if (rValue != null) { layProduct.Text = rValue; }

                    rValue = CacheManager.CacheManager.LanguageResource.GetString("Symbol");
                    if (rValue != null) { laySymbol.Text = rValue; }

                    rValue = CacheManager.CacheManager.LanguageResource.GetString("OrderType");
                    if (rValue != null) { layOrderType.Text = rValue; }

                    rValue = CacheManager.CacheManager.LanguageResource.GetString("Segment");
                    if (rValue != null) { laySegment.Text = rValue; }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Value and display member are both the display string, so EditValue is "BUY", "SELL" or
        /// "ALL", and DropDownRows 3 shows all three without scrolling.
        /// </summary>
        private void PopulateOrderType()
        {
            try
            {

                DevExpress.XtraEditors.Controls.LookUpColumnInfo column = new DevExpress.XtraEditors.Controls.LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Exchange");
                cmbOrderType.Properties.Columns.Add(column);
                BindingList<FenbenorEnum> orderSide = new BindingList<FenbenorEnum>();
                FenbenorEnum side = new FenbenorEnum();
                side.DisplayString = "BUY";
                side.APISize = 1;
                side.APIValue = "1";
                orderSide.Add(side);
                side = new FenbenorEnum();
                side.DisplayString = "SELL";
                side.APISize = 1;
                side.APIValue = "2";
                orderSide.Add(side);

                side = new FenbenorEnum();
                side.DisplayString = "ALL";
                side.APISize = 1;
                side.APIValue = " ";
                orderSide.Add(side);

                cmbOrderType.Properties.DataSource = orderSide;
                cmbOrderType.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                cmbOrderType.Properties.ValueMember = CacheManager.CacheManager.DisplayString;

                cmbOrderType.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                cmbOrderType.Properties.PopupFormMinSize = new Size(10, 10);
                cmbOrderType.Properties.PopupWidth = 0;
                cmbOrderType.Properties.DropDownRows = 3;
                cmbOrderType.Properties.ShowFooter = false;
                cmbOrderType.Properties.ShowHeader = false;
                cmbOrderType.Properties.SearchMode = SearchMode.AutoFilter;
                cmbOrderType.Properties.AutoSearchColumnIndex = 0;

                // ForceInitialize applies the new data source and columns immediately, before the
                // combo is first shown.
                cmbOrderType.Properties.ForceInitialize();

                column = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a StockInfo whose display name, exchange and symbol are all "ALL".
        /// </summary>
        private StockInfo GetAllStockBindingOption()
        {
            StockInfo stockBindingItem = new StockInfo();

            try
            {
                stockBindingItem.DisplayName = "ALL";
                stockBindingItem.ExDestination = "ALL";
                stockBindingItem.UniqueSymbol = "ALL";


            }
            catch (Exception)
            {
            }

            return stockBindingItem;
        }
        #endregion


    }

}
