/*
 * Sets up an order-entry user control and handles its bond-style "compute" request. Every
 * constructor runs the same core sequence: InitializeComponent, then, outside design mode, handler
 * wiring, control setup, an optional script selection, the button caption taken from Side, book
 * setup, a grid filter built on IsFiltered, and a bold summary font. Handlers are attached with a
 * remove-then-add pair, so calling SubscribeEvents again never stacks duplicate subscriptions. The
 * compute button checks the option and field inputs in a fixed order, stops at the first failure
 * with a message, and otherwise calls SendComputeRequest.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using System.Drawing;
using System.ComponentModel;
using FenbeNor.VersionControler;
using FenbeNor.BaseControls.Controls;
using System.Data;
using Dapfor.Net.Ui;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IOrderEntry
    {
        /// <summary>
        /// Runs the core setup with no preselected script. The empty catch discards any exception,
        /// so a step that throws skips every step after it; for example, _filter and _summaryFont
        /// could then stay unassigned.
        /// </summary>
        public OrderEntry()
        {
            try
            {
                InitializeComponent();
                // In the designer only InitializeComponent runs, so no handlers, cache
                // subscriptions or data binding are set up there.
                if (!DesignMode)
                {
                    SubscribeEvents();
                    InitControls();
                    // The place-order caption comes from Side, so whatever Side returns at this
                    // point is what the user sees first.
                    btnPlaceOrder.Text = Side;
                    InitBook();
                    // The grid gets a filter that wraps IsFiltered as its callback, so row
                    // visibility in txGrid is decided by IsFiltered.
                    _filter = new Filter(new Filter.Callback(IsFiltered));
                    txGrid.Filter = _filter;
                    // Builds a bold font with the control's own family and point size, so summary
                    // text matches the control's size but stands out.
                    _summaryFont = new System.Drawing.Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same as the default constructor, but it applies an exchange/product/status/board
        /// selection through PopulateScript first.
        /// </summary>
        public OrderEntry(string Exchange, string Product, string ScriptStatus, string Board)
        {
            try
            {
                InitializeComponent();
                if (!DesignMode)
                {
                    SubscribeEvents();
                    InitControls();
                    // PopulateScript runs after SubscribeEvents and InitControls, so the
                    // edit-value handlers are already attached when the selection is applied.
                    PopulateScript(Exchange, Product, ScriptStatus, Board);
                    btnPlaceOrder.Text = Side; 
                    InitBook();
                    _filter = new Filter(new Filter.Callback(IsFiltered));
                    txGrid.Filter = _filter;
                    _summaryFont = new System.Drawing.Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Unlike the other constructors, this one has no try/catch, so any exception during setup
        /// reaches the caller.
        /// </summary>
        public OrderEntry(string Exchange, string Product, string ScriptStatus, string Board, OrderVerb Verb)
        {
            InitializeComponent();
            if (!DesignMode)
            {
                SubscribeEvents();
                InitControls();
                PopulateScript(Exchange, Product, ScriptStatus, Board);
                // m_OrderVerb is stored before the caption is read from Side, and after
                // PopulateScript has run.
                m_OrderVerb = Verb;
                btnPlaceOrder.Text = Side;
                // Here the summary font is created before InitBook, while the other constructors
                // create it after the filter.
                _summaryFont = new System.Drawing.Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
                InitBook();
                _filter = new Filter(new Filter.Callback(IsFiltered));
                txGrid.Filter = _filter;
            }
        }

        /// <summary>
        /// Binds the product combo to a caller-supplied list instead of its default source, then
        /// picks the first entry of each default combo.
        /// </summary>
        public OrderEntry(string Exchange, string Product, string ScriptStatus, string Board, BindingList<FenbenorEnum> Data)
        {
            try
            {
                InitializeComponent();
                if (!DesignMode)
                {
                    SubscribeEvents();
                    InitControls();
                    // The flag is raised before the product combo is bound to Data, so anything
                    // that checks bOverrideProdBind during binding or population already sees the
                    // override.
                    bOverrideProdBind = true;
                    cmbProduct.BindControl(Data);
                    PopulateScript(Exchange, Product, ScriptStatus, Board);
                    btnPlaceOrder.Text = Side;
                    // GetDataSourceValue with index 0 picks the value-member field of the first
                    // data-source row, so price type, segment and fill type all default to their
                    // first entry.
                    cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                    cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                    cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);
                    // BindControls runs only after the three default selections are set, so it
                    // sees those values.
                    BindControls(false);
                    InitBook();
                    _filter = new Filter(new Filter.Callback(IsFiltered));
                    txGrid.Filter = _filter;
                    _summaryFont = new System.Drawing.Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
                    // The remove-then-add pair leaves exactly one cmbCommission focus handler,
                    // even if one was already attached.
                    cmbCommission.GotFocus -= new EventHandler(cmbCommission_GotFocus); 
                    cmbCommission.GotFocus += new EventHandler(cmbCommission_GotFocus); 
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Follows the same sequence as the constructor above: an overridden product list, the
        /// first-entry defaults, and the commission focus handler.
        /// </summary>
        public OrderEntry(string Exchange, string Product, string ScriptStatus, string Board, string Settlement, BindingList<FenbenorEnum> Data)
        {
            try
            {
                InitializeComponent();       
                if (!DesignMode)
                {
                    SubscribeEvents();
                    InitControls();
                    bOverrideProdBind = true;
                    cmbProduct.BindControl(Data);
                    PopulateScript(Exchange, Product, ScriptStatus, Board);
                    btnPlaceOrder.Text = Side;
                    cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                    cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                    cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);
                    BindControls(false);
                    InitBook();
                    _filter = new Filter(new Filter.Callback(IsFiltered));
                    txGrid.Filter = _filter;
                    _summaryFont = new System.Drawing.Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
                    cmbCommission.GotFocus -= new EventHandler(cmbCommission_GotFocus);
                    cmbCommission.GotFocus += new EventHandler(cmbCommission_GotFocus);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Colors are copied once the control has loaded, when the child controls have their final
        /// appearance.
        /// </summary>
        private void OrderEntry_Load(object sender, EventArgs e)
        {
            SetLookAndFeel();
        }

        private void OrderEntry_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Scales the commission value by 100 each time the field gains focus. For example, 0.05 is
        /// read as a double and written back as 5.
        /// </summary>
        private void cmbCommission_GotFocus(object sender, EventArgs e)
        {
            double dblComm = FenbeNor.CacheManager.CacheManager.GetDoubleValue(cmbCommission.EditValue);
            cmbCommission.EditValue = dblComm * 100;
        }

        #region LookAndFeel

        /// <summary>
        /// Copies colors between controls: the control's ForeColor goes to the transactions group
        /// header, and the script combo's BackColor goes to the buying power and holdings captions.
        /// </summary>
        private void SetLookAndFeel()
        {
            lcgTransactions.AppearanceGroup.ForeColor = this.ForeColor;
            layBuyingPower.AppearanceItemCaption.BackColor = cmbScript.BackColor;
            layHoldings.AppearanceItemCaption.BackColor = cmbScript.BackColor;
        }

        /// <summary>
        /// Re-applies the copied colors whenever the look-and-feel style changes, so the captions
        /// keep matching the skin.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            SetLookAndFeel();
        }
        #endregion

        #region Event Handlers Subscription
        /// <summary>
        /// Public and safe to call more than once: each handler is removed before it is added, so
        /// each one stays subscribed exactly once.
        /// </summary>
        public void SubscribeEvents()
        {
            // Look & Feel Events
            LookAndFeel.StyleChanged -= new EventHandler(LookAndFeel_StyleChanged);
            LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

            cmbSide.EditValueChanged -= new EventHandler(cmbSide_EditValueChanged);
            cmbSide.EditValueChanged += new EventHandler(cmbSide_EditValueChanged);

            cmbExchange.EditValueChanged -= new EventHandler(cmbExchange_EditValueChanged);
            cmbExchange.EditValueChanged += new EventHandler(cmbExchange_EditValueChanged);

            cmbScript.EditValueChanged -= new EventHandler(cmbScript_EditValueChanged);
            cmbScript.EditValueChanged += new EventHandler(cmbScript_EditValueChanged);

            cmbProduct.EditValueChanged -= new EventHandler(cmbProduct_EditValueChanged);
            cmbProduct.EditValueChanged += new EventHandler(cmbProduct_EditValueChanged);

            cmbPriceType.EditValueChanged -= new EventHandler(cmbPriceType_EditValueChanged);
            cmbPriceType.EditValueChanged += new EventHandler(cmbPriceType_EditValueChanged);

            cmbSegment.EditValueChanged -= new EventHandler(cmbSegment_EditValueChanged);
            cmbSegment.EditValueChanged += new EventHandler(cmbSegment_EditValueChanged);

            cmbFillType.EditValueChanged -= new EventHandler(cmbFillType_EditValueChanged);
            cmbFillType.EditValueChanged += new EventHandler(cmbFillType_EditValueChanged);

            btnPlaceOrder.Click -= new EventHandler(btnPlaceOrder_Click);
            btnPlaceOrder.Click += new EventHandler(btnPlaceOrder_Click);

            btnClear.Click -= new EventHandler(btnClear_Click);
            btnClear.Click += new EventHandler(btnClear_Click);

            cmbInvestor.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(Investor_EditValueChanging);
            cmbInvestor.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(Investor_EditValueChanging);

            cmbInvestor.EditValueChanged -= new EventHandler(cmbInvestor_EditValueChanged);
            cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);

            txtDisscQty.Spin -= new DevExpress.XtraEditors.Controls.SpinEventHandler(txtDisscQty_Spin);
            txtDisscQty.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(txtDisscQty_Spin);

            // PriceTypeClick is this control's own event, so PriceTypeSelect is handled internally
            // as well as by any outside subscribers.
            PriceTypeClick -= new FenbeNor.ObjectFactory.ButtonClick(PriceTypeSelect);
            PriceTypeClick += new FenbeNor.ObjectFactory.ButtonClick(PriceTypeSelect);

            txtQty.EditValueChanged -= new EventHandler(txtQty_EditValueChanged);
            txtQty.EditValueChanged += new EventHandler(txtQty_EditValueChanged);

            txtPrice.EditValueChanged -= new EventHandler(txtPrice_EditValueChanged);
            txtPrice.EditValueChanged += new EventHandler(txtPrice_EditValueChanged);

            btnStockHolding.Click -= new EventHandler(btnStockHolding_Click);
            btnStockHolding.Click += new EventHandler(btnStockHolding_Click);
            cmbBoard.EditValueChanged -= new EventHandler(cmbBoard_EditValueChanged);
            cmbBoard.EditValueChanged += new EventHandler(cmbBoard_EditValueChanged);

            cmdClearInvestorCache.Click -= new EventHandler(cmdClearInvestorCache_Click);
            cmdClearInvestorCache.Click += new EventHandler(cmdClearInvestorCache_Click);

            cmdCompute.Click -= new EventHandler(cmdCompute_Click);
            cmdCompute.Click += new EventHandler(cmdCompute_Click);

            chkShortSell.CheckedChanged -= new EventHandler(chkShortSell_CheckedChanged);
            chkShortSell.CheckedChanged += new EventHandler(chkShortSell_CheckedChanged);

            txLayoutControl1.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
            txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
            // ServerDataRecived is a static event, so this subscription keeps a reference to this
            // control from the static event until the handler is removed.
            FenbeNor.CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            FenbeNor.CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
        }

        /// <summary>
        /// Acts only when the product text is not "EQUITY"; for that product, clicking does
        /// nothing. Any exception is logged rather than shown.
        /// </summary>
        private void cmdCompute_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbProduct.Text != "EQUITY")
                {
                    // At least one of price, yield or effective yield must be checked. Focus goes
                    // to the checkbox of the first enabled input, in that order.
                    if (!chkPrice.Checked && !chkYield.Checked && !chkEffectYield.Checked)
                    {
                        XtraMessageBox.Show("Select the valid option Price / Yield / Effective Yield", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (txtPrice.Enabled)
                        {
                            chkPrice.Focus();
                        }
                        else if (cmbYield.Enabled)
                        {
                            chkYield.Focus();
                        }
                        else if (cmbEffectiveYield.Enabled)
                        {
                            chkEffectYield.Focus();
                        }
                        return;
                    }
                    if (txtPrice.EditValue != null)
                    {
                        // TryParse writes 0 when the text is not numeric, so "abc" gives a price
                        // of 0 with no message. The same holds for commission and both yields.
                        Double.TryParse(txtPrice.EditValue.ToString(), out dblprice);
                    }
                    else
                    {
                        dblprice = 0;
                    }
                    if (cmbCommission.EditValue != null)
                    {
                        Double.TryParse(cmbCommission.EditValue.ToString(), out dblCommission);
                    }
                    else
                    {
                        dblCommission = 0;
                    }
                    if (cmbYield.EditValue != null)
                    {
                        Double.TryParse(cmbYield.EditValue.ToString(), out dblYield);
                    }
                    else
                    {
                        dblYield = 0;
                    }
                    if (cmbEffectiveYield.EditValue != null)
                    {
                        Double.TryParse(cmbEffectiveYield.EditValue.ToString(), out dblEffYield);
                    }
                    else
                    {
                        dblEffYield = 0;
                    }

                    if (txtQty.EditValue != null)
                    {
                        // The quantity is parsed as Int64, so "10.5" or "abc" fails and becomes 0,
                        // which the quantity check below rejects.
                        Int64.TryParse(txtQty.EditValue.ToString(), out IntQty);
                    }
                    else
                    {
                        IntQty = 0;
                    }
                    // Each validation message is stored as "text~caption" and split on '~'. arr[0]
                    // becomes the message body and arr[1] the dialog title, and a default is
                    // assigned on first use when the field is null.
                    string[] arr = null;
                    // The required selections are checked in a fixed order: exchange, product,
                    // board, symbol, settlement. The first empty one shows a message, takes focus,
                    // and ends the click.
                    if (cmbExchange.Text == "")
                    {
                        if (m_ValidExchange == null)
                        {
                            m_ValidExchange = "Select the valid exchange~Order Entry";
                        }
                        arr = m_ValidExchange.Split('~');
                        XtraMessageBox.Show(arr[0], arr[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cmbExchange.Focus();
                        return;
                    }

                    if (cmbProduct.Text == "")
                    {
                        if (m_ValidProduct == null)
                        {
                            m_ValidProduct = "Select the valid product~Order Entry";
                        }
                        arr = m_ValidProduct.Split('~');
                        XtraMessageBox.Show(arr[0], arr[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cmbProduct.Focus();
                        return;
                    }
                    if (cmbBoard.Text == "")
                    {
                        if (m_ValidBoard == null)
                        {
                            m_ValidBoard = "Select the valid board~Order Entry";
                        }
                        arr = m_ValidBoard.Split('~');
                        XtraMessageBox.Show(arr[0], arr[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cmbBoard.Focus();
                        return;
                    }
                    if (cmbScript.Text == "")
                    {
                        if (m_ValidSym == null)
                        {
                            m_ValidSym = "Select the valid symbol~Order Entry";
                        }
                        arr = m_ValidSym.Split('~');
                        XtraMessageBox.Show(arr[0], arr[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The symbol combo is both focused and selected, so the user can type into
                        // it straight away.
                        cmbScript.Focus(); cmbScript.Select();
                        return;
                    }
                    if (cmbSettlement.Text == "")
                    {
                        if (m_ValidSettlement == null)
                        {
                            m_ValidSettlement = "Select the valid settlement~Order Entry";
                        }
                        arr = m_ValidSettlement.Split('~');
                        XtraMessageBox.Show(arr[0], arr[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cmbSettlement.Focus();
                        return;
                    }
                    // Zero or negative quantities, including any that failed to parse, are
                    // rejected. This message has no '~' split and always uses "Order Entry" as its
                    // title.
                    if (IntQty <= 0)
                    {
                        if (m_Validqty == null)
                        {
                            m_Validqty = "Enter the valid quantity";
                        }
                        XtraMessageBox.Show(m_Validqty, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtQty.Focus();
                        return;
                    }
                    else
                    {
                        // A positive quantity must also pass IsValidQtyLot; when it returns false,
                        // no compute request is sent.
                        if (!IsValidQtyLot())
                        {
                            return;
                        }
                    }
                    // Reached only when every check above has passed; the request is sent with a
                    // null argument.
                    SendComputeRequest(null);
                }
            }
            catch (Exception e1)
            {
                Log4FenbeNor.LogError(e1.ToString());
            }
        }
        #endregion
    }
}
