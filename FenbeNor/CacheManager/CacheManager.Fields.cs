/*
 * Holds the process-wide state of the static CacheManager: lookup lists of enum-like choices,
 * keyed caches of instruments, investors, orders, positions and market data, settings wrappers, UI
 * helpers, flags and lock objects. Every field is static, so one copy exists per application
 * domain, and any thread that reaches CacheManager reads and changes the same objects. Within this
 * file the field initializers run in textual order, once, when the type is first initialized. Many
 * caches pair a keyed dictionary for lookup with a binding list for grids. These are separate
 * objects, and nothing in the declarations keeps the two sides in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dapfor.Net.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using FenbeNor.BaseControls.Controls;
using FenbeNor.FireBirdDataAccess;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;


namespace FenbeNor.CacheManager
{
    /// <summary>
    /// This class holds all the static properties and method for accessing static properties and methods respectively.
    /// </summary>
    public static partial class CacheManager
    {
        #region TICKER

        /// <summary>
        /// This is a public static string that is neither const nor readonly, so any code can
        /// reassign it. Its starting value is the same text as its name.
        /// </summary>
        public static string DisplayString = "DisplayString";

        #endregion

        #region Fields

        /// <summary>
        /// Starts as the invariant culture, so formatting that goes through this field is
        /// culture-neutral until a different culture is assigned.
        /// </summary>
        private static CultureInfo _appCulture = CultureInfo.InvariantCulture;
        /// <summary>
        /// These are plain mutable ints starting at 12 and 100. They are not const, so readers get
        /// whatever value was last assigned at run time.
        /// </summary>
        private static int _INV_CODE_LENGTH = 12;
        private static int _INV_NAME_LENGTH = 100;
        /// <summary>
        /// These objects carry no data and serve only as monitor targets. Nothing in a declaration
        /// binds a lock to the data it guards; that pairing exists only in the code that takes the
        /// lock.
        /// </summary>
        private static object _msgCenterlocker = new object();
        private static object _idxlocker = new object();
        /// <summary>
        /// Readonly, so the object used by lock keeps the same identity after type initialization,
        /// and every thread that locks this field waits on the same monitor.
        /// </summary>
        private static readonly object _tradeItemLocker = new object();
        private static readonly object _marketStatusLocker = new object();

        /// <summary>
        /// Public and mutable, starting at true. It is not volatile, so a thread polling it is not
        /// guaranteed to see another thread's write unless a lock or memory barrier sits between
        /// them.
        /// </summary>
        public static bool notProcess = true;
        #region DB Layers
        /// <summary>
        /// Created during type initialization and kept for the life of the process.
        /// </summary>
        private static FenbeNorDBLayer m_ObjDBLayer = new FenbeNorDBLayer();
        #endregion
        #region Serialized Objects
        #endregion
        #region Local Cache
        #region Menu
        /// <summary>
        /// This is a second FenbeNorDBLayer, distinct from m_ObjDBLayer. State set on one instance
        /// is not visible through the other.
        /// </summary>
        private static FenbeNorDBLayer m_ObjMenuDB = new FenbeNorDBLayer();
        private static readonly object _fileLock = new object();
        #endregion
        #endregion


        #region DB Layer for Reading Settings From Database
        /// <summary>
        /// Each settings wrapper is constructed eagerly during type initialization, so these fields
        /// are non-null from the first access.
        /// </summary>
        private static TxEnumMaster m_EnumDB = new TxEnumMaster();
        private static TxGridSettingsMasterWraper m_GridSettingsDB = new TxGridSettingsMasterWraper();
        private static TxMenuMaster m_MenuDB = new TxMenuMaster();
        private static LanguageMasterWrapper m_LanguageDB = new LanguageMasterWrapper();
        /// <summary>
        /// Unlike the wrappers around it, this field starts as null, so a read before a language is
        /// assigned returns null.
        /// </summary>
        private static LanguageMaster m_ActiveLanguage = null;
        private static ServerConfigMaster m_ServerConfig = new ServerConfigMaster();
        private static UIParentMaster m_UIParentsDB = new UIParentMaster();
        #endregion

        #region Exchanges
        /// <summary>
        /// BindingList raises ListChanged on every add, remove or reset so that bound grids
        /// refresh. A change made from a worker thread raises that event on the worker thread, not
        /// the UI thread.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        private static BindingList<FenbenorEnum> m_ObjExchange = new BindingList<FenbenorEnum>();
        #endregion

        #region OrderStatus
        /// <summary>
        /// Like every lookup list here, this one starts empty, so a control bound to it shows no
        /// choices until items are added.
        /// </summary>
        private static BindingList<FenbenorEnum> m_ObjOrderStatus = new BindingList<FenbenorEnum>();
        #endregion

        #region PreOrderStatus
        private static BindingList<FenbenorEnum> m_ObjIPOOrderStatus = new BindingList<FenbenorEnum>();
        #endregion

        #region ClientType

        private static BindingList<FenbenorEnum> m_ObjClientType = new BindingList<FenbenorEnum>();

        #endregion

        #region PaymentOption
        /// <summary>
        /// This is a separate list object from its neighbours; adding an item here does not add it
        /// to any other lookup list.
        /// </summary>
        private static BindingList<FenbenorEnum> m_ObjPaymentOption = new BindingList<FenbenorEnum>();
        #endregion

        #region MFTransactionType
        private static BindingList<FenbenorEnum> m_ObjMFTransactionType = new BindingList<FenbenorEnum>();
        #endregion

        #region MFSeries
        private static BindingList<FenbenorEnum> m_ObjMFSeries = new BindingList<FenbenorEnum>();
        #endregion

        #region MFModify
        private static BindingList<FenbenorEnum> m_ObjMFModifyType = new BindingList<FenbenorEnum>();
        #endregion

        #region DeliveryMode

        /// <summary>
        /// Plain BindingList, as with the other single lookup lists in this file.
        /// </summary>
        private static BindingList<FenbenorEnum> m_ObjDeliveryMode = new BindingList<FenbenorEnum>();
        #endregion

        #region BoardType

        private static BindingList<FenbenorEnum> m_ObjBoardType = new BindingList<FenbenorEnum>();
        #endregion

        #region SettlementType
        private static BindingList<FenbenorEnum> m_ObjSettlementType = new BindingList<FenbenorEnum>();
        #endregion

        #region Frequency
        private static BindingList<FenbenorEnum> m_ObjMFFrequency = new BindingList<FenbenorEnum>();
        #endregion

        #region Menu Disposible
        /// <summary>
        /// A plain Dictionary, so, unlike m_ObjMenu, it is not written out by XML
        /// serialization.
        /// </summary>
        private static Dictionary<string, FenbeNorMenuMaster> m_ObjDMenu = new Dictionary<string, FenbeNorMenuMaster>();
        #endregion

        #region Product
        /// <summary>
        /// Maps a string key to its own BindingList of choices. Each key has a separate list
        /// object, so the same item can be added under several keys independently.
        /// </summary>
        private static SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjProduct = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        #endregion

        #region FillType
        /// <summary>
        /// Same shape as m_ObjProduct: one list of choices per string key.
        /// </summary>
        private static SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjFillType = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        #endregion

        #region PriceType
        private static SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjPriceType = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        #endregion

        #region Board
        private static SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjBoard = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        #endregion

        #region Settlement
        private static SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjSettlement = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        #endregion

        #region Segment
        /// <summary>
        /// Same shape as the product map; keys here are independent of the keys in the other maps.
        /// </summary>
        private static SerializableDictionary<string, BindingList<FenbenorEnum>> m_ObjSegment = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
        #endregion

        #region OrderSubStatus
        /// <summary>
        /// The values are plain strings, not FenbenorEnum items like the lists above.
        /// </summary>
        private static SerializableDictionary<string, BindingList<string>> m_ObjOrderSubStatus = new SerializableDictionary<string, BindingList<string>>();
        #endregion

        #region WorkspaceManager

        /// <summary>
        /// Reaching a single WorkspaceManager takes two string keys, an outer one and an inner one.
        /// </summary>
        private static SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>> _workspacesManager = new SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>>();

        #endregion

        #region Documents

        #endregion

        #region SORTypes
        /// <summary>
        /// Plain BindingList, while the trading-code list just below is a ThreadSafeBindingList.
        /// </summary>
        private static BindingList<FenbenorEnum> m_ObjSORType = new BindingList<FenbenorEnum>();

        #endregion

        #region SOR Trading Code
        /// <summary>
        /// Holds StockInfo items rather than enum-like choices.
        /// </summary>
        private static ThreadSafeBindingList<StockInfo> m_ObjSORTradingCodeInfo = new ThreadSafeBindingList<StockInfo>();
        #endregion

        #region SOR Order Status

        /// <summary>
        /// The status, sub-status and verb lists are three separate BindingList objects of
        /// FenbenorEnum.
        /// </summary>
        private static BindingList<FenbenorEnum> m_ObjSOROrderStatus = new BindingList<FenbenorEnum>();
        #endregion

        #region SOR OrderSubStatus
        private static BindingList<FenbenorEnum> m_ObjSOROrderSubStatus = new BindingList<FenbenorEnum>();
        #endregion

        #region SOR Verb
        private static BindingList<FenbenorEnum> m_ObjSORVerb = new BindingList<FenbenorEnum>();
        #endregion

        #region InvesterDetails

        /// <summary>
        /// Four investor containers sit here: two string-keyed ThreadSafeDictionary maps and two
        /// BindingList lists for binding. Whether a map and a list hold the same investors depends
        /// entirely on the code that fills them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        private static ThreadSafeDictionary<string, EQInvesterDetails> m_ObjInvdetails = new ThreadSafeDictionary<string, EQInvesterDetails>();
        /// <summary>
        /// This map has the same type as m_ObjInvdetails but is a separate object, so an entry here
        /// is not seen through the other map.
        /// </summary>
        private static ThreadSafeDictionary<string, EQInvesterDetails> m_ObjInvCacheddetails = new ThreadSafeDictionary<string, EQInvesterDetails>();
        private static BindingList<EQInvesterDetails> m_InvestorDetailsBinding = new BindingList<EQInvesterDetails>();
        /// <summary>
        /// A plain BindingList, unlike the ThreadSafeDictionary maps above it, so ListChanged fires
        /// on whichever thread changes it.
        /// </summary>
        private static BindingList<EQInvesterDetails> m_InvestorDetailsCachedBinding = new BindingList<EQInvesterDetails>();
        #endregion

        #region INDEXSTATS DETAILS
        /// <summary>
        /// Thread-safe list of index statistics, separate from the string-keyed IndexCache
        /// dictionary below.
        /// </summary>
        private static ThreadSafeBindingList<IndexStatDetailInfo> m_IndexStatDetailsBinding = new ThreadSafeBindingList<IndexStatDetailInfo>();

        #endregion

        #region INDEX STATS STRING DETAILS
        /// <summary>
        /// Typed as BaseObject, so objects of any type derived from it can share this one list.
        /// </summary>
        private static BindingList<BaseObject> m_IndexStatStringBinding = new BindingList<BaseObject>();
        #endregion

        #region SECTORDETAILS

        /// <summary>
        /// Two string-keyed maps of SectorDetails plus a flat list. Dictionary is not safe for
        /// concurrent writers, so writes from more than one thread need a lock around them.
        /// </summary>
        private static Dictionary<string, SectorDetails> m_ObjSectordetails = new Dictionary<string, SectorDetails>();
        private static Dictionary<string, SectorDetails> m_ObjSectorIDdetails = new Dictionary<string, SectorDetails>();
        private static BindingList<SectorDetails> m_objSectorList = new BindingList<SectorDetails>();
        #endregion

        #region Custodian Details
        /// <summary>
        /// String-keyed custodian map; the BindingList below it is a separate collection.
        /// </summary>
        private static ThreadSafeDictionary<string, CustodianMaster> m_ObjCustodianDetails = new ThreadSafeDictionary<string, CustodianMaster>();
        private static BindingList<CustodianMaster> m_BSECustodianList = new BindingList<CustodianMaster>();
        #endregion

        #region InstrumentMaster (TradingCode Based)

        /// <summary>
        /// Each string key maps to its own list, so a single key can hold many InstrumentMaster
        /// items.
        /// </summary>
        private static ThreadSafeDictionary<string, ThreadSafeBindingList<InstrumentMaster>> m_ObjTradingCodeItems = new ThreadSafeDictionary<string, ThreadSafeBindingList<InstrumentMaster>>();
        #endregion

        #region InstrumentMaster (Product Based)

        /// <summary>
        /// Product map list, separate from _activeExchangeProduct declared further down, which has
        /// the same element type.
        /// </summary>
        private static ThreadSafeBindingList<ProductMap> m_objExchangeProduct = new ThreadSafeBindingList<ProductMap>();
        /// <summary>
        /// Values are typed as IList&lt;string&gt;, so any list implementation can be stored under
        /// a key.
        /// </summary>
        private static ThreadSafeDictionary<string, IList<string>> m_ObjExchangeProdTrdItems = new ThreadSafeDictionary<string, IList<string>>();
        /// <summary>
        /// An outer string key selects an inner map, and that inner map turns one string into
        /// another.
        /// </summary>
        private static ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>> m_ObjExchangeProdInstrumentDictionary = new ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>();
        #endregion

        #region InstrumentMaster

        /// <summary>
        /// Plain Dictionary caches. There are two maps with different value types, so
        /// MFInstrumentMaster entries are kept apart from InstrumentMaster entries.
        /// </summary>
        private static Dictionary<string, InstrumentMaster> m_ObjInsrumentMaster = new Dictionary<string, InstrumentMaster>();
        private static Dictionary<string, MFInstrumentMaster> m_ObjMFInsrumentMaster = new Dictionary<string, MFInstrumentMaster>();
        #endregion

        #region UserContext
        /// <summary>
        /// Created during type initialization, so this field is non-null from the first access to
        /// CacheManager.
        /// </summary>
        private static UserContext m_ObjUserContext = new UserContext();
        #endregion

        #region Compute Yield
        /// <summary>
        /// Created eagerly, like the other single-object fields in this file.
        /// </summary>
        private static ComputeYield m_objComputeYield = new ComputeYield();
        #endregion

        #region ApplicationContext

        /// <summary>
        /// The full name is needed because System.Windows.Forms, which is also imported, declares
        /// its own ApplicationContext type.
        /// </summary>
        private static FenbeNor.ObjectFactory.ApplicationContext m_ObjAppContext = new FenbeNor.ObjectFactory.ApplicationContext();
        #endregion

        #region MultiLanguage

        /// <summary>
        /// These are three separate Manager instances. Text, images and grid images are therefore
        /// kept in independent objects.
        /// </summary>
        private static Manager m_Language = new Manager();
        private static Manager m_Image = new Manager();
        private static Manager m_GridImage = new Manager();

        #endregion

        #region MessageCenter

        /// <summary>
        /// Each string key maps to its own ThreadSafeBindingList of MessageCenter items.
        /// </summary>
        private static ThreadSafeDictionary<string, ThreadSafeBindingList<MessageCenter>> m_ObjMessageCenter = new ThreadSafeDictionary<string, ThreadSafeBindingList<MessageCenter>>();

        #endregion

        #region LocalOrders

        /// <summary>
        /// Plain string-keyed map of Orders, kept apart from the spread and trade maps below so
        /// their keys cannot collide.
        /// </summary>
        private static Dictionary<string, Orders> m_ObjLocalOrderBookItems = new Dictionary<string, Orders>();

        #endregion

        #region LocalSpreadOrders

        /// <summary>
        /// Same value type as m_ObjLocalOrderBookItems, but a separate map.
        /// </summary>
        private static Dictionary<string, Orders> m_ObjSpreadLocalOrderBookItems = new Dictionary<string, Orders>();

        #endregion

        #region LocalTrades

        /// <summary>
        /// Trades use the same Orders type as orders; only the choice of map tells them apart.
        /// </summary>
        private static Dictionary<string, Orders> m_ObjLocalTradeBookItems = new Dictionary<string, Orders>();

        #endregion

        #region LocalPositions

        /// <summary>
        /// These are four separate maps of LocalPosition. The same key in two of them refers to two
        /// independent entries.
        /// </summary>
        private static Dictionary<string, LocalPosition> m_ObjLocalPositionItemsStockWise = new Dictionary<string, LocalPosition>();
        private static Dictionary<string, LocalPosition> m_ObjLocalPositionItemsSymSegmentWise = new Dictionary<string, LocalPosition>();
        private static Dictionary<string, LocalPosition> m_ObjLocalPositionItemsInvWise = new Dictionary<string, LocalPosition>();
        /// <summary>
        /// This plain map has no suffix in its name and is distinct from the three maps above.
        /// </summary>
        private static Dictionary<string, LocalPosition> m_ObjLocalPositionItems = new Dictionary<string, LocalPosition>();
        #endregion

        //Container fot storing sector wise instruments

        private static Dictionary<string, List<string>> _sectorInsrumentMaster = new Dictionary<string, List<string>>();
        #endregion

        #region ConnectionAttributes

        /// <summary>
        /// Connection settings object, created during type initialization.
        /// </summary>
        private static ConnectionAttributes m_ObjConnectionAttributes = new ConnectionAttributes();

        #endregion
        /// <summary>
        /// Created eagerly and kept for the process lifetime.
        /// </summary>
        private static ApplicationCache m_ObjApplicationCache = new ApplicationCache();

        #region Current Theme

        /// <summary>
        /// Starts as null until a theme is assigned.
        /// </summary>
        private static TxThemes m_CurrentTheme = null;
        #endregion

        #region Local Orders
        /// <summary>
        /// Orders and spread orders use plain BindingList, while trades below use
        /// ThreadSafeBindingList.
        /// </summary>
        private static BindingList<Orders> m_LocalOrders = new BindingList<Orders>();
        private static BindingList<Orders> m_LocalSpreadOrders = new BindingList<Orders>();
        #endregion

        #region Local Trades
        /// <summary>
        /// Thread-safe bindable list of trades, separate from the keyed trade map
        /// m_ObjLocalTradeBookItems.
        /// </summary>
        private static ThreadSafeBindingList<Orders> m_LocalTrades = new ThreadSafeBindingList<Orders>();
        #endregion

        #region Trade Position
        /// <summary>
        /// Four bindable position lists that match the four position maps above. Each list is its
        /// own object.
        /// </summary>
        private static ThreadSafeBindingList<LocalPosition> m_LocalTradePosition = new ThreadSafeBindingList<LocalPosition>();
        private static ThreadSafeBindingList<LocalPosition> m_InvWiseLocalTradePosition = new ThreadSafeBindingList<LocalPosition>();
        private static ThreadSafeBindingList<LocalPosition> m_SymbolWiseLocalTradePosition = new ThreadSafeBindingList<LocalPosition>();
        /// <summary>
        /// A public mutable flag starting at false, declared among the position lists.
        /// </summary>
        public static bool blCXLButtonPressed = false;
        private static ThreadSafeBindingList<LocalPosition> m_SymbSegmentLocalTradePosition = new ThreadSafeBindingList<LocalPosition>();
        #endregion

        #region Message Center Alert
        //Message Center Alert
        private static TxAlertControl m_MessageCenterAlert = new TxAlertControl();
        #endregion

        #region InstrumentMaster
        /// <summary>
        /// Thread-safe bindable list of StockInfo, separate from m_StockScripts and
        /// m_ObjSORTradingCodeInfo, which hold the same element type.
        /// </summary>
        private static ThreadSafeBindingList<StockInfo> m_InstrumentBindingList = new ThreadSafeBindingList<StockInfo>();
        /// <summary>
        /// A plain list of strings that starts empty.
        /// </summary>
        private static List<string> m_ProductList = new List<string>();
        #endregion

        #region MessageCenterAlertOwner
        /// <summary>
        /// Starts as null; reads before an owner form is assigned return null.
        /// </summary>
        private static Form m_MessageCenterAlertOwner = null;
        #endregion

        #region CurrentLookUnFeel
        /// <summary>
        /// Starts as null until a look-and-feel object is assigned.
        /// </summary>
        private static UserLookAndFeel m_CurrentLookUnFeel = null;
        #endregion

        /// <summary>
        /// Index Cache used to store index levels in static variable, directly from Static cache.
        /// </summary>
        private static Dictionary<string, IndexStatDetailInfo> IndexCache = new Dictionary<string, IndexStatDetailInfo>();
        /// <summary>
        /// This dictionary has the same type as MarketPhaseDetails below, but the two are separate
        /// objects.
        /// </summary>
        private static Dictionary<string, PhaseDetailInfo> PhaseCache = new Dictionary<string, PhaseDetailInfo>();
        /* Transaction Engine Variables*/
        private static TransactionMessages m_TransactionMessages = null;

        //Caching the investor contained file
        private static EQInvesterDetails m_ObjLastAddedUser = new EQInvesterDetails();
        /// <summary>
        /// Created during type initialization.
        /// </summary>
        private static MktBrdStatsInfo m_ObjMktBrdStatsInfo = new MktBrdStatsInfo();

        #region PriceGraph Configuration

        /// <summary>
        /// Configuration object created eagerly.
        /// </summary>
        private static TxPriceGraph m_PriceGraphConfig = new TxPriceGraph();

        #endregion

        #region DB Layer for Ticker Configuration

        /// <summary>
        /// The two ticker preference objects are separate instances of different types.
        /// </summary>
        private static XtraTickerPreference m_XtraTickerConfig = new XtraTickerPreference();
        private static TickerTapePreference m_TickerTapeConfig = new TickerTapePreference();
        #endregion

        #region Ticker Symbol List

        /// <summary>
        /// Two separate ticker symbol lists, both starting empty.
        /// </summary>
        private static BindingList<TickerSymbolList> _normalTickerSymbolList = new BindingList<TickerSymbolList>();
        private static BindingList<TickerSymbolList> _rollingTickerSymbolList = new BindingList<TickerSymbolList>();

        #endregion

        #region Web Page URL

        /// <summary>
        /// Maps a string key to a WebURL entry.
        /// </summary>
        private static SerializableDictionary<string, WebURL> m_WebPageURL = new SerializableDictionary<string, WebURL>();
        #endregion

        #region Mapping Qty
        /// <summary>
        /// Values are typed as object, so any value can be stored. Readers must cast, and a wrong
        /// cast throws InvalidCastException.
        /// </summary>
        private static SerializableDictionary<string, object> _mappingQty = new SerializableDictionary<string, object>();
        #endregion

        /// <summary>
        /// Colour template created during type initialization.
        /// </summary>
        private static ColorTemplate m_ColorTemplate = new ColorTemplate();
        /// <summary>
        /// These two strings start as empty rather than null, so a length check works on them
        /// before assignment.
        /// </summary>
        private static string _lastLogonUser = string.Empty;
        private static string strBBODepthLink = string.Empty;

        #region EQDervMarginList
        /// <summary>
        /// Bindable list that starts empty.
        /// </summary>
        private static BindingList<DerivativeMarginDetailInfo> m_EQDervMarginList = new BindingList<DerivativeMarginDetailInfo>();
        #endregion

        #region CurrentHoldings
        /// <summary>
        /// Bindable list of holdings, separate from the single query object below.
        /// </summary>
        private static BindingList<Holding> m_CurrentHoldings = new BindingList<Holding>();
        #endregion

        #region Holding Query
        /// <summary>
        /// A single Holding object, not a list.
        /// </summary>
        private static FenbeNor.ObjectFactory.Investments.Transactional.Holding m_QueryHoldings = new FenbeNor.ObjectFactory.Investments.Transactional.Holding();
        #endregion

        #region TOP GAINERS AND LOSERS

        /// <summary>
        /// Five separate thread-safe lists sharing the GainerLosserVolumeValueInfo element type. An
        /// item added to one list does not appear in the others.
        /// </summary>
        private static ThreadSafeBindingList<GainerLosserVolumeValueInfo> m_TopGainers = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
        private static ThreadSafeBindingList<GainerLosserVolumeValueInfo> m_TopLosers = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
        private static ThreadSafeBindingList<GainerLosserVolumeValueInfo> m_TopVolume = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
        private static ThreadSafeBindingList<GainerLosserVolumeValueInfo> m_TopValue = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
        private static ThreadSafeBindingList<GainerLosserVolumeValueInfo> m_TopTrade = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();

        #endregion

        #region Order Verb

        //Initializing order verb as BUY, the default that ClearCaches restores
        private static OrderVerb m_OrderVerb = OrderVerb.BUY;

        #endregion

        #region Workspace Manager

        #region OpenedChilderns

        /// <summary>
        /// Maps a string key to an open IOrderEntry. The map holds references, so each entry stays
        /// reachable until it is removed.
        /// </summary>
        private static Dictionary<string, IOrderEntry> _orderEntry = new Dictionary<string, IOrderEntry>();

        #endregion

        #endregion

        #region Marketwatch Details

        /// <summary>
        /// Two string keys lead to one MarketwatchDetails entry.
        /// </summary>
        private static SerializableDictionary<string, SerializableDictionary<string, MarketwatchDetails>> _marketWatchDetails = new SerializableDictionary<string, SerializableDictionary<string, MarketwatchDetails>>();

        #endregion

        #region Application Settings
        /// <summary>
        /// Settings object created eagerly during type initialization.
        /// </summary>
        private static ApplicationSettingsMaster _applicationSettings = new ApplicationSettingsMaster();
        #endregion

        #region Sort FilterManager
        /// <summary>
        /// A retained investor object plus four flags with starting values: trade summary on, new
        /// watch off, scheme search on, query trade summary on.
        /// </summary>
        private static EQInvesterDetails _retainedUser = new EQInvesterDetails();
        private static bool _showTradeSummary = true;
        private static bool _newWatchInitiated = false;
        private static bool _MFSchemeSearch = true;
        private static bool _showQueryTradeSummary = true;
        #endregion

        #region ApplicationIdleTime

        /// <summary>
        /// Starts at 0.
        /// </summary>
        private static int _applicationIdleTime = 0;
        #endregion

        #region Alert Setting
        /// <summary>
        /// Thread-safe bindable list of AlertEngine items.
        /// </summary>
        private static ThreadSafeBindingList<AlertEngine> _alertSettings = new ThreadSafeBindingList<AlertEngine>();
        #endregion

        #region System Info
        /// <summary>
        /// Plain list that starts empty.
        /// </summary>
        private static List<SystemInfo> m_MasterFileInfo = new List<SystemInfo>();
        #endregion

        #region LOGGINGS MESSAGE CENTER
        /// <summary>
        /// Each value is an open StreamWriter. A writer keeps its file handle and may hold
        /// unflushed text until it is flushed or disposed, so dropping an entry without disposing
        /// its writer leaves the file open.
        /// </summary>
        private static ThreadSafeDictionary<string, StreamWriter> _ObjMessageCenterLogFiles = new ThreadSafeDictionary<string, StreamWriter>();
        #endregion
        #region indexCurrency
        /// <summary>
        /// String-to-string map, empty at start.
        /// </summary>
        private static SerializableDictionary<string, string> _indexCurrency = new SerializableDictionary<string, string>();
        #endregion

        #region SEBIRegistration
        /// <summary>
        /// Bindable list that starts empty.
        /// </summary>
        private static BindingList<SEBIRegistratonInfo> _SEBIRegistratonInfo = new BindingList<SEBIRegistratonInfo>();
        #endregion

        #region StockMaster
        /// <summary>
        /// Thread-safe bindable list of StockInfo.
        /// </summary>
        private static ThreadSafeBindingList<StockInfo> m_StockScripts = new ThreadSafeBindingList<StockInfo>();
        #endregion

        /// <summary>
        /// Built once during type initialization from Application.StartupPath plus a Logs folder
        /// name with a trailing backslash, so appending a file name yields a full path. For
        /// example, a startup path of X:\App gives X:\App\Logs\. The folder itself is not created
        /// here.
        /// </summary>
        private static string _graphDataPath = Application.StartupPath + "\\Logs\\";

        #region MarketWatch Theme
        /// <summary>
        /// Two separate theme wrapper objects.
        /// </summary>
        private static MarketWatchThemeWrapper _marketWatchThemes = new MarketWatchThemeWrapper();
        private static MarketWatchThemeWrapper _othermarketWatchThemes = new MarketWatchThemeWrapper();
        #endregion

        #region Option Chain
        /// <summary>
        /// String-keyed map of StockInfo, empty at start.
        /// </summary>
        private static Dictionary<string, StockInfo> _optionChainStockMap = new Dictionary<string, StockInfo>();
        #endregion

        #region Last Input Time

        /// <summary>
        /// DateTime.Now is read when the type is initialized, so until updated this holds that
        /// moment in local time, not the moment of login.
        /// </summary>
        private static DateTime _lastUserInputTime = DateTime.Now;
        #endregion

        #region MarketwatchScriptCount

        /// <summary>
        /// Starts at 0.
        /// </summary>
        private static int _marketwatchScriptCount = 0;
        #endregion

        #region IndexDetails
        /// <summary>
        /// Plain Dictionary; it starts empty.
        /// </summary>
        private static Dictionary<string, IndexDetailInfo> IndexDetailCache = new Dictionary<string, IndexDetailInfo>();
        #endregion  

        #region Market Phase Details
        /// <summary>
        /// Separate from PhaseCache, although both map strings to PhaseDetailInfo.
        /// </summary>
        private static Dictionary<string, PhaseDetailInfo> MarketPhaseDetails = new Dictionary<string, PhaseDetailInfo>();
        #endregion

        #region Derivatives

        /// <summary>
        /// Three plain string-to-string maps that start empty.
        /// </summary>
        private static Dictionary<string, string> m_UnderlyingSymbols = new Dictionary<string, string>();
        private static Dictionary<string, string> m_QuickUnderlyingSymbols = new Dictionary<string, string>();
        private static Dictionary<string, string> m_QuickTypeAndPrice = new Dictionary<string, string>();
        /// <summary>
        /// Reaching one option list takes three nested string keys; each level is a plain
        /// Dictionary.
        /// </summary>
        private static Dictionary<string, Dictionary<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>>> m_OptionChainMap = new Dictionary<string, Dictionary<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>>>();
        /// <summary>
        /// Three separate string-keyed maps, each value a bindable list of strings.
        /// </summary>
        private static Dictionary<string, BindingList<string>> m_QuickExpiryDate = new Dictionary<string, BindingList<string>>();
        private static Dictionary<string, BindingList<string>> m_QuickType = new Dictionary<string, BindingList<string>>();
        private static Dictionary<string, BindingList<string>> m_QuickPrice = new Dictionary<string, BindingList<string>>();
        /// <summary>
        /// Flat thread-safe list of option instruments, separate from the keyed option maps.
        /// </summary>
        private static ThreadSafeBindingList<InstrumentMaster> m_OptionStocks = new ThreadSafeBindingList<InstrumentMaster>();
        /// <summary>
        /// This dictonary caches instrument info masters of options on expiry basis. Options exp month is the key used in this dictonary.
        /// </summary>
        private static Dictionary<string, ThreadSafeBindingList<InstrumentMaster>> m_OptionExpMap = new Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>();

        /// <summary>
        /// Three plain string-to-string maps that start empty.
        /// </summary>
        private static Dictionary<string, string> m_DerivativeCustomKey = new Dictionary<string, string>();
        private static Dictionary<string, string> m_DerivativeTypeKey = new Dictionary<string, string>();
        private static Dictionary<string, string> m_DerivativePriceKey = new Dictionary<string, string>(); 
        #endregion

        #region Exchange AMC

        //Mutual Fuds
        //Master Contains Fund Master Based On Exchange And AMC
        private static Dictionary<string, ThreadSafeBindingList<string>> m_FundDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();
        //Container for Fund category Based on  Fund Scheme Type 
        private static Dictionary<string, ThreadSafeBindingList<string>> m_CategoryDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();
        //Container for Fund Sub category Based on  Fund Scheme Type 
        private static Dictionary<string, ThreadSafeBindingList<string>> m_SubCategoryDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();
        //Container for Exchange and AMC
        private static Dictionary<string, ThreadSafeBindingList<string>> m_ExchangeAMCDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();

        //Container for Exchange and AMC and Scheme
        private static Dictionary<string, ThreadSafeBindingList<MFMaster>> ExchangeAMCAndSchemeDictonary = new Dictionary<string, ThreadSafeBindingList<MFMaster>>();
        //Container for Exchange and AMC and Scheme
        private static Dictionary<string, ThreadSafeBindingList<MFMaster>> ExchangeAMCAndNameSchemeDictonary = new Dictionary<string, ThreadSafeBindingList<MFMaster>>();

        /// <summary>
        /// Maps a string key to a thread-safe list of strings.
        /// </summary>
        private static Dictionary<string, ThreadSafeBindingList<string>> m_ExchangeAMCSymbolDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();
        //Contains Buy And Resell Condition value w.r.t symboldf+exch+dp+amc
        private static Dictionary<string, string> m_ExchangeAMCSymbolPlanDictonary = new Dictionary<string, string>();
        //Mutual Funds Recommended Scheme Master
        private static Dictionary<string, ThreadSafeBindingList<MFInstrumentMaster>> m_FundCategoryMap = new Dictionary<string, ThreadSafeBindingList<MFInstrumentMaster>>();
        /// <summary>
        /// Separate from m_FundCategoryMap, although both hold the same value type.
        /// </summary>
        private static Dictionary<string, ThreadSafeBindingList<MFInstrumentMaster>> m_RecommendedFundCategoryMap = new Dictionary<string, ThreadSafeBindingList<MFInstrumentMaster>>();
        #endregion

        #region BSE Disclosed Quantity

        /// <summary>
        /// Both start as null until assigned.
        /// </summary>
        private static ExchangeProductInfo m_ObjNSEDisscQty = null;
        private static ExchangeProductInfo m_ObjBSEDisscQty = null;
        #endregion

        #region LocalPositionData

        /// <summary>
        /// A plain list of Orders that starts empty.
        /// </summary>
        private static List<Orders> m_LocalPositionData = new List<Orders>();
        #endregion

        /// <summary>
        /// Starts false, while the grid highlight flag next to it starts true.
        /// </summary>
        private static bool _isInvestorCacheEnabled = false;
        private static bool _isGridHighlighModeInDays = true;
        /// <summary>
        /// A Control held in a static field stays reachable as long as the field references it,
        /// even after its form closes, until the field is reset to null.
        /// </summary>
        private static Control _activeMarketwatch = null;
        private static Control _activeBBODepth = null;
        /// <summary>
        /// String-keyed map of SettlerInfo.
        /// </summary>
        private static Dictionary<string, SettlerInfo> _settlerListDict = new Dictionary<string, SettlerInfo>();
        /// <summary>
        /// Two separate bindable string lists.
        /// </summary>
        private static BindingList<string> _stockTransferDPIDList = new BindingList<string>();
        private static BindingList<string> _stockTransferDPAccountList = new BindingList<string>();
        #region ActiveExchangeProductCollection
        /// <summary>
        /// Thread-safe product map list, separate from m_objExchangeProduct.
        /// </summary>
        private static ThreadSafeBindingList<ProductMap> _activeExchangeProduct = new ThreadSafeBindingList<ProductMap>();
        #endregion

        #region IsDockPanelPopupMenuShown
        /// <summary>
        /// Starts false.
        /// </summary>
        private static bool _isDockPanelPopupMenuShown = false;
        #endregion

        /// <summary>
        /// Both flags start false.
        /// </summary>
        private static bool _isWorkspaceLoading = false;
        private static bool _isMainFormIntegratedPanels = false;

        #region Log Flags
        /// <summary>
        /// Both log flags start false.
        /// </summary>
        private static bool _enableMulticastLog = false;
        private static bool _enableMessageParserLog = false; 
        #endregion

        //Status of panel active and Not
        private static bool _isPanelAcive = false;

        //Applicable for ScriptAdd
        private static BindingList<string> _scriptAddSeriesFilter = new BindingList<string>();
        /// <summary>
        /// Starts as the literal text TIMEINSALES. An ordinal comparison against it must match the
        /// case exactly.
        /// </summary>
        private static string _priceGraphInitialDataSource = "TIMEINSALES";
        /// <summary>
        /// Starts as null, so readers must check before using it.
        /// </summary>
        private static string _slpMode = null;
        /// <summary>
        /// Starts false.
        /// </summary>
        private static bool _InvestorComboSendUserNameRequest = false;
        #region SplashScreen
        /// <summary>
        /// Starts as null until a splash manager is assigned.
        /// </summary>
        private static TxSplashScreenManager m_ObjSplash = null;
        #endregion

        #region WaitForm
        /// <summary>
        /// Created during type initialization, on whichever thread first touches CacheManager.
        /// </summary>
        private static TxWaitForm m_WaitForm = new TxWaitForm();
        #endregion

        #region MergedColumns
        /// <summary>
        /// Created eagerly.
        /// </summary>
        private static MergedColumsManager _mergedColums = new MergedColumsManager();
        #endregion

        /// <summary>
        /// Starts false.
        /// </summary>
        private static bool _IsProEdition = false;
        /// <summary>
        /// SSL settings object, created eagerly.
        /// </summary>
        private static SSLAttributes _socketSSLInfo = new SSLAttributes();

        /// <summary>
        /// Image collection created during type initialization.
        /// </summary>
        private static ImageCollection _smallIcons = new ImageCollection(true);
        /// <summary>
        /// Notification object created eagerly.
        /// </summary>
        private static NotificationHeader _notificationObject = new NotificationHeader();

        /// <summary>
        /// Starts as null, so indexing it before assignment throws NullReferenceException.
        /// </summary>
        private static string[] _mtasHttpParams = null;
        /// <summary>
        /// String-keyed map of master file process attributes.
        /// </summary>
        private static SerializableDictionary<string, MasterFileProcessAttributes> _masterFileProcess = new SerializableDictionary<string, MasterFileProcessAttributes>();

        #region OTHER MARKET WATCH

        /// <summary>
        /// Keyed by OtherMarket. Each market has a string-keyed map here for lookup.
        /// </summary>
        private static Dictionary<OtherMarket, Dictionary<string, OtherMarketWatch>> _otherMarketDataSourceMaster = new Dictionary<OtherMarket, Dictionary<string, OtherMarketWatch>>();

        /// <summary>
        /// Each market also has its own bindable list, separate from the map above.
        /// </summary>
        private static Dictionary<OtherMarket, BindingList<OtherMarketWatch>> _otherMarketDataSource = new Dictionary<OtherMarket, BindingList<OtherMarketWatch>>();

        /// <summary>
        /// Holds one request info object per market.
        /// </summary>
        private static Dictionary<OtherMarket, OtherMarketInfo> _otherMarketRequestInfo = new Dictionary<OtherMarket, OtherMarketInfo>();
        #endregion

        /// <summary>
        /// Plain BindingList of FenbenorEnum, empty at start.
        /// </summary>
        private static BindingList<FenbenorEnum> m_ObjDepthUpDownFlag = new BindingList<FenbenorEnum>();

        /// <summary>
        /// These two strings start as null.
        /// </summary>
        private static string _clockData = null;
        private static string _turnoverData = null;

        #region VolumeData
        /// <summary>
        /// Starts as null.
        /// </summary>
        private static string _volumeData = null;
        #endregion
        /// <summary>
        /// Keyed by short rather than string.
        /// </summary>
        private static Dictionary<short, ParticipantDetails> _exchangeProductParticipantDetails = new Dictionary<short, ParticipantDetails>();

        /// <summary>
        /// String-to-string map.
        /// </summary>
        private static SerializableDictionary<string, string> _exchangeProductNumber = new SerializableDictionary<string, string>();

        /// <summary>
        /// String-keyed map of IndexMaster.
        /// </summary>
        private static Dictionary<string, IndexMaster> _indexInfoMaster = new Dictionary<string, IndexMaster>();

        /// <summary>
        /// Two plain lists that start empty.
        /// </summary>
        private static List<ControlPosition> _logonControlPosition = new List<ControlPosition>();
        private static List<BasketMaster> _baskerMasterFile = new List<BasketMaster>();

        #region IndexActualNameMaster
        /// <summary>
        /// contains index as key and actual display name as value
        /// </summary>
        private static Dictionary<string, string> _indexUniqueMaster = new Dictionary<string, string>(); 
        #endregion

        #region Hierarchy BindingList
        /// <summary>
        /// Bindable list of FenbenorEnum.
        /// </summary>
        private static BindingList<FenbenorEnum> _hierarchy = new BindingList<FenbenorEnum>();
        #endregion

        #region MsgCenterTrend
        /// <summary>
        /// Maps a string key to a TrendHighlight.
        /// </summary>
        private static SerializableDictionary<string, TrendHighlight> _msgTrendHighlight = new SerializableDictionary<string, TrendHighlight>();
        /// <summary>
        /// Public mutable flag starting at false.
        /// </summary>
        public static bool IsSavingMsgCenterHighlight = false; 
        #endregion

        #region UGMInvesterDetails

        /// <summary>
        /// A separate investor map and list, distinct from m_ObjInvdetails and
        /// m_InvestorDetailsBinding.
        /// </summary>
        private static ThreadSafeDictionary<string, EQInvesterDetails> m_ObjUGMInvdetails = new ThreadSafeDictionary<string, EQInvesterDetails>();
        /// <summary>
        /// Plain BindingList.
        /// </summary>
        private static BindingList<EQInvesterDetails> m_UGMInvestorDetailsBinding = new BindingList<EQInvesterDetails>();
        #endregion
        #region Shortcut
        #region ShortcutDictonary
        /// <summary>
        /// Thread-safe string-to-string map.
        /// </summary>
        private static ThreadSafeDictionary<string, string> m_ShortcutDictonary = new ThreadSafeDictionary<string, string>();
        #endregion
        #region Shortcut List
        /// <summary>
        /// Thread-safe bindable list of Shortcuts.
        /// </summary>
        private static ThreadSafeBindingList<Shortcuts> m_ShortcutList = new ThreadSafeBindingList<Shortcuts>();
        #endregion
        #endregion
        
        #region AppHeaderSize

        /// <summary>
        /// A long that starts at 0.
        /// </summary>
        private static long _appHeaderSize = 0;
        #endregion

        #region AppState

        /// <summary>
        /// Starts as null until an AppState is assigned.
        /// </summary>
        private static AppState _appState = null;
        #endregion

        #region WSControlState

        /// <summary>
        /// Two string keys lead to one ControlState.
        /// </summary>
        private static Dictionary<string, Dictionary<string, ControlState>> _wSControlState = new Dictionary<string, Dictionary<string, ControlState>>();
        #endregion

        /// <summary>
        /// A further thread-safe investor map, separate from the other investor maps above.
        /// </summary>
        private static ThreadSafeDictionary<string, EQInvesterDetails> _allInvestors = new ThreadSafeDictionary<string, EQInvesterDetails>();

        /// <summary>
        /// Public mutable flag starting at false.
        /// </summary>
        public static bool IsUserNotLoggedOn = false;

        //variable to set local orderstab is open or not during execution of allTrade query in background
        public static bool IsLocalOrderBookFilterClosed = true;

        //All Trade Trading Facility
        public static BaseObject AllTradeFacility = new BaseObject();

        /// <summary>
        /// Starts as null until a data access object is assigned.
        /// </summary>
        private static FirebirdDataAccess _firebirdDataAccess = null;

        /// <summary>
        /// Public mutable flag starting at false.
        /// </summary>
        public static bool IsConnectedToPrimary = false;

        /// <summary>
        /// Starts as null.
        /// </summary>
        private static string _allTradeEndConfKey = null;

        //Holds the restore template values. Will be use to restore the default values.
        private static Restore _restoreTemplate = new Restore();

        /// <summary>
        /// Public mutable flag starting at true.
        /// </summary>
        public static bool IsTimeinSalesCompleted = true;

        /// <summary>
        /// Five separate lists of string keys, each empty at start.
        /// </summary>
        private static List<string> _SMEInstrumentMasterKeys = new List<string>();
        private static List<string> _SPOTInstrumentMasterKeys = new List<string>();
        private static List<string> _ATBInstrumentMasterKeys = new List<string>();
        private static List<string> _AllNormalInstrumentKeys = new List<string>();
        private static List<string> _AllDebtNormalInstrumentKeys = new List<string>();


        /// <summary>
        /// Public Control reference starting at null.
        /// </summary>
        public static Control TargetControl = null;

        /// <summary>
        /// Starts at -1, a value below any non-negative sequence number.
        /// </summary>
        private static long TickerDataSequenceNo = -1;

        /// <summary>
        /// Plain string-to-string map.
        /// </summary>
        private static Dictionary<string, string> OtherMarketPriceRefNumber = new Dictionary<string, string>();

        /// <summary>
        /// Public object created during type initialization.
        /// </summary>
        public static MessageCenter FenbeNorLogInfo = new MessageCenter();
        /// <summary>
        /// Starts as null.
        /// </summary>
        public static DockPanel ActiveDockPanelControl = null;
        //variable for storing the data received for bulk watch request from FPG
        public static List<long> lstBulkWatchSequences = new List<long>();

        //All Trade - Work Space change variable
        public static bool IsWorkSpaceChanged = false;
        //variable to store the first time login fo user
        public static bool IsFirstTimeLogin = false;
        //Variable to hold the ipo order book mode All/Pending/Missing
        private static string _ipoOrderBookMode = null;

        #region Trade Summary

        #region Query Trade Summary 
        /// <summary>
        /// Each trade summary set pairs a string-keyed Dictionary for lookup with a
        /// ThreadSafeBindingList for display. There are four such sets: query, live, cancel query
        /// and MM.
        /// </summary>
        private static Dictionary<string, TotalTradeSummary> _totalTradeQuerySummaryCache = new Dictionary<string, TotalTradeSummary>();
        private static ThreadSafeBindingList<TotalTradeSummary> _totalTradeQuerySummaryDataSource = new ThreadSafeBindingList<TotalTradeSummary>();
        #endregion

        #region Live Trade Summary
        /// <summary>
        /// Live summary set, separate from the query set above.
        /// </summary>
        private static Dictionary<string, TotalTradeSummary> _totalTradeSummaryCache = new Dictionary<string, TotalTradeSummary>();
        private static ThreadSafeBindingList<TotalTradeSummary> _totalTradeSummaryDataSource = new ThreadSafeBindingList<TotalTradeSummary>();
        #endregion

        #region Cancel Query Trade Summary
        /// <summary>
        /// Cancel query summary set.
        /// </summary>
        private static Dictionary<string, TotalTradeSummary> _totalTradeCancelQuerySummaryCache = new Dictionary<string, TotalTradeSummary>();
        private static ThreadSafeBindingList<TotalTradeSummary> _totalTradeCancelQuerySummaryDataSource = new ThreadSafeBindingList<TotalTradeSummary>();
        /// <summary>
        /// Starts false.
        /// </summary>
        private static bool _isTradeCancelQuerySummaryRequested=false;
        #endregion

        #region MMTrade Summary
        /// <summary>
        /// MM trade summary set.
        /// </summary>
        private static Dictionary<string, TotalTradeSummary> _totalMMTradeQuerySummaryCache = new Dictionary<string, TotalTradeSummary>();
        private static ThreadSafeBindingList<TotalTradeSummary> _totalMMTradeQuerySummaryDataSource = new ThreadSafeBindingList<TotalTradeSummary>();
        #endregion

        #endregion
        /// <summary>
        /// Starts as null until a UI manager is assigned.
        /// </summary>
        private static IUIManager _uIManager = null;

        #region PropertyAccessor

        /// <summary>
        /// Public and mutable: two string keys lead to one PropertyAccessor.
        /// </summary>
        [XmlIgnore]
        public static Dictionary<string, Dictionary<string, PropertyAccessor>> SetterDictonary = new Dictionary<string, Dictionary<string, PropertyAccessor>>();

        #endregion

        #region Index Ticker
        /// <summary>
        /// Index ticker settings, a symbol list and a string-keyed helper map, each created
        /// eagerly.
        /// </summary>
        private static IndexTickerProperty _indexTickerPropertyDB = new IndexTickerProperty();
        private static List<IndexTickerSymbolList> _indexTickerSymbolListDB = new List<IndexTickerSymbolList>();
        private static SerializableDictionary<string, PrepareAppHeaderHelper> _prepareAppHeaderHelperDB = new SerializableDictionary<string, PrepareAppHeaderHelper>();
        #endregion

        //index array, used to hold the in-process request data , expecting the response once new object is added to the array
        private static object[] _index = new object[0];
        /// <summary>
        /// Starts as null.
        /// </summary>
        private static object _info = null;

    }
}
