/*
 * Builds a position grid control for a market screen and, in its parameterized constructor, picks
 * what the trade, order and P&L grid views show from the name of the menu item that opened it.
 * There are five trios of binding lists (order, P&L, trade), one per asset class, so the menu name
 * decides which trio the three shared grid views bind to. The header's request object and book
 * type are set to match. The two order-summary menus instead fill the grids from computed
 * summaries or the local position cache, and they disable the investor selector. The public events
 * pass subscriptions on to private delegate fields, and the properties expose the request object,
 * request type and permission flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.Utilities;
using FenbeNor.BaseControls;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;

using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using DevExpress.XtraBars;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Market
{
    /// <summary>
    /// Defines a Position Win Form. This is basically used to show the position in a grid. 
    /// </summary>
    public partial class Positions : XtraUserControl, IPersistentWidget
    {
        #region Member Variables
        
        /// <summary>
        /// Starts empty and is replaced by the caller's DataSource in every recognized menu branch;
        /// with any other menu name it stays this empty list.
        /// </summary>
        BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        private GridSettingsMaster _gridSettingMasterPLView = new GridSettingsMaster();
        /// <summary>
        /// These fifteen lists start empty, and the constructor binds at most one asset class's
        /// trio of them to the grids.
        /// </summary>
        BindingList<BaseObject> EQDerivPositionOrderView = new BindingList<BaseObject>();
        BindingList<BaseObject> EQDerivPositionPLView = new BindingList<BaseObject>();
        BindingList<BaseObject> EQDerivPositionTradeView = new BindingList<BaseObject>();
        BindingList<BaseObject> EQPositionOrderView = new BindingList<BaseObject>();
        BindingList<BaseObject> EQPositionPLView = new BindingList<BaseObject>();
        BindingList<BaseObject> EQPositionTradeView = new BindingList<BaseObject>();
        BindingList<BaseObject> DEBTPositionOrderView = new BindingList<BaseObject>();
        BindingList<BaseObject> DEBTPositionPLView = new BindingList<BaseObject>();
        BindingList<BaseObject> DEBTPositionTradeView = new BindingList<BaseObject>();
        BindingList<BaseObject> CommodityPositionOrderView = new BindingList<BaseObject>();
        BindingList<BaseObject> CommodityPositionPLView = new BindingList<BaseObject>();
        BindingList<BaseObject> CommodityPositionTradeView = new BindingList<BaseObject>();
        BindingList<BaseObject> CurrencyPositionOrderView = new BindingList<BaseObject>();
        BindingList<BaseObject> CurrencyPositionPLView = new BindingList<BaseObject>();
        BindingList<BaseObject> CurrencyPositionTradeView = new BindingList<BaseObject>();

        #endregion
        #region Public Events
        ///<summary>
        /// Fires when the process is completed
        ///</summary>
        [Description("Fires when the process is completed")]
        [Category("Action")]
        public event ProgressChangedEventHandler ProcessCompleted
        {
            // The public events forward to the private delegates m_ProcessCompleted to m_QuickOrderEntry, so subscribers attach
            // to those fields.
            add { m_ProcessCompleted += value; }
            remove { m_ProcessCompleted -= value; }
        }
        /// <summary>
        /// UIRequestRaised and OperationCompleted share the OperationCompeled delegate type but
        /// forward to separate fields, so subscribing to one does not subscribe to the other.
        /// </summary>
        public event OperationCompeled UIRequestRaised
        {
            add { m_UIRequestRaised += value; }
            remove { m_UIRequestRaised -= value; }
        }
        public event OperationCompeled OperationCompleted
        {
            add { m_OperationCompleted += value; }
            remove { m_OperationCompleted -= value; }
        }
        public event ItemClickEventHandler OnMenuClicked
        {
            add { m_MenuClicked += value; }
            remove { m_MenuClicked -= value; }
        }
        public event QuickOrderEntryProcess OnQuickOrderEntry
        {
            add { m_QuickOrderEntry += value; }
            remove { m_QuickOrderEntry -= value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the layout and grid only; no menu name, request object or data source is
        /// assigned, and _sumFormat is left unset here.
        /// </summary>
        public Positions()
        {
            #region Loading Behavior
            InitializeComponent();
            // Created after InitializeComponent so it copies the family and point size of the font
            // the control has at that point, only made bold.
            _summaryFont = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
            LoadPositionGrid();
            #endregion
        }
        
        /// <summary>
        /// The setter replaces the lcMain field reference only; the control previously held there
        /// stays wherever it was already placed.
        /// </summary>
        public TxLayoutControl Layoutcontrol { get { return lcMain; } set { lcMain = value; } }
        public LayoutControlGroup lcgOrderView { get { return lytOrderView; } }

        public bool IsBuySellAllowed
        {
            get { return _isBuySellAllowed; }
            set { _isBuySellAllowed = value; }
        }


        public bool IsDepthAllowed
        {
            get { return _isDepthAllowed; }
            set { _isDepthAllowed = value; }
        }

        /// <summary>
        /// Initializes a new Positions Form
        /// </summary>
        public Positions(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
        {
            // Read before InitializeComponent, so a null e or e.Item throws before any child
            // control exists.
            m_sRequestType = e.Item.Name;
            InitializeComponent();
            _summaryFont = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
            // Default summary format; the currency-derivative branch overrides it with the
            // currency format.
            _sumFormat = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
             
            LoadPositionGrid();

            #region Condition for Showing a Trade View
            // Only the trade grid is rebound here, to the local position cache; the order and P&L
            // grids keep what LoadPositionGrid gave them, and positionHeader1.RequestObject is not
            // set.
            if (e.Item.Name == "MNU_TRADEPOSITION")
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                EQPositionTV.DataSource = CacheManager.CacheManager.GetLocalPositionCache;
                positionHeader1.GetInvestorCombo.Enabled = false;
            }
            #endregion

            // These are separate if statements rather than else-if, but each compares against a
            // distinct literal with ordinal, case-sensitive equality, so at most one branch runs.
            // For example, "MNU_DEBTPOSITIONS" binds the DEBT trio to the EQPosition* views and
            // sets the book type to BOH.
            if (e.Item.Name == "MNU_EQUITYPOSITIONS")
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                positionHeader1.RequestObject = m_RequestObj;
                EQPositionTV.DataSource = EQPositionTradeView;
                EQPositionOV.DataSource = EQPositionOrderView;
                EQPositionPLV.DataSource = EQPositionPLView;
                positionHeader1.RequestObjectType = BookType.Portfolio;
            }

            if (e.Item.Name == "MNU_DEBTPOSITIONS")
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                positionHeader1.RequestObject = m_RequestObj;
                EQPositionTV.DataSource = DEBTPositionTradeView;
                EQPositionOV.DataSource = DEBTPositionOrderView;
                EQPositionPLV.DataSource = DEBTPositionPLView;
                positionHeader1.RequestObjectType = BookType.BOH;
            }

            if (e.Item.Name == "MNU_EQUITYDERIVATIVEPOSITION")
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                positionHeader1.RequestObject = m_RequestObj;
                EQPositionTV.DataSource = EQDerivPositionTradeView;
                EQPositionOV.DataSource = EQDerivPositionOrderView;
                EQPositionPLV.DataSource = EQDerivPositionPLView;
                positionHeader1.RequestObjectType = BookType.FutureAndOption;
            }

            if (e.Item.Name == "MNU_COMMODITYDERIVATIVEPOSITION")
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                positionHeader1.RequestObject = m_RequestObj;
                EQPositionTV.DataSource = CommodityPositionTradeView;
                EQPositionOV.DataSource = CommodityPositionOrderView;
                EQPositionPLV.DataSource = CommodityPositionPLView;
                positionHeader1.RequestObjectType = BookType.Commodities;
            }
            if (e.Item.Name == "MNU_CURRENCYDERIVATIVEPOSITION")
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                positionHeader1.RequestObject = m_RequestObj;
                EQPositionTV.DataSource = CurrencyPositionTradeView;
                EQPositionOV.DataSource = CurrencyPositionOrderView;
                EQPositionPLV.DataSource = CurrencyPositionPLView;
                positionHeader1.RequestObjectType = BookType.CurrencyDerivative;
                // Set after the default at the top of the constructor, so currency-derivative
                // positions are summed with CurrencyFormat instead of NumberFormat.
                _sumFormat = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
            }

            #region Condition for getting the order summwary
            if (e.Item.Name == "MNU_ORDERSUMMARY")
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                // Removing before adding leaves exactly one subscription even if this code runs
                // again. It is attached before the summary is assigned as the data source.
                EQPositionOV.RowAdded -= EQPositionOV_RowAdded;
                EQPositionOV.RowAdded += EQPositionOV_RowAdded;
                EQPositionTV.DataSource = CacheManager.CacheManager.GetLocalPositionCache;
                EQPositionOV.DataSource = ComputeOrderSummary();
                // Called after both grids have their sources; its result is not used as a data
                // source here.
                ComputePositionSummary();
                positionHeader1.GetInvestorCombo.Enabled = false;
            }
            #endregion
            #region Condition for getting the order summwary
            // Differs from MNU_ORDERSUMMARY only in the trade grid, which gets the result of
            // ComputePositionInvSummary instead of the local position cache.
            if (e.Item.Name == "MNU_ORDERSUMMARY_INV")
            {
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                EQPositionOV.RowAdded -= EQPositionOV_RowAdded;
                EQPositionOV.RowAdded += EQPositionOV_RowAdded;
                EQPositionTV.DataSource = ComputePositionInvSummary();
                EQPositionOV.DataSource = ComputeOrderSummary();
                ComputePositionSummary();
                positionHeader1.GetInvestorCombo.Enabled = false;
            }
            #endregion
            #region Condition for showing the position view
            // Runs for every menu name, including ones that matched no branch above.
            lcGrpTradeView.ExpandButtonVisible = false;
            #endregion
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Returns the header's AutoRefresh result unchanged.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            return positionHeader1.AutoRefresh();
        }
        #endregion
        
        #region Public Properties
        /// <summary>
        /// This is used to set / get the request object that was used to trigger 
        /// the request
        /// </summary>
        public BaseObject RequestObject
        {
            get { return m_RequestObj; }
            // Setting this later does not update positionHeader1.RequestObject, which the
            // constructor branches assign separately.
            set { m_RequestObj = value; }
        }
        /// <summary>
        /// Holds the menu item name captured by the constructor; changing it afterwards does not
        /// rebind any grid.
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }
        #endregion
        
    }
}
