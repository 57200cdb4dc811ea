/*
 * Holds the state of an order entry user control. Most fields pair DevExpress layout items with
 * input controls for product, board, script, side, quantity, price, validity, investor and yield
 * figures. The rest hold cached numbers, deviation flags, event-handler delegates and popup menu
 * objects. The Dispose override first detaches the control from the CacheManager.ServerDataRecived
 * event, then releases the designer component container, and only then hands off to the base
 * class, so teardown happens in that order.
 */
namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using Dapfor.Net.Ui;
    using FenbeNor.BaseControls;
    using FenbeNor.BaseControls.Controls;
    using FenbeNor.BaseUI.Common;
    using FenbeNor.CacheManager;
    using FenbeNor.Interfaces;
    using FenbeNor.ObjectFactory;
    using FenbeNor.ObjectFactory.Transactional;
    using FenbeNor.UIFocusHelper;
    using FenbeNor.Utilities;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Label = FenbeNor.BaseControls.Controls.Label;
    using CheckBox = FenbeNor.BaseControls.Controls.CheckBox;
    using LinkLabel = FenbeNor.BaseControls.Controls.LinkLabel;

    public partial class OrderEntry : XtraUserControl, IOrderEntry
    {
        private ScriptOperations m_ScriptOperations;
        /// <summary>
        /// Typed as OperationCompeled, the same delegate type as m_OperationCompeled further down,
        /// so the two fields can hold different handlers.
        /// </summary>
        private OperationCompeled m_ScriptOperationCompeled;
        /// <summary>
        /// This is a public field rather than a property, so the Windows Forms designer does not
        /// list it in its property grid. It starts as true for every new instance.
        /// </summary>
        public bool CycleThroughOwnControls = true;
        private int _parentHeight;
        private string _oEKey;
        private string m_ValidSettlement;
        private string m_strContraBrokerID;
        private string m_strAlphaNumeric;
        private string m_strBrokerReference;
        private string m_strInvalidValidityDate;
        private string m_strAlertPrice;
        private string m_strAlertQty;
        /// <summary>
        /// These numeric fields carry per-order values as plain fields. Their types do not follow
        /// their prefixes: IntPrice is a double, and IntQty and lDisscQty are long while
        /// Intdisscqty, IntMQty and DiscQty are int. Copying a long into one of the int fields
        /// therefore needs an explicit cast, which can truncate large quantities.
        /// </summary>
        private double dbltrigprice;
        private double dblYield;
        private double dblEffYield;
        private double dblCommission;
        private int Intdisscqty;
        private int IntPriceProtect;
        private long IntQty;
        private int IntMQty;
        private double IntPrice;
        private string Side;
        private long lDisscQty;
        private int DiscQty;
        /// <summary>
        /// This is the designer component container. It may be null, which is why Dispose checks it
        /// before disposing it.
        /// </summary>
        private IContainer components;
        private EmptySpaceItem emptySpaceItem5;
        private EmptySpaceItem emptySpaceItem6;
        private EmptySpaceItem emptySpaceItem7;
        private TxLayoutControlCustomColor txLayoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ProductCombo cmbProduct;
        private LayoutControlItem lciProduct;
        private BoardCombo cmbBoard;
        private LayoutControlItem lciBoard;
        private ScriptCombo cmbScript;
        private LayoutControlItem lciScript;
        private TxBuySellCombo cmbSide;
        private LayoutControlItem lciSide;
        private QuantityTextBox txtQty;
        private LayoutControlItem lciQuantity;
        private PriceTextBox txtPrice;
        private LayoutControlItem lciPrice;
        private RemarksTextBox txtValue;
        private LayoutControlItem lciValue;
        private FillType cmbFillType;
        private LayoutControlItem lciFillType;
        private TxDatePicker dtValidityDate;
        private LayoutControlItem lciValidityDate;
        private PriceType cmbPriceType;
        private LayoutControlItem lciPriceType;
        private PriceTextBox txtTriggerPrice;
        private LayoutControlItem lciTriggerPrice;
        private RemarksTextBox txtSettlorID;
        private LayoutControlItem lciSettlorID;
        private InvestorCombo cmbInvestor;
        private LayoutControlItem lciInvestor;
        private CommandButton cmdClearInvestorCache;
        private LayoutControlItem lciClearInvestorCache;
        private Label lblInvestorName;
        private LayoutControlItem lciInvestorName;
        private ComboBoxEdit cmbBrokerClient;
        private LayoutControlItem lciBrokerClient;
        private CommandButton btnStockHolding;
        private LayoutControlItem lciStockHolding;
        private CommandButton btnClear;
        private LayoutControlItem lciClear;
        private QuantityTextBox txtDisscQty;
        private QuantityTextBox txtMinFill;
        private TextEdit txtProtectPercent;
        private TextEdit txtRefID;
        private TxGrid txGrid;
        private LayoutControlGroup lcgTransactions;
        private LayoutControlItem layoutControlItem1;
        private HeaderBookDetails BookDetails;
        private LayoutControlItem layoutControlItem2;
        private HeaderOrderBookSettings BookSettings;
        private LayoutControlItem layoutControlItem3;
        private CommandButton btnPlaceOrder;
        private LayoutControlItem lciPlaceOrder;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem11;
        private ExchangeCombo cmbExchange;
        private LayoutControlItem lciExchange;
        private SegmentCombo cmbSegment;
        private LayoutControlItem lciSegment;
        private OrderEntryHeader OrderEntryHeader;
        private LayoutControlItem lciOrderEntryHeader;
        private FenbeNor.BaseControls.Controls.SettlementType cmbSettlement;
        private LayoutControlItem laySettlementType;
        private CommandButton cmdCompute;
        private LayoutControlItem layCompute;
        private EmptySpaceItem emptySpaceItem13;
        private CheckBox chkPrice;
        private LayoutControlItem layChkPrice;
        private Label lblQty;
        private LayoutControlItem layoutControlItem7;
        private Label lblPrice;
        private Label lblValue;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem5;
        private Label lblSide;
        private LayoutControlItem layoutControlItem9;
        private PriceTextBox cmbCseFees;
        private LayoutControlItem layCmbCseFees;
        private PriceTextBox cmbEffectiveYield;
        private PriceTextBox cmbYield;
        private PriceTextBox cmbCommission;
        private LayoutControlItem layCmbCommission;
        private LayoutControlItem layCmbYield;
        private LayoutControlItem layCmbEffYield;
        private Label lblCseFees;
        private Label lblCommission;
        private CheckBox chkYield;
        private Label lblYield;
        private LayoutControlItem laylblYield;
        private LayoutControlItem layChkYield;
        private LayoutControlItem laylblCommission;
        private LayoutControlItem laylblCseFees;
        private Label lblEffectiveYield;
        private LayoutControlItem laylblEffYield;
        private CheckBox chkEffectYield;
        private LayoutControlItem layChkEffYield;
        private RemarksTextBox rtbRemarks;
        private LayoutControlItem layRemarks;
        private EmptySpaceItem emptySpaceItem12;
        private Label txtHoldings;
        private Label txtBuyingPower;
        private LayoutControlItem layBuyingPower;
        private LayoutControlItem layHoldings;
        private CommandButton cmdCreateCustodialInvestor;
        private LayoutControlItem lciCreateCustodian;
        private TxLinkControl cmbLinkColor;
        private LayoutControlItem layoutControlItem6;
        private LinkLabel lnkTradingHolidays;
        private CheckBox chkShortSell;
        private LayoutControlItem layShortSell;
        private LayoutControlItem lciDisscQty;
        private LayoutControlItem lciMinFill;
        private LayoutControlItem lciProtectPerc;
        private LayoutControlItem lciBrokerRef;
        private EmptySpaceItem emptySpaceItem1;
        private PriceTextBox txtDirtyPrice;
        private LayoutControlItem layDirtyPrice;
        private EmptySpaceItem emptySpaceItem2;
        private bool bOverrideProdBind;
        /// <summary>
        /// The price and quantity deviation flags are plain bools, so each starts as false when the
        /// control is created.
        /// </summary>
        private bool isPriceDeviated;
        private bool isQtyDeviated;
        private ScriptChanged m_ScriptChanged;
        private ButtonClick m_ButtonClick;
        private ItemClickEventHandler m_MenuItemClick;
        /// <summary>
        /// Setting this to null explicitly gives the same value the runtime would assign to an
        /// unset reference field.
        /// </summary>
        private Orders m_Orders = null;
        private bool isSymbolLTPUpdatedOnce;
        /// <summary>
        /// One ComputeYield instance is created per control, in the field initialisers that run
        /// before any constructor body.
        /// </summary>
        private ComputeYield ObjCompute = new ComputeYield();
        private InstrumentMaster _SelectedScript;
        private TxForm ObjBulkDeleteForm;
        /// <summary>
        /// This is a compile-time string constant, "Modify", so every use is inlined and cannot
        /// change at runtime.
        /// </summary>
        private const string _MODIFY = "Modify";
        private OperationCompeled m_OperationCompeled;
        private ProgressChangedEventHandler m_ProgressChanged;
        /// <summary>
        /// This 10-point bold Microsoft Sans Serif font is built once per control instance at field
        /// initialisation. Font wraps a GDI+ object and implements IDisposable.
        /// </summary>
        private readonly Font _summaryFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
        private Row Objselecteditem;
        private Orders _selectedOrder;
        private string _gridLayoutFile;
        private BaseObject m_RequestObj;
        private bool _IsOrderModifyMode;
        private string m_sRequestType;
        private TxPopupMenu objPopupMenu;
        private TxBarManager ObjMenuManager;
        /// <summary>
        /// Because it is readonly, _filter can only be assigned in a field initialiser or a
        /// constructor of this class. After construction the reference stays fixed, though the
        /// object it points to can still change.
        /// </summary>
        private readonly Filter _filter;
        /// <summary>
        /// These two constants hold the same text as the DevExpress type names BarSubItem and
        /// BarButtonItem. That lets the code compare them against a bar item's type name as plain
        /// strings.
        /// </summary>
        private const string SUB_ITEM = "BarSubItem";
        private const string BUTTON_ITEM = "BarButtonItem";

        /// <summary>
        /// The standard dispose pattern: disposing is true when called through Dispose() and false
        /// on the finaliser path. Only the true path releases managed components here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This unsubscribe runs on both the disposing and finaliser paths. Removing a newly
            // built delegate works because delegates compare equal when their target and method
            // match. If the handler was never added, the removal does nothing. Without this line,
            // the event's publisher would keep a reference to this control and could still call
            // its handler after disposal.
            CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            // The container is disposed only for an explicit dispose, because the finaliser must
            // not touch other managed objects. The null check covers a container that was never
            // created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base call comes last, so XtraUserControl releases its window handle and child
            // controls after this class has detached and released its own resources.
            base.Dispose(disposing);
        }
    }
}
