using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Dapfor.Net.Data;
using FenbeNor.BaseControls.Controls;
using FenbeNor.FireBirdDataAccess;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// Static Class To Hold All Cache collections
    /// </summary>
    public static partial class CacheManager
    {
        #region Public Events declaration

        /// <summary>
        /// Index Update Event
        /// </summary>
        public static event IndexDetailsChanged IndexChanged;

        /// <summary>
        /// All events here are static, so the class keeps a strong reference to every subscriber
        /// for the life of the process. A form that subscribes must unsubscribe when it closes, or
        /// it is never collected and keeps receiving events. Each event field is null until the
        /// first handler is added, so raising code has to check for null first.
        /// </summary>
        public static event MarketStatsChanged MarketStatsChanged;

        public static event BatchOrderConfirmed BatchOrderStatusChanged;

        public static event ServerDataRecivedCompleted ServerDataRecived;

        public static event ServerDataRecivedCompleted MarketNewsRecived;

        public static event ServerDataRecivedCompleted CacheManagerDataPublished;

        public static event BindInvestorCache BindInvestorCache;

        /// <summary>
        /// Window Trade Info Event Used For WindowA And WindowB For minimised Trade Info
        /// </summary>
        public static event PropertyChangedEventHandler TradeInfoEvent;

        public static event PropertyChangedEventHandler MarketInfoEvent;

        public static event PropertyChangedEventHandler DayTradeInfoEvent;

        public static event ActivePanelChanged OnPanelActivated;

        public static event OtherMarketDataOperation OnOtherMarketData;

        #endregion

        #region Variable declaration

        /// <summary>
        /// This is a double, so division by it keeps the fraction: 12345 / 100.00 gives 123.45,
        /// where integer division by 100 would give 123.
        /// </summary>
        const double _currencyDenominator = 100.00;

        #endregion

        /// <summary>
        /// Every property in this class is a bare get/set with no null check and no change
        /// notification. Assigning a new instance replaces the reference outright, and anyone who
        /// read the old instance earlier keeps working on the old one.
        /// </summary>
        private static FenbeNorDDEServer _DDEServer;

        private static SerializableDictionary<string, FenbenorEnum> m_ExchangeDictonary;

        public static FenbeNorDDEServer DDEServer
        {
            // The server object is shared process-wide. Replacing it does not stop or dispose the
            // previous instance.
            get { return _DDEServer; }
            set { _DDEServer = value; }
        }

        public static Control ActiveBBODepth
        {
            get { return _activeBBODepth; }
            set { _activeBBODepth = value; }
        }

        public static bool IsMMDealer
        {
            get
            {
                // The application type is checked first, so a "GW" application counts as a dealer
                // whatever the user type is. Only when it is not "GW" does a user type of "MM"
                // decide. The value is worked out again on every read and never stored, so it
                // follows later changes to either setting.
                if (ApplicationSettings.ApplicationType == "GW")
                {
                    return true;
                }
                else if (UserContext.UserType == "MM")
                {
                    return true;
                }
                else
                    return false;
            }
        }


        /// <summary>
        /// Only this member and a few others use the ThreadSafe collection types. The plain List,
        /// Dictionary and BindingList members here add no locking, so code that touches them from a
        /// network thread must marshal to the UI thread or lock on its own.
        /// </summary>
        public static ThreadSafeDictionary<string, string> ShortcutDictonary
        {
            get { return m_ShortcutDictonary; }
            set { m_ShortcutDictonary = value; }
        }

        public static ThreadSafeBindingList<Shortcuts> ShortcutList
        {
            get { return m_ShortcutList; }
            set { m_ShortcutList = value; }
        }

        public static List<string> AllDebtNormalInstrumentKeys
        {
            get { return CacheManager._AllDebtNormalInstrumentKeys; }
            set { CacheManager._AllDebtNormalInstrumentKeys = value; }
        }

        public static List<string> AllNormalInstrumentKeys
        {
            get { return CacheManager._AllNormalInstrumentKeys; }
            set { CacheManager._AllNormalInstrumentKeys = value; }
        }

        public static List<string> SMEInstrumentMasterKeys
        {
            get { return CacheManager._SMEInstrumentMasterKeys; }
            // Each list-of-keys property hands out the live List itself. A caller that modifies it
            // changes it for every other user, and enumerating it while another thread adds to it
            // throws InvalidOperationException.
            set { CacheManager._SMEInstrumentMasterKeys = value; }
        }

        public static List<string> SPOTInstrumentMasterKeys
        {
            get { return CacheManager._SPOTInstrumentMasterKeys; }
            set { CacheManager._SPOTInstrumentMasterKeys = value; }
        }

        public static List<string> ATBInstrumentMasterKeys
        {
            get { return CacheManager._ATBInstrumentMasterKeys; }
            set { CacheManager._ATBInstrumentMasterKeys = value; }
        }

        public static string AllTradeEndConfKey
        {
            get { return CacheManager._allTradeEndConfKey; }
            set { CacheManager._allTradeEndConfKey = value; }
        }

        /// <summary>
        /// Property for Holding RestoreTemplate. All Templates assigned by user to Movables or securitycode names are parsed through this property
        /// </summary>
        public static Restore RestoreTemplate
        {
            get { return CacheManager._restoreTemplate; }
            set { CacheManager._restoreTemplate = value; }
        }

        /// <summary>
        /// Database Access
        /// </summary>
        public static FirebirdDataAccess FirebirdDataAccess
        {
            get { return CacheManager._firebirdDataAccess; }
            set { CacheManager._firebirdDataAccess = value; }
        }

        /// <summary>
        /// Replacing this BindingList through the setter does not rebind controls. A grid or combo
        /// bound to the previous list goes on showing the previous list until it is bound again.
        /// </summary>
        public static BindingList<FenbenorEnum> Hierarchy
        {
            get { return _hierarchy; }
            set { CacheManager._hierarchy = value; }
        }

        public static Dictionary<string, List<string>> SectorInstrumentList
        {
            get { return CacheManager._sectorInsrumentMaster; }
            set { CacheManager._sectorInsrumentMaster = value; }
        }

        /// <summary>
        /// Property for Holding ControlState File Cached at startup
        /// Dictionary&lt;Name of workspace,Dictionary&lt;ControlName,ControlState Structure &gt; &gt;
        /// </summary>
        public static Dictionary<string, Dictionary<string, ControlState>> WSControlState
        {
            get { return _wSControlState; }
            set { _wSControlState = value; }
        }

        public static CultureInfo AppCulture
        {
            get { return _appCulture; }
            set { _appCulture = value; }
        }


        public static AppState AppState
        {
            get { return _appState; }
            set { _appState = value; }
        }

        /// <summary>
        /// property for shortcut link of BBODepth for reterive shorcut details
        /// </summary>
        public static string BBODepthLink
        {
            get { return CacheManager.strBBODepthLink; }
            set { CacheManager.strBBODepthLink = value; }
        }


        /// <summary>
        /// Property For Get Header Size For Sending MulticastRequest
        /// </summary>
        public static long AppHeaderSize
        {
            get { return _appHeaderSize; }
            set { _appHeaderSize = value; }
        }

        /// <summary>
        /// Property for get Investor Length
        /// </summary>
        public static int INV_CODE_LENGTH
        {
            get { return _INV_CODE_LENGTH; }
            set { _INV_CODE_LENGTH = value; }
        }

        /// <summary>
        /// Property for get Investor Name Length
        /// </summary>
        public static int INV_NAME_LENGTH
        {
            get { return _INV_NAME_LENGTH; }
            set { _INV_NAME_LENGTH = value; }
        }

        /// <summary>
        /// Property for keeping Message Trend Highlighting Status [News = 1,Market News=2] as key
        /// </summary>
        public static SerializableDictionary<string, TrendHighlight> MsgCenterHighlight
        {
            get { return _msgTrendHighlight; }
            set { _msgTrendHighlight = value; }
        }

        public static bool InvestorComboSendUserNameRequest
        {
            get { return _InvestorComboSendUserNameRequest; }
            set { _InvestorComboSendUserNameRequest = value; }
        }

        /// <summary>
        /// Property for Keeping full  Index name of unique indexes using indexname as key
        /// </summary>
        public static Dictionary<string, string> IndexUniqueMaster
        {
            get { return _indexUniqueMaster; }
            set { _indexUniqueMaster = value; }
        }

        /// <summary>
        /// This property is used to fill member combobox.
        /// </summary>
        public static List<BasketMaster> BaskerMasterFile
        {
            get { return _baskerMasterFile; }
            set { _baskerMasterFile = value; }
        }


        public static string SlpMode
        {
            get { return _slpMode; }
            set { _slpMode = value; }
        }


        /// <summary>
        /// This is a public field, not a property, so no setter logic can ever run when it changes.
        /// Its value is null until it is assigned.
        /// </summary>
        public static string ActiveMarketWatchBoard;

        /// <summary>
        /// Clock data 
        /// </summary>

        public static string ClockData
        {
            get { return _clockData; }
            set { _clockData = value; }
        }

        /// <summary>
        /// TurnOver Data
        /// </summary>
        public static string TurnoverData
        {
            get { return _turnoverData; }
            set { _turnoverData = value; }
        }

        /// <summary>
        /// Volume Data
        /// </summary>
        public static string VolumeData
        {
            get { return _volumeData; }
            set { _volumeData = value; }
        }

        /// <summary>
        /// To Check The Gainers Selected For The First Time
        /// </summary>
        public static bool IsGainersDataRequested { get; set; }

        public static List<ControlPosition> LogonControlPosition
        {
            get { return _logonControlPosition; }
            set { _logonControlPosition = value; }
        }

        /// <summary>
        /// To Check The Losers Selected For The First Time
        /// </summary>
        public static bool IsLosersDataRequested { get; set; }

        /// <summary>
        /// To Check The Trades Selected For The First Time
        /// </summary>
        public static bool IsTradesDataRequested { get; set; }

        /// <summary>
        /// To Check The Volume Selected For The First Time
        /// </summary>
        public static bool IsVolumeDataRequested { get; set; }

        /// <summary>
        /// To Check The TurnOver Selected For The First Time
        /// </summary>
        public static bool IsTurnOverDataRequested { get; set; }

        public static Dictionary<string, IndexMaster> IndexInfoMaster
        {
            get { return CacheManager._indexInfoMaster; }
            set { CacheManager._indexInfoMaster = value; }
        }

        public static SerializableDictionary<string, string> ExchangeProductNumber
        {
            get { return CacheManager._exchangeProductNumber; }
            set { CacheManager._exchangeProductNumber = value; }
        }


        /// <summary>
        /// Property for keeping Data For Participants Details using Smart Code as Key.
        /// </summary>
        public static Dictionary<short, ParticipantDetails> ExchangeProductParticipantDetails
        {
            get { return _exchangeProductParticipantDetails; }
            set { _exchangeProductParticipantDetails = value; }
        }

        public static BindingList<FenbenorEnum> DepthUpDownFlag
        {
            get { return m_ObjDepthUpDownFlag; }
            set { m_ObjDepthUpDownFlag = value; }
        }

        /// <summary>
        /// The three other-market dictionaries share the OtherMarket key. A market added to one and
        /// not the others makes lookups in the others throw.
        /// </summary>
        public static Dictionary<OtherMarket, OtherMarketInfo> OtherMarketRequestInfo
        {
            get { return CacheManager._otherMarketRequestInfo; }
            set { CacheManager._otherMarketRequestInfo = value; }
        }

        public static Dictionary<OtherMarket, BindingList<OtherMarketWatch>> OtherMarketDataSource
        {
            get { return CacheManager._otherMarketDataSource; }
            set { CacheManager._otherMarketDataSource = value; }
        }

        public static Dictionary<OtherMarket, Dictionary<string, OtherMarketWatch>> OtherMarketDataSourceMaster
        {
            get { return CacheManager._otherMarketDataSourceMaster; }
            set { CacheManager._otherMarketDataSourceMaster = value; }
        }

        public static SerializableDictionary<string, MasterFileProcessAttributes> MasterFileProcess
        {
            get { return _masterFileProcess; }
            set { _masterFileProcess = value; }
        }


        /// <summary>
        /// Generic Object to hold Notification functions
        /// </summary>
        public static NotificationHeader NotificationObject
        {
            get { return _notificationObject; }
            set { _notificationObject = value; }
        }

        public static DevExpress.Utils.ImageCollection SmallIcons
        {
            get { return _smallIcons; }
            set { _smallIcons = value; }
        }


        /// <summary>
        /// Property for keeping Value of Multicast Data Merged Columns
        /// </summary>
        public static MergedColumsManager MergedColums
        {
            get { return _mergedColums; }
            set { _mergedColums = value; }
        }


        /// <summary>
        /// CurrentWorkspace path useful for other foms such as index form.
        /// </summary>
        public static string CurrentWSPath;

        private static TxInvestorComboEx _activeInvestorCombo;

        /// <summary>
        /// This holds a reference to a live control. If it is not cleared when the control is
        /// disposed, the reference keeps the disposed control in memory.
        /// </summary>
        public static TxInvestorComboEx ActiveInvestorCombo
        {
            get { return _activeInvestorCombo; }
            set { _activeInvestorCombo = value; }
        }

        /// <summary>
        /// Property for keeping source for Graph Intial load
        /// </summary>
        public static string PriceGraphInitialDataSource
        {
            get { return _priceGraphInitialDataSource; }
            set { _priceGraphInitialDataSource = value; }
        }

        public static BindingList<string> ScriptAddSeriesFilter
        {
            get { return _scriptAddSeriesFilter; }
            set { _scriptAddSeriesFilter = value; }
        }

        public static bool IsPanelAcive
        {
            get { return _isPanelAcive; }
            set { _isPanelAcive = value; }
        }

        public static bool IsMainFormIntegratedPanels
        {
            get { return _isMainFormIntegratedPanels; }
            set { _isMainFormIntegratedPanels = value; }
        }

        #region LogSetting

        /// <summary>
        /// Property for Holding Message Parser Log Setting
        /// </summary>
        public static bool EnableMessageParserLog
        {
            get { return _enableMessageParserLog; }
            set { _enableMessageParserLog = value; }
        }

        /// <summary>
        /// Property for Holding Multicast Log Setting
        /// </summary>
        public static bool EnableMulticastLog
        {
            get { return _enableMulticastLog; }
            set { _enableMulticastLog = value; }
        }

        #endregion

        public static bool IsWorkspaceLoading
        {
            get { return _isWorkspaceLoading; }
            set { _isWorkspaceLoading = value; }
        }

        public static bool IsDockPanelPopupMenuShown
        {
            get { return _isDockPanelPopupMenuShown; }
            set { _isDockPanelPopupMenuShown = value; }
        }

        /// <summary>
        /// Property for Holding Active Exchange and Product 
        /// </summary>
        public static ThreadSafeBindingList<ProductMap> ActiveExchangeProduct
        {
            get { return _activeExchangeProduct; }
            set { _activeExchangeProduct = value; }
        }


        /// <summary>
        /// Holds  the dpaccountcombo source
        /// Form Triggered : BankAccountSelectionForm 
        /// </summary>
        public static BindingList<string> StockTransferDPAccountList
        {
            get { return _stockTransferDPAccountList; }
            set { _stockTransferDPAccountList = value; }
        }

        /// <summary>
        /// Holds  the dpaccountcombo source
        /// Form Triggered : BankAccountSelectionForm 
        /// </summary>
        public static BindingList<string> StockTransferDPIDList
        {
            get { return _stockTransferDPIDList; }
            set { _stockTransferDPIDList = value; }
        }

        private static string _lastEnteredSectorDetails;

        /// <summary>
        /// Keeps Track of  Last Sector Code Entered
        /// </summary>
        public static string LastEnteredSectorDetails
        {
            get { return _lastEnteredSectorDetails; }
            set { _lastEnteredSectorDetails = value; }
        }


        /// <summary>
        /// Holds Active Marketwatch
        /// </summary>
        public static Control ActiveMarketwatch
        {
            get { return _activeMarketwatch; }
            set { _activeMarketwatch = value; }
        }

        /// <summary>
        /// Holds  the SettlerListDict
        /// Form : Reg54 ctrl 
        /// </summary>
        public static Dictionary<string, SettlerInfo> SettlerListDict
        {
            get { return _settlerListDict; }
            set { _settlerListDict = value; }
        }

        /// <summary>
        /// Controls whether trend highlighting is enabled in day wise in grid
        /// </summary>
        public static bool IsGridHighlighModeInDays
        {
            get { return _isGridHighlighModeInDays; }
            set { _isGridHighlighModeInDays = value; }
        }

        /// <summary>
        /// Controls whether investor cache is enabled
        /// </summary>
        public static bool IsInvestorCacheEnabled
        {
            get { return _isInvestorCacheEnabled; }
            set { _isInvestorCacheEnabled = value; }
        }



        /// <summary>
        /// holds marketwatch theme information
        /// </summary>
        public static MarketWatchThemeWrapper MarketWatchThemes
        {
            get { return _marketWatchThemes; }
            set { _marketWatchThemes = value; }
        }

        /// <summary>
        /// holds marketwatch theme information for other markets
        /// </summary>
        public static MarketWatchThemeWrapper OtherMarketWatchThemes
        {
            get { return _othermarketWatchThemes; }
            set { _othermarketWatchThemes = value; }
        }

        /// <summary>
        /// Property for setting location for log path for Graph Data
        /// </summary>
        public static string GraphDataLogPath
        {
            get { return _graphDataPath; }
            set { _graphDataPath = value; }
        }

        /// <summary>
        /// Quantity that has been retained from an AON pending order due to quantity disclosure to the client
        /// </summary>
        private static long _retainedQty;

        /// <summary>
        /// Quantity that has been retained from an SOR pending order due to quantity disclosure to the client
        /// </summary>
        private static long _sorRetainedQty;

        /// <summary>
        /// These are public fields with no locking, and all start at 0 until something writes them.
        /// A caller comparing an incoming date and time against them should treat 0 as "nothing
        /// received yet".
        /// </summary>
        public static long m_lLastIndexDate = 0;
        public static long m_lLastIndexTime = 0;
        public static long m_lLastNewsDate = 0;
        public static long m_lLastNewsTime = 0;
        public static long m_lLastMarketNewsDate = 0;
        public static long m_lLastMarketNewsTime = 0;
        private static string m_sInvestorInfo;
        private static string sActiveInstrumentInBBODepth;

        /// <summary>
        /// These two fields start as null and are meant to hold reflection results once they are
        /// looked up. Readers must check for null before use.
        /// </summary>
        private static Type _ahType = null;

        private static PropertyInfo _ahProInfo = null;
    }
}
