/*
 * Holds application-wide state for the static CacheManager class, events it raises, and a reset
 * routine. Most members are static properties over backing fields, or auto-properties, so every
 * caller reads and writes the same values. ClearCaches returns the order books, positions,
 * instrument masters, investor lists, trade summaries and many flags to empty or default values.
 * It does this mostly by assigning new instances rather than emptying the old ones. The Fire
 * methods raise the class's static events only when a handler is attached. FireIndexChanged and
 * FireInvCacheChanged also read IndexCacheDict and ApplicationSettings, which the rest of the
 * class keeps filled.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using FenbeNor.ObjectFactory;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using FenbeNor.FireBirdDataAccess;

using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory.MarketDetails;
using StockMasters = FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.InvestmentMaster;
using Dapfor.Net.Data;
using System.Diagnostics;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        /// <summary>
        /// Plain wrapper; the setter swaps the whole list, so a control bound to the previous
        /// instance keeps showing the old one.
        /// </summary>
        public static BindingList<SEBIRegistratonInfo> SEBIRegistratonInfo
        {
            get { return _SEBIRegistratonInfo; }
            set { _SEBIRegistratonInfo = value; }
        }


        public static ColorTemplate ColorTemplate
        {
            get { return m_ColorTemplate; }
            set { m_ColorTemplate = value; }
        }

        /// <summary>
        /// Used to avoid action/events during workspace saving
        /// </summary>
        public static bool IsWorkspaceSavingProgress
        {
            get;
            set;
        }

        /// <summary>
        /// Auto-property that starts at 0; ClearCaches does not reset it.
        /// </summary>
        public static int WorkspaceBooksCount
        {
            get;
            set;
        }

        public static int WorkspaceCount
        {
            get;
            set;
        }

        /// <summary>
        /// Exposes m_ProductList directly; ClearCaches leaves this list untouched.
        /// </summary>
        public static List<string> TopTenGLVProductList
        {
            get { return m_ProductList; }
            set { m_ProductList = value; }
        }



        /// <summary>
        /// Shares _marketwatchScriptCount, which ClearCaches sets back to 0.
        /// </summary>
        public static int MarketwatchScriptCount
        {
            get { return _marketwatchScriptCount; }
            set { _marketwatchScriptCount = value; }
        }


        /// <summary>
        /// Get or Set the Index Currency
        /// </summary>
        public static SerializableDictionary<string, string> IndexCurrency
        {
            // Not reset by ClearCaches, so the mapping survives a cache reset.
            get { return _indexCurrency; }
            set { _indexCurrency = value; }
        }



       /// <summary>
       /// Get or Set the Last User Activity
       /// </summary>
       public static DateTime LastUserInputTime
       {
           // ClearCaches restamps this with DateTime.Now (local time), so idle tracking restarts
           // from the moment of the reset.
           get { return _lastUserInputTime; }
           set { _lastUserInputTime = value; }
       }



        /// <summary>
        /// Get or Set the Pro Edition flag
        /// </summary>
        public static bool IsProEdition
        {
            // Not touched by ClearCaches, so the edition flag keeps its value across resets.
            get { return _IsProEdition; }
            set { _IsProEdition = value; }
        }



        /// <summary>
        /// Returns the array itself, so changing an element through this getter changes the shared
        /// value for all callers.
        /// </summary>
        public static string[] MtasHttpParams
        {
            get { return _mtasHttpParams; }
            set { _mtasHttpParams = value; }
        }




        /// <summary>
        /// Reset the Cached Items
        /// </summary>
        public static void ClearCaches()
        {
            // The whole reset is one try block: an exception stops the remaining steps, leaves the
            // cache partly reset, and is only logged.
            try
            {
                // Assigns fresh instances instead of clearing the old ones, so any form or handler
                // still holding a reference to the previous collection keeps its old contents and
                // gets no updates.
                m_ObjLocalOrderBookItems = new Dictionary<string, Orders>();
                m_ObjSpreadLocalOrderBookItems = new Dictionary<string, Orders>();
                m_ObjLocalTradeBookItems = new Dictionary<string, Orders>();
                m_ObjLocalPositionItemsStockWise = new Dictionary<string, LocalPosition>();
                m_ObjLocalPositionItemsSymSegmentWise = new Dictionary<string, LocalPosition>();
                m_ObjLocalPositionItemsInvWise = new Dictionary<string, LocalPosition>();
                m_ObjLocalPositionItems = new Dictionary<string, LocalPosition>();

                // Each trade summary cache is a keyed dictionary paired with a bindable data
                // source; both are replaced together so lookups and displayed rows start empty at
                // the same time.
                _totalTradeQuerySummaryCache = new Dictionary<string, TotalTradeSummary>();
                _totalTradeQuerySummaryDataSource = new ThreadSafeBindingList<TotalTradeSummary>();

                _totalTradeSummaryCache = new Dictionary<string, TotalTradeSummary>();
                _totalTradeSummaryDataSource = new ThreadSafeBindingList<TotalTradeSummary>();


                _totalTradeCancelQuerySummaryCache = new Dictionary<string, TotalTradeSummary>();

                _totalTradeCancelQuerySummaryDataSource = new ThreadSafeBindingList<TotalTradeSummary>();


                _totalMMTradeQuerySummaryCache = new Dictionary<string, TotalTradeSummary>();

                _totalMMTradeQuerySummaryDataSource = new ThreadSafeBindingList<TotalTradeSummary>();

                // After the reset _appState is null, so anything reading it before it is set again
                // must allow for null.
                _appState = null;


                // Workspace control state is keyed twice by string; the whole outer dictionary is
                // replaced, dropping every workspace's saved state.
                _wSControlState = new Dictionary<string, Dictionary<string, ControlState>>();


                IsUserNotLoggedOn = false;

                AllTradeFacility = new BaseObject();

                // The data access object is dropped here, not recreated, so it must be set up
                // again before the next database use.
                _firebirdDataAccess = null;

                IsConnectedToPrimary = false;

                IsTimeinSalesCompleted = true;

                _SMEInstrumentMasterKeys = new List<string>();

                _SPOTInstrumentMasterKeys = new List<string>();

                _ATBInstrumentMasterKeys = new List<string>();

                _sectorInsrumentMaster = new Dictionary<string, List<string>>();

                // Runs before the message center log dictionary is emptied and replaced below.
                DisposeHTMLLogger();

                // The old dictionary is emptied before it is replaced, so code still holding it
                // also sees no entries; if the field were null this line would throw and the catch
                // would end the reset here.
                _ObjMessageCenterLogFiles.Clear();

                _ObjMessageCenterLogFiles = new ThreadSafeDictionary<string, System.IO.StreamWriter>();

                _scriptAddSeriesFilter = new BindingList<string>();

                // Blanks UserCode on the current retained user object before _retainedUser is
                // replaced further down, so any holder of the old object also sees an empty code.
                RetainedUser.UserCode = string.Empty;


                // Products are deactivated in place rather than replaced, with the dictionary
                // itself as the lock object; each entry ends with Active false and
                // InvokeNotification set back to true.
                lock (m_ObjProduct)
                {
                    foreach (KeyValuePair<string, BindingList<FenbenorEnum>> _pair in m_ObjProduct)
                    {
                        foreach (FenbenorEnum _fenbenorEnum in _pair.Value)
                        {
                            // InvokeNotification is turned off only around the Active change; the
                            // enum object is reused afterwards with notification enabled.
                            _fenbenorEnum.InvokeNotification = false;
                            _fenbenorEnum.Active = false;
                            _fenbenorEnum.InvokeNotification = true;
                        }
                    }
                }

                // Same in-place deactivation as for products, applied to every exchange entry
                // while holding the dictionary's lock.
                lock (m_ExchangeDictonary)
                {
                    foreach (KeyValuePair<string, FenbenorEnum> _pair in m_ExchangeDictonary)
                    {
                        _pair.Value.InvokeNotification = false;
                        _pair.Value.Active = false;
                        _pair.Value.InvokeNotification = true;

                    }
                }

                // Goes through the GetMFInsrumentMaster property rather than a backing field.
                GetMFInsrumentMaster = new Dictionary<string, MFInstrumentMaster>();


                m_ObjTradingCodeItems = new FenbeNor.ObjectFactory.ThreadSafeDictionary<string, ThreadSafeBindingList<InstrumentMaster>>();

                m_ObjSORTradingCodeInfo = new ThreadSafeBindingList<StockMasters.StockInfo>();
                m_StockScripts = null;

                _settlerListDict = new Dictionary<string, SettlerInfo>();

                ActiveExchangeProduct = new ThreadSafeBindingList<ProductMap>();

                m_ObjUGMInvdetails =
                    new FenbeNor.ObjectFactory.ThreadSafeDictionary<string, EQInvesterDetails>();
                m_UGMInvestorDetailsBinding = new BindingList<EQInvesterDetails>();

                m_ObjInvdetails = new FenbeNor.ObjectFactory.ThreadSafeDictionary<string, EQInvesterDetails>();
                m_ObjInvCacheddetails =
                    new FenbeNor.ObjectFactory.ThreadSafeDictionary<string, EQInvesterDetails>();
                m_InvestorDetailsBinding = new BindingList<EQInvesterDetails>();
                m_InvestorDetailsCachedBinding = new BindingList<EQInvesterDetails>();

                m_IndexStatDetailsBinding = new ThreadSafeBindingList<IndexStatDetailInfo>();
                m_IndexStatStringBinding = new BindingList<BaseObject>();


                m_ObjSectordetails = new Dictionary<string, SectorDetails>();
                m_ObjSectorIDdetails = new Dictionary<string, SectorDetails>();
                m_objSectorList = new BindingList<SectorDetails>();

                m_ObjCustodianDetails =
                    new ThreadSafeDictionary<string, CustodianMaster>();

                m_BSECustodianList = new BindingList<CustodianMaster>();
                _allInvestors = new ThreadSafeDictionary<string, EQInvesterDetails>();

                m_ObjTradingCodeItems = new ThreadSafeDictionary<string, ThreadSafeBindingList<InstrumentMaster>>();
                m_ObjExchangeProdTrdItems = new ThreadSafeDictionary<string, IList<string>>();
                m_ObjExchangeProdInstrumentDictionary = new ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>();
                m_ObjInsrumentMaster = new Dictionary<string, InstrumentMaster>();
                m_ObjMFInsrumentMaster = new Dictionary<string, FenbeNor.ObjectFactory.MFInstrumentMaster>();
                m_ObjLocalOrderBookItems = new Dictionary<string, Orders>();
                m_ObjSpreadLocalOrderBookItems = new Dictionary<string, Orders>();
                m_ObjLocalTradeBookItems = new Dictionary<string, Orders>();
                m_ObjLocalPositionItemsStockWise = new Dictionary<string, LocalPosition>();
                m_ObjLocalPositionItemsSymSegmentWise = new Dictionary<string, LocalPosition>();
                m_ObjLocalPositionItemsInvWise = new Dictionary<string, LocalPosition>();
                m_ObjLocalPositionItems = new Dictionary<string, LocalPosition>();
                m_LocalOrders = new BindingList<Orders>();
                m_LocalSpreadOrders = new BindingList<Orders>();
                m_LocalTrades = new ThreadSafeBindingList<Orders>();
                m_LocalTradePosition = new ThreadSafeBindingList<LocalPosition>();
                m_InvWiseLocalTradePosition = new ThreadSafeBindingList<LocalPosition>();
                m_SymbolWiseLocalTradePosition = new ThreadSafeBindingList<LocalPosition>();
                m_SymbSegmentLocalTradePosition = new ThreadSafeBindingList<LocalPosition>();
                m_InstrumentBindingList = new ThreadSafeBindingList<StockMasters.StockInfo>();

                // The lock is taken on the old IndexCache instance and the field is then replaced
                // inside it; code that locks IndexCache after this point locks the new dictionary,
                // not the old one.
                lock (IndexCache)
                {
                    IndexCache = new Dictionary<string, IndexStatDetailInfo>();
                }

                // Last added user and market board stats become new empty objects rather than
                // null, so readers can dereference them right after a reset.
                m_ObjLastAddedUser = new EQInvesterDetails();
                m_ObjMktBrdStatsInfo = new MktBrdStatsInfo();

                m_EQDervMarginList = new BindingList<DerivativeMarginDetailInfo>();
                m_CurrentHoldings = new BindingList<FenbeNor.ObjectFactory.Investments.Transactional.Holding>();
                m_QueryHoldings = new FenbeNor.ObjectFactory.Investments.Transactional.Holding();
                m_TopGainers = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
                m_TopLosers = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
                m_TopVolume = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
                m_TopValue = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
                m_TopTrade = new ThreadSafeBindingList<GainerLosserVolumeValueInfo>();
                // The order verb default after a reset is BUY.
                m_OrderVerb = OrderVerb.BUY;

                _orderEntry = new Dictionary<string, IOrderEntry>();

                // New empty retained user; the previous object was already given an empty UserCode
                // above.
                _retainedUser = new EQInvesterDetails();

                // Display flags return to their defaults: trade summary and query trade summary
                // shown, MF scheme search on, no new watch started.
                _showTradeSummary = true;
                _newWatchInitiated = false;
                _MFSchemeSearch = true;
                _showQueryTradeSummary = true;

                _alertSettings = new ThreadSafeBindingList<AlertEngine>();

                m_MasterFileInfo = new List<SystemInfo>();

                m_StockScripts = new ThreadSafeBindingList<StockMasters.StockInfo>();
                _optionChainStockMap = new Dictionary<string, StockMasters.StockInfo>();

                // Sets the idle baseline from the clock, matching the value LastUserInputTime
                // reports.
                _lastUserInputTime = DateTime.Now;

                _marketwatchScriptCount = 0;
                IndexDetailCache = new Dictionary<string, IndexDetailInfo>();
                MarketPhaseDetails = new Dictionary<string, PhaseDetailInfo>();


                m_UnderlyingSymbols = new Dictionary<string, string>();


                m_QuickUnderlyingSymbols = new Dictionary<string, string>();

                m_QuickTypeAndPrice = new Dictionary<string, string>();

                // Option chain map is nested three string levels deep, ending in lists of
                // instruments; the outer dictionary is replaced, which drops every level.
                m_OptionChainMap = new Dictionary<string, Dictionary<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>>>();

                m_OptionStocks = new ThreadSafeBindingList<InstrumentMaster>();
                m_OptionExpMap = new Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>();

                m_DerivativeCustomKey = new Dictionary<string, string>();
                m_DerivativeTypeKey = new Dictionary<string, string>();
                m_DerivativePriceKey = new Dictionary<string, string>();

                m_FundDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();

                m_CategoryDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();

                m_SubCategoryDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();

                m_ExchangeAMCDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();

                ExchangeAMCAndSchemeDictonary = new Dictionary<string, ThreadSafeBindingList<MFMaster>>();

                ExchangeAMCAndNameSchemeDictonary = new Dictionary<string, ThreadSafeBindingList<MFMaster>>();

                m_ExchangeAMCSymbolDictonary = new Dictionary<string, ThreadSafeBindingList<string>>();

                m_ExchangeAMCSymbolPlanDictonary = new Dictionary<string, string>();

                m_FundCategoryMap = new Dictionary<string, ThreadSafeBindingList<MFInstrumentMaster>>();

                m_RecommendedFundCategoryMap = new Dictionary<string, ThreadSafeBindingList<MFInstrumentMaster>>();

                // Disclosed quantity objects become null rather than empty, so readers must check
                // for null until they are loaded again.
                m_ObjNSEDisscQty = null;

                m_ObjBSEDisscQty = null;

                m_LocalPositionData = new List<Orders>();

                _activeMarketwatch = null;

                _settlerListDict = new Dictionary<string, SettlerInfo>();
                _stockTransferDPIDList = new BindingList<string>();
                _stockTransferDPAccountList = new BindingList<string>();

                _notificationObject = new NotificationHeader();

                // _allTradeEndConfKey becomes null until it is set again.
                _allTradeEndConfKey = null;

                // Other market sources are keyed by the OtherMarket enum: one map for keyed
                // lookup, one bindable list and one request info entry per market.
                _otherMarketDataSourceMaster = new Dictionary<OtherMarket, Dictionary<string, OtherMarketWatch>>();
                _otherMarketDataSource = new Dictionary<OtherMarket, BindingList<OtherMarketWatch>>();
                _otherMarketRequestInfo = new Dictionary<OtherMarket, OtherMarketInfo>();

                _exchangeProductParticipantDetails = new Dictionary<Int16, ParticipantDetails>();

                _indexInfoMaster = new Dictionary<string, IndexMaster>();

                // Numeric timestamps and the system date (held on ApplicationCache, outside this
                // class) are zeroed; TickerDataSequenceNo is set to -1 rather than 0.
                m_lLastIndexDate = 0;
                m_lLastIndexTime = 0;
                ApplicationCache.SystemDate = 0;
                m_lLastMarketNewsTime = 0;
                m_lLastNewsTime = 0;
                TickerDataSequenceNo = -1;

                m_ShortcutDictonary = new ThreadSafeDictionary<string, string>();
                m_ShortcutList = new ThreadSafeBindingList<Shortcuts>();

                OtherMarketPriceRefNumber = new Dictionary<string, string>();

                // A new MessageCenter replaces the log info object, so entries held by the old one
                // are no longer reachable through this property.
                FenbeNorLogInfo = new MessageCenter();

                ActiveDockPanelControl = null;

                // Forces a full blocking collection so the replaced collections can be reclaimed,
                // then waits for finalizers; this can pause the calling thread, for example the UI
                // thread.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                // Logs the full exception text; nothing is rethrown, so the caller cannot tell
                // that the reset stopped early.
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }



        /// <summary>
        /// Get the Master File Load Info.
        /// </summary>
        public static List<SystemInfo> MasterFileInfo
        {
            // ClearCaches replaces this with a new empty list.
            get { return m_MasterFileInfo; }
            set { m_MasterFileInfo = value; }
        }

        /// <summary>
        /// Get or Set the Alert Settings
        /// </summary>
        public static ThreadSafeBindingList<AlertEngine> AlertSettings
        {
            // ClearCaches replaces the alert list with a new empty one, so a grid bound to the old
            // list must be rebound.
            get { return _alertSettings; }
            set { _alertSettings = value; }
        }





        /// <summary>
        /// Get or Set the Application Idle Time
        /// </summary>
        public static int ApplicationIdleTime
        {
            // Not reset by ClearCaches; its value survives a cache reset.
            get { return _applicationIdleTime; }
            set { _applicationIdleTime = value; }
        }




        /// <summary>
        /// Get or Set the Show Summary trade query flag
        /// </summary>
        public static bool ShowQueryTradeSummary
        {
            // ClearCaches sets this back to true.
            get { return _showQueryTradeSummary; }
            set { _showQueryTradeSummary = value; }
        }


        /// <summary>
        /// Get or Set the MF Scheme Search flag
        /// </summary>
        public static bool MFSchemeSearch
        {
            // ClearCaches sets this back to true.
            get { return _MFSchemeSearch; }
            set { _MFSchemeSearch = value; }
        }





        /// <summary>
        /// Get or Set the Show Summary trade flag
        /// </summary>
        public static bool ShowTradeSummary
        {
            // ClearCaches sets this back to true.
            get { return _showTradeSummary; }
            set { _showTradeSummary = value; }
        }




        /// <summary>
        /// Get or Set the NewWatchInitiated flag
        /// </summary>
        public static bool NewWatchInitiated
        {
            // ClearCaches sets this back to false.
            get { return _newWatchInitiated; }
            set { _newWatchInitiated = value; }
        }




        /// <summary>
        /// Get the Total Trade summary
        /// </summary>
        public static Dictionary<string, TotalTradeSummary> TotalMMTradeQuerySummaryCache
        {
            // Keyed lookup half of the MM trade query summary; it is a separate object from the
            // data source below, so code that adds or removes rows must update both.
            get { return CacheManager._totalMMTradeQuerySummaryCache; }
            set { CacheManager._totalMMTradeQuerySummaryCache = value; }
        }

        public static ThreadSafeBindingList<TotalTradeSummary> TotalMMTradeQuerySummaryDataSource
        {
            // Bindable half of the MM trade query summary; ClearCaches replaces it along with the
            // cache dictionary.
            get { return CacheManager._totalMMTradeQuerySummaryDataSource; }
            set { CacheManager._totalMMTradeQuerySummaryDataSource = value; }
        }



        /// <summary>
        /// Get the Total Trade summary
        /// </summary>
        public static Dictionary<string, TotalTradeSummary> TotalTradeQuerySummaryCache
        {
            // Lookup dictionary for the trade query summary; ClearCaches replaces it together with
            // its data source.
            get { return CacheManager._totalTradeQuerySummaryCache; }
            set { CacheManager._totalTradeQuerySummaryCache = value; }
        }

        public static ThreadSafeBindingList<TotalTradeSummary> TotalTradeQuerySummaryDataSource
        {
            // Bindable list paired with TotalTradeQuerySummaryCache.
            get { return CacheManager._totalTradeQuerySummaryDataSource; }
            set { CacheManager._totalTradeQuerySummaryDataSource = value; }
        }




        /// <summary>
        /// Get the Total Trade summary
        /// </summary>
        public static Dictionary<string, TotalTradeSummary> TotalTradeSummaryCache
        {
            // Lookup dictionary for the trade summary; ClearCaches replaces it together with
            // TotalTradeSummaryDataSource.
            get { return CacheManager._totalTradeSummaryCache; }
            set { CacheManager._totalTradeSummaryCache = value; }
        }

        public static ThreadSafeBindingList<TotalTradeSummary> TotalTradeSummaryDataSource
        {
            // Bindable list paired with TotalTradeSummaryCache.
            get { return CacheManager._totalTradeSummaryDataSource; }
            set { CacheManager._totalTradeSummaryDataSource = value; }
        }







        /// <summary>
        /// Get the Total Trade Cance summary
        /// </summary>
        public static Dictionary<string, TotalTradeSummary> TotalTradeCancelQuerySummaryCache
        {
            // Lookup dictionary for trade cancel query summaries; replaced by ClearCaches along
            // with its data source.
            get { return CacheManager._totalTradeCancelQuerySummaryCache; }
            set { CacheManager._totalTradeCancelQuerySummaryCache = value; }
        }

        public static ThreadSafeBindingList<TotalTradeSummary> TotalTradeCancelQuerySummaryDataSource
        {
            // Bindable list paired with TotalTradeCancelQuerySummaryCache.
            get { return CacheManager._totalTradeCancelQuerySummaryDataSource; }
            set { CacheManager._totalTradeCancelQuerySummaryDataSource = value; }
        }


        /// <summary>
        /// Get or Set the Trade Cancel Qurey summary information
        /// </summary>
        public static bool IsTradeCancelQuerySummaryRequested
        {
            // ClearCaches does not reset this flag, so a request state set before a reset stays
            // set.
            get { return _isTradeCancelQuerySummaryRequested; }
            set { _isTradeCancelQuerySummaryRequested = value; }
        }



        /// <summary>
        /// Get or Set the Retained User Details
        /// </summary>
        public static EQInvesterDetails RetainedUser
        {
            // ClearCaches first empties UserCode on the current object, then assigns a new
            // EQInvesterDetails.
            get { return _retainedUser; }
            set { _retainedUser = value; }
        }


        /// <summary>
        /// Get or Set the Quantity
        /// </summary>
        public static long RetainedQty
        {
            // Not reset by ClearCaches; the retained quantity keeps its value.
            get { return _retainedQty; }
            set { _retainedQty = value; }
        }



        /// <summary>
        /// Get or Set the Quantity
        /// </summary>
        public static long SORRetainedQty
        {
            // Separate from RetainedQty and also not reset by ClearCaches.
            get { return _sorRetainedQty; }
            set { _sorRetainedQty = value; }
        }






        /// <summary>
        /// Store the FenbeNor Application settings.
        /// </summary>
        public static ApplicationSettingsMaster ApplicationSettings
        {
            // FireInvCacheChanged reads DoUpdateInvCache from this object whenever a
            // BindInvestorCache handler is attached, so it must be set before that call.
            get { return _applicationSettings; }
            set { _applicationSettings = value; }
        }




        /// <summary>
        /// Store the FenbeNor Market Watch settings.
        /// </summary>
        public static SerializableDictionary<string, SerializableDictionary<string, MarketwatchDetails>> MarketWatchDetails
        {
            // Nested by two string keys; ClearCaches leaves it as it is.
            get { return _marketWatchDetails; }
            set { _marketWatchDetails = value; }
        }

        /// <summary>
        /// Get and Set boolean value to indicate whether the Logoff is requested
        /// </summary>
        public static bool LogoffRequested
        {
            // Auto-property defaulting to false; ClearCaches does not reset it.
            get;
            set;
        }

        /// <summary>
        /// Active workspace name
        /// </summary>
        public static string ActiveWSName
        {
            // Auto-property; null until assigned and not reset by ClearCaches.
            get;
            set;
        }

        /// <summary>
        /// Store the Logged In User
        /// </summary>
        public static string LoggedInUser
        {
            get;
            set;
        }

        /// <summary>
        /// Store the reference of the Main Form.
        /// </summary>
        public static Form UIManagerForm
        {
            // Read-only view of the same manager; the as cast yields null when no manager is set
            // or the manager is not a Form.
            get
            {
                return _uIManager as Form;
            }
        }



        /// <summary>
        /// Store the reference of the Main Form.
        /// </summary>
        public static IUIManager UIManager
        {
            // UIManagerForm follows this value, so setting it here also changes what that property
            // returns.
            get { return _uIManager; }
            set { _uIManager = value; }
        }


        /// <summary>
        /// Store the boolean value wether the app is in Quit mode or not
        /// </summary>
        public static bool IsApplicationInQuitMode
        {
            // Auto-property defaulting to false; ClearCaches does not reset it.
            get;
            set;
        }


        /// <summary>
        /// Store the boolean value wether the Password is Expired or not
        /// </summary>
        public static bool IsPasswordExpired
        {
            // Auto-property defaulting to false; ClearCaches does not reset it.
            get;
            set;
        }



        /// <summary>
        /// Get or Set the FenbeNor Workspace Object
        /// </summary>
        public static SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>> WorkspacesManager
        {
            // Nested by two string keys; not reset by ClearCaches, so workspace definitions
            // survive a reset.
            get { return _workspacesManager; }
            set { _workspacesManager = value; }
        }



        /// <summary>
        /// Store the reference of the Order Entry form.
        /// </summary>
        public static Dictionary<string, IOrderEntry> OrderEntry
        {
            // Keyed by string; ClearCaches replaces it with an empty dictionary, so order entry
            // references registered earlier are no longer found.
            get { return _orderEntry; }
            set { _orderEntry = value; }
        }




        /// <summary>
        /// Get or Set the Order verb
        /// </summary>
        public static OrderVerb OrderVerb
        {
            // ClearCaches restores this to BUY.
            get { return m_OrderVerb; }
            set { m_OrderVerb = value; }
        }



        /// <summary>
        /// Get or Set the Last LogOn User
        /// </summary>
        public static string LastLogonUser
        {
            // Not reset by ClearCaches, so it survives a reset.
            get { return _lastLogonUser; }
            set { _lastLogonUser = value; }
        }


        /// <summary>
        /// Get or Set the Lock PWD
        /// </summary>
        public static string LockPwd
        {
            // Auto-property, null until assigned; ClearCaches leaves it untouched.
            get;
            set;
        }



        /// <summary>
        /// Get or Set the Password count
        /// </summary>
        public static int Pwdcount
        {
            // Auto-property starting at 0; ClearCaches does not reset it.
            get;
            set;
        }






        /// <summary>
        /// Store the Quantity Mapper
        /// </summary>
        public static SerializableDictionary<string, object> MappingQty
        {
            // Values are typed object, so readers must cast each entry to its stored type.
            get { return _mappingQty; }
            set { _mappingQty = value; }
        }




        /// <summary>
        /// Get and Set the Web URL
        /// </summary>
        public static SerializableDictionary<string, WebURL> WebPageURL
        {
            // Keyed by string; ClearCaches does not reset it.
            get { return m_WebPageURL; }
            set { m_WebPageURL = value; }
        }



        /// <summary>
        /// Get and Set the Price Graph Configs.
        /// </summary>
        public static TxPriceGraph PriceGraphConfig
        {
            // Not reset by ClearCaches.
            get { return m_PriceGraphConfig; }
            set { m_PriceGraphConfig = value; }
        }



        /// <summary>
        /// Get and Set the Xtra Ticker Configs.
        /// </summary>
        public static XtraTickerPreference XtraTickerConfig
        {
            // Not reset by ClearCaches.
            get { return m_XtraTickerConfig; }
            set { m_XtraTickerConfig = value; }
        }



        /// <summary>
        /// Get and Set the TT Configs.
        /// </summary>
        public static TickerTapePreference TickerTapeConfig
        {
            // Not reset by ClearCaches.
            get { return m_TickerTapeConfig; }
            set { m_TickerTapeConfig = value; }
        }





        /// <summary>
        /// Get or Set Last Added User Object
        /// </summary>
        public static EQInvesterDetails LastAddedUser
        {
            // ClearCaches sets this to a new empty object rather than null.
            get { return m_ObjLastAddedUser; }
            set { m_ObjLastAddedUser = value; }
        }



        /// <summary>
        /// Get or Set Market Board Stats Info Object
        /// </summary>
        public static MktBrdStatsInfo MktBrdStatsInfo
        {
            // ClearCaches sets this to a new empty object rather than null.
            get { return m_ObjMktBrdStatsInfo; }
            set { m_ObjMktBrdStatsInfo = value; }
        }



        /// <summary>
        /// Get and Set the Transaction Messages.
        /// </summary>
        public static FenbeNor.Utilities.TransactionMessages TransactionMessages
        {
            // Not reset by ClearCaches.
            get { return m_TransactionMessages; }
            set { m_TransactionMessages = value; }
        }

        /// <summary>
        /// Get and Set the symbol list for Normal ticker tape
        /// </summary>
        public static BindingList<TickerSymbolList> NormalTickerSymbolList
        {
            // Not reset by ClearCaches; the setter swaps the whole list.
            get { return _normalTickerSymbolList; }
            set { _normalTickerSymbolList = value; }
        }

        /// <summary>
        /// Get and Set the symbol list for Rolling ticker tape
        /// </summary>
        public static BindingList<TickerSymbolList> RollingTickerSymbolList
        {
            // Not reset by ClearCaches; the setter swaps the whole list.
            get { return _rollingTickerSymbolList; }
            set { _rollingTickerSymbolList = value; }
        }

        /// <summary>
        /// Does nothing when no handler is attached or Name is null; otherwise handlers run first,
        /// then, if _priceGraphInitialDataSource equals "FILE" and IndexCacheDict has Name, that
        /// entry's LogGraphData is called. For example, with handlers attached and the source set
        /// to anything else, only the event fires. An exception from a handler skips the logging
        /// step.
        /// </summary>
        public static void FireIndexChanged(string Name)
        {
            if (IndexChanged != null && Name != null)
            {
                IndexChanged(Name);

                if (_priceGraphInitialDataSource == "FILE" && IndexCacheDict.ContainsKey(Name))
                {
                    IndexCacheDict[Name].LogGraphData();
                }
            }
        }

        /// <summary>
        /// Passes the previously active item and the newly active one, in that order.
        /// </summary>
        public static void FireOnPanelActivated(object OldItem, object NewItem)
        {
            if (OnPanelActivated != null)
            {
                OnPanelActivated(OldItem, NewItem);
            }
        }

        /// <summary>
        /// Raises MarketStatsChanged with the item unchanged, and only when a handler is attached.
        /// </summary>
        public static void FireMarketStatsChanged(object Item)
        {

            if (MarketStatsChanged != null)
            {
                MarketStatsChanged(Item);
            }
        }

        /// <summary>
        /// Handlers receive the data as the first argument and null for the other two.
        /// </summary>
        public static void FireMarketNewsRecived(object Data)
        {
            if (MarketNewsRecived != null)
            {
                MarketNewsRecived(Data, null, null);
            }
        }

        /// <summary>
        /// Both conditions must hold; because &amp;&amp; short-circuits, ApplicationSettings is
        /// read only when a handler is attached, and a null ApplicationSettings then throws.
        /// </summary>
        public static void FireInvCacheChanged()
        {
            if ((BindInvestorCache != null) && (ApplicationSettings.DoUpdateInvCache))
            {
                BindInvestorCache();
            }
        }

        /// <summary>
        /// To handle Server respoces.
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Topic"></param>
        /// <param name="UID"></param>
        public static void FireServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            // All three arguments are optional and default to null, and they are passed on
            // unchanged, so handlers must accept nulls for any of them.
            if (ServerDataRecived != null)
            {
                ServerDataRecived(Data, Topic, UID);
            }
        }

        /// <summary>
        /// To handle Server Batch Order status for client.
        /// </summary>
        /// <param name="Status"></param>
        public static void FireBatchOrderStatusChanged(int Index, string Status)
        {
            // Forwards the index and status text unchanged, and only when a handler is attached.
            if (BatchOrderStatusChanged != null)
            {
                BatchOrderStatusChanged(Index, Status);
            }
        }


        /// <summary>
        /// Dictionary to hold Index Statistics Detail Info Objects for all required exchanges
        /// </summary>
        public static Dictionary<string, IndexStatDetailInfo> IndexCacheDict
        {
            // Same field that ClearCaches locks and replaces and that FireIndexChanged looks names
            // up in.
            get { return IndexCache; }
            set { IndexCache = value; }
        }

        public static Dictionary<string, PhaseDetailInfo> PhaseDict
        {
            // The PhaseCache field is not reassigned by ClearCaches, so its entries survive a
            // reset.
            get { return PhaseCache; }
            set { PhaseCache = value; }
        }



        /// <summary>
        /// Store the Subcategory Dictionary.
        /// </summary>
        public static Dictionary<string, ThreadSafeBindingList<String>> SubCategoryDictonary
        {
            // ClearCaches replaces this with a new empty dictionary.
            get { return m_SubCategoryDictonary; }
            set { m_SubCategoryDictonary = value; }
        }


    }



}
