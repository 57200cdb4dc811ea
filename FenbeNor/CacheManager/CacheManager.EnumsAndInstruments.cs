/*
 * Keeps a static, process-wide cache of trading reference data: instrument lists filtered for UI
 * binding, enum lists (some keyed by exchange), investor, sector and custodian maps, and the user
 * and connection context. The instrument-list builders walk m_ObjInsrumentMaster and filter on
 * status, exchange destination and instrument group, and optionally on board type through
 * IsBoardValid. The Add methods fill per exchange-product maps of unique symbols and quick lookup
 * maps for underlying symbols and expiries, and GetInstrumentMasterItem resolves these back to an
 * InstrumentMaster. Product checks combine ExchangeProduct, the exchange lookups and the Product
 * map. Many methods log or swallow exceptions, so callers get null, empty or partial results
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.Xml.Serialization;

using FenbeNor.BaseControls;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.Transactional;
using Dapfor.Net.Data;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        /// <summary>
        /// Returns Scrip Master thread save datasource for binding, This can be 
        /// used for boards where segments are not applicable
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetInstrumentMasterDataBinding(bool AllowSpotItems = false)
        {
            // Builds a new instrument list on each call, so its contents follow this caller's
            // AllowSpotItems value and a list handed out earlier keeps its own contents.
            try
            {
                // m_StockScripts is a shared static field, and this assignment replaces it. Any
                // reader of that field sees the most recent list built by either overload.
                m_StockScripts = new ThreadSafeBindingList<StockInfo>();
                {
                    // Each item must have a non-empty ExDestination. When Status is set, it must
                    // equal "A". An item whose Status is null passes on ExDestination alone. For
                    // example, Status "I" is dropped, while Status null with ExDestination set is
                    // kept.
                    foreach (KeyValuePair<string, InstrumentMaster> keyPair in m_ObjInsrumentMaster)
                    {
                        // With AllowSpotItems false, the SPOT instrument group is also excluded in
                        // both the status and no-status branches.
                        if (!AllowSpotItems)
                        {
                            if (keyPair.Value.StockItemData.Status != null)
                            {
                                // Status.Equals("A") is case-sensitive, so "a" does not count as
                                // active.
                                if (keyPair.Value.StockItemData.Status.Equals("A") && (keyPair.Value.StockItemData.InstrumentGroup != "SPOT") && (!string.IsNullOrEmpty(keyPair.Value.StockItemData.ExDestination)))
                                {

                                    m_StockScripts.Add(keyPair.Value.StockItemData);
                                }
                            }
                            else if ((!string.IsNullOrEmpty(keyPair.Value.StockItemData.ExDestination)) && (keyPair.Value.StockItemData.InstrumentGroup != "SPOT"))
                            {

                                m_StockScripts.Add(keyPair.Value.StockItemData);
                            }
                        }
                        else
                        {
                            // With AllowSpotItems true, the group test is skipped entirely, so
                            // SPOT items pass on the same status and destination rules as any
                            // other item.
                            if (keyPair.Value.StockItemData.Status != null)
                            {
                                if (keyPair.Value.StockItemData.Status.Equals("A") && (!string.IsNullOrEmpty(keyPair.Value.StockItemData.ExDestination)))
                                {

                                    m_StockScripts.Add(keyPair.Value.StockItemData);
                                }
                            }
                            else if (!string.IsNullOrEmpty(keyPair.Value.StockItemData.ExDestination))
                            {
                                m_StockScripts.Add(keyPair.Value.StockItemData);
                            }
                        }
                    }
                }
                // The caller gets the same object now stored in m_StockScripts, not a copy.
                return m_StockScripts;
            }
            catch (Exception ex)
            {
                // A failure part-way through the loop leaves whatever was added so far in the
                // returned list. A new one is built on the next call.
                Log4FenbeNor.LogInformation(ex.ToString());
            }
            return m_StockScripts;
        }

        /// <summary>
        /// Same status, destination and spot rules as the overload above, plus a board filter from
        /// ParametersList. Like the overload above, it builds a new list on each call.
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetInstrumentMasterDataBinding(bool AllowSpotItems = false, params object[] ParametersList)
        {
            // A call with only a bool binds to the overload above, because that overload applies
            // without expanding params. This overload is reached only when at least one board
            // argument is passed.
            try
            {
                m_StockScripts = new ThreadSafeBindingList<StockInfo>();
                {
                    foreach (KeyValuePair<string, InstrumentMaster> keyPair in m_ObjInsrumentMaster)
                    {
                        // Every one of the four add paths below also calls IsBoardValid. An empty
                        // ParametersList therefore yields an empty list whatever the other fields
                        // hold.
                        if (!AllowSpotItems)
                        {
                            if (keyPair.Value.StockItemData.Status != null)
                            {
                                // The board test runs only after status, group and destination
                                // pass, so it is not evaluated for rejected items.
                                if (keyPair.Value.StockItemData.Status.Equals("A") &&
                                    (keyPair.Value.StockItemData.InstrumentGroup != "SPOT") &&
                                    (!string.IsNullOrEmpty(keyPair.Value.StockItemData.ExDestination)))
                                {
                                    if(IsBoardValid(keyPair.Value.StockItemData.BoardType, ParametersList))
                                        m_StockScripts.Add(keyPair.Value.StockItemData);
                                }
                            }
                            else if ((!string.IsNullOrEmpty(keyPair.Value.StockItemData.ExDestination)) &&
                                (keyPair.Value.StockItemData.InstrumentGroup != "SPOT"))
                            {
                                if (IsBoardValid(keyPair.Value.StockItemData.BoardType, ParametersList))
                                    m_StockScripts.Add(keyPair.Value.StockItemData);
                            }
                        }
                        else
                        {
                            if (keyPair.Value.StockItemData.Status != null)
                            {
                                // In the spot-allowed branch, the board test sits inside the same
                                // condition instead of a nested if. Items kept are the same as
                                // with the nested form.
                                if (keyPair.Value.StockItemData.Status.Equals("A") && IsBoardValid(keyPair.Value.StockItemData.BoardType, ParametersList) &&
                                    (!string.IsNullOrEmpty(keyPair.Value.StockItemData.ExDestination)))
                                {
                                    m_StockScripts.Add(keyPair.Value.StockItemData);
                                }
                            }
                            else if ((!string.IsNullOrEmpty(keyPair.Value.StockItemData.ExDestination))
                                 && IsBoardValid(keyPair.Value.StockItemData.BoardType, ParametersList))
                            {
                                m_StockScripts.Add(keyPair.Value.StockItemData);
                            }
                        }
                    }
                }
                return m_StockScripts;
            }
            catch (Exception ex)
            {
                // As in the overload above, an exception leaves the partly filled list in
                // m_StockScripts, and that list is returned.
                Log4FenbeNor.LogInformation(ex.ToString());
            }
            return m_StockScripts;
        }

        /// <summary>
        /// Returns true at the first non-null entry that equals BoardType. It also returns true at
        /// the entry "ALL", but only when BoardType itself is null. For example, BoardType "X" with
        /// entries {"ALL"} gives false, and BoardType null with {"ALL"} gives true. Null entries
        /// are skipped, and an empty list gives false.
        /// </summary>
        private static bool IsBoardValid(string BoardType, params object[] ParametersList)
        {
            bool boardValid = false;
            // Each element is cast to string as the loop runs. A non-string argument throws
            // InvalidCastException, which propagates to the caller's catch block.
            foreach (string board in ParametersList)
            {
                if (board != null)
                {
                    // A null BoardType matches only "ALL". The next test, a null BoardType against
                    // a non-null board, is never true.
                    if (BoardType == null && board == "ALL")
                    {
                        boardValid = true;
                        break;
                    }
                    else if(BoardType == board)
                    {
                        boardValid = true;
                        break;
                    }
                }
            }
            return boardValid;
        }

        /// <summary>
        /// Takes every instrument whose Status is exactly "A", with no destination, spot or board
        /// filter. Items with a null Status are excluded here, unlike in the binding builders.
        /// </summary>
        public static BindingList<StockInfo> GetInstrumentMasterDataBindingBulkDelete()
        {
            // Starting with an empty list means a failure in the query returns an empty list,
            // never null.
            BindingList<StockInfo> StockItems = new BindingList<StockInfo>();
            try
            {
                // The query result is copied into a new list, so this BindingList is independent
                // of m_ObjInsrumentMaster and of m_StockScripts.
                StockItems = new BindingList<StockInfo>((from s in m_ObjInsrumentMaster
                                                         where s.Value.StockItemData.Status == "A"
                                                         select s.Value.StockItemData).ToList());
            }
            catch (Exception)
            {
            }
            return StockItems;
        }


        #region Cache Properties

        /// <summary>
        /// The accessors in this region read and write the static backing fields directly. A setter
        /// replaces the reference, so objects handed out earlier still point at the old instance.
        /// </summary>
        public static ResourceManager.Manager LanguageResource
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        public static ResourceManager.Manager ImageResource
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        public static ResourceManager.Manager GridImageResource
        {
            get { return m_GridImage; }
            set { m_GridImage = value; }
        }

        public static ApplicationContext AppContext
        {
            get { return m_ObjAppContext; }
            set { m_ObjAppContext = value; }
        }

        public static BindingList<FenbenorEnum> Exchange
        {
            get { return m_ObjExchange; }
            set { m_ObjExchange = value; }
        }

        public static BindingList<FenbenorEnum> OrderStatus
        {
            get { return m_ObjOrderStatus; }
            set { m_ObjOrderStatus = value; }
        }

        public static BindingList<FenbenorEnum> SORType
        {
            get { return m_ObjSORType; }
            set { m_ObjSORType = value; }
        }

        public static BindingList<FenbenorEnum> SORVerb
        {
            get { return m_ObjSORVerb; }
            set { m_ObjSORVerb = value; }
        }

        public static ThreadSafeBindingList<StockInfo> SORTradingCodeInfo
        {
            get { return m_ObjSORTradingCodeInfo; }
            set { m_ObjSORTradingCodeInfo = value; }
        }

        public static BindingList<FenbenorEnum> SOROrderStatus
        {
            get { return m_ObjSOROrderStatus; }
            set { m_ObjSOROrderStatus = value; }
        }

        public static BindingList<FenbenorEnum> SOROrderSubStatus
        {
            get { return m_ObjSOROrderSubStatus; }
            set { m_ObjSOROrderSubStatus = value; }
        }

        public static BindingList<FenbenorEnum> IPOOrderStatus
        {
            get { return m_ObjIPOOrderStatus; }
            set { m_ObjIPOOrderStatus = value; }
        }

        public static BindingList<FenbenorEnum> PaymentOption
        {
            get { return m_ObjPaymentOption; }
            set { m_ObjPaymentOption = value; }
        }

        public static BindingList<FenbenorEnum> ClientType
        {
            get { return m_ObjClientType; }
            set { m_ObjClientType = value; }
        }

        public static BindingList<FenbenorEnum> BoardData
        {
            get { return m_ObjBoardType; }
            set { m_ObjBoardType = value; }
        }

        public static BindingList<FenbenorEnum> SettlementData
        {
            get { return m_ObjSettlementType; }
            set { m_ObjSettlementType = value; }
        }

        public static BindingList<FenbenorEnum> MFFrequency
        {
            get { return m_ObjMFFrequency; }
            set { m_ObjMFFrequency = value; }
        }

        public static BindingList<FenbenorEnum> MFTransactionType
        {
            get { return m_ObjMFTransactionType; }
            set { m_ObjMFTransactionType = value; }
        }

        public static BindingList<FenbenorEnum> MFSeries
        {
            get { return m_ObjMFSeries; }
            set { m_ObjMFSeries = value; }
        }

        public static BindingList<FenbenorEnum> MFModifyType
        {
            get { return m_ObjMFModifyType; }
            set { m_ObjMFModifyType = value; }
        }

        public static BindingList<FenbenorEnum> DeliveryMode
        {
            get { return m_ObjDeliveryMode; }
            set { m_ObjDeliveryMode = value; }
        }

        /// <summary>
        /// Holds the exchange enums that the two lookup methods below search. Only its Values are
        /// scanned; the keys are not used for lookup here.
        /// </summary>
        public static SerializableDictionary<string, FenbenorEnum> ExchangeDictonary
        {
            get { return m_ExchangeDictonary; }
            set { m_ExchangeDictonary = value; }
        }

        /// <summary>
        /// Performs a linear scan for the first exchange whose APIValue equals the argument, using
        /// case-sensitive string equality. It returns null when nothing matches. It also returns
        /// null when any exception occurs during the scan, such as a null dictionary or an entry
        /// with a null APIValue reached before a match.
        /// </summary>
        public static FenbenorEnum GetExchangeByAPIValue(string APIValue)
        {
            FenbenorEnum exchData = null;
            try
            {
                foreach (FenbenorEnum keyValue in m_ExchangeDictonary.Values)
                {
                    if (keyValue.APIValue.Equals(APIValue))
                    {
                        exchData = keyValue;
                        break;
                    }
                }
            }
            catch
            {
            }
            return exchData;
        }

        /// <summary>
        /// Works like GetExchangeByAPIValue but compares DisplayString. The display string is also
        /// the key that IsProductEnabled uses to index the Product map.
        /// </summary>
        public static FenbenorEnum GetExchangeByDisplayValue(string DisplayValue)
        {
            FenbenorEnum exchData = null;
            try
            {
                foreach (FenbenorEnum keyValue in m_ExchangeDictonary.Values)
                {
                    if (keyValue.DisplayString.Equals(DisplayValue))
                    {
                        exchData = keyValue;
                        break;
                    }
                }
            }
            catch
            {
            }
            return exchData;
        }


        public static SerializableDictionary<string, BindingList<FenbenorEnum>> Segment
        {
            get { return m_ObjSegment; }
            set { m_ObjSegment = value; }
        }

        /// <summary>
        /// Keyed by an exchange's DisplayString, as IsProductEnabled reads it. Each value lists
        /// that exchange's product enums, and the Active flag on each enum decides whether the
        /// product counts as enabled.
        /// </summary>
        public static SerializableDictionary<string, BindingList<FenbenorEnum>> Product
        {
            get { return m_ObjProduct; }
            set { m_ObjProduct = value; }
        }

        public static SerializableDictionary<string, BindingList<FenbenorEnum>> FillType
        {
            get { return m_ObjFillType; }
            set { m_ObjFillType = value; }
        }

        public static SerializableDictionary<string, BindingList<FenbenorEnum>> PriceType
        {
            get { return m_ObjPriceType; }
            set { m_ObjPriceType = value; }
        }

        public static SerializableDictionary<string, BindingList<FenbenorEnum>> Board
        {
            get { return m_ObjBoard; }
            set { m_ObjBoard = value; }
        }

        public static SerializableDictionary<string, BindingList<FenbenorEnum>> Settlement
        {
            get { return m_ObjSettlement; }
            set { m_ObjSettlement = value; }
        }

        public static ThreadSafeDictionary<string, EQInvesterDetails> InvestorDetails
        {
            get { return m_ObjInvdetails; }
            set { m_ObjInvdetails = value; }
        }

        public static ThreadSafeDictionary<string, EQInvesterDetails> InvestorCachedDetails
        {
            get { return m_ObjInvCacheddetails; }
            set { m_ObjInvCacheddetails = value; }
        }

        public static BindingList<EQInvesterDetails> InvestorDetailsBinding
        {
            get { return m_InvestorDetailsBinding; }
            set { m_InvestorDetailsBinding = value; }
        }

        public static BindingList<EQInvesterDetails> InvestorDetailsCachedBinding
        {
            get { return m_InvestorDetailsCachedBinding; }
            set { m_InvestorDetailsCachedBinding = value; }
        }

        public static ThreadSafeDictionary<string, EQInvesterDetails> UGMInvestorDetails
        {
            get { return m_ObjUGMInvdetails; }
            set { m_ObjUGMInvdetails = value; }
        }

        public static BindingList<EQInvesterDetails> UGMInvestorDetailsBinding
        {
            get { return m_UGMInvestorDetailsBinding; }
            set { m_UGMInvestorDetailsBinding = value; }
        }

        public static ThreadSafeDictionary<string, EQInvesterDetails> AllInvestors
        {
            get { return _allInvestors; }
            set { _allInvestors = value; }
        }

        public static Dictionary<string, SectorDetails> SectorDetails
        {
            get { return m_ObjSectordetails; }
            set { m_ObjSectordetails = value; }
        }

        public static Dictionary<string, SectorDetails> SectorIdDetails
        {
            get { return m_ObjSectorIDdetails; }
            set { m_ObjSectorIDdetails = value; }
        }

        public static ThreadSafeDictionary<string, CustodianMaster> CustodianDetails
        {
            get { return m_ObjCustodianDetails; }
            set { m_ObjCustodianDetails = value; }
        }

        public static BindingList<CustodianMaster> BSECustodianList
        {
            get { return m_BSECustodianList; }
            set { m_BSECustodianList = value; }
        }


        public static SerializableDictionary<string, BindingList<string>> OrderSubStatus
        {
            get { return m_ObjOrderSubStatus; }
            set { m_ObjOrderSubStatus = value; }
        }

        public static ThreadSafeDictionary<string, IList<string>> ExchangeProdTradeItems
        {
            get { return m_ObjExchangeProdTrdItems; }
            set { m_ObjExchangeProdTrdItems = value; }
        }

        /// <summary>
        /// Maps a trading code to its instrument list. GetInstrumentMasterForTC returns these lists
        /// as stored, without copying.
        /// </summary>
        public static ThreadSafeDictionary<string, ThreadSafeBindingList<InstrumentMaster>> TradingCodeItems
        {
            get { return m_ObjTradingCodeItems; }
            set { m_ObjTradingCodeItems = value; }
        }

        public static ThreadSafeBindingList<ObjectFactory.DB_Layers.ProductMap> ExchangeProduct
        {
            get { return m_objExchangeProduct; }
            set { m_objExchangeProduct = value; }
        }

        /// <summary>
        /// Rebuilds m_ProductList from ExchangeProduct. It keeps only mappings that are Active and
        /// of Type "T", and rewrites underscores in ExchangeProduct as colons, so "A_B" is stored
        /// as "A:B". The list is cleared first, so repeated calls do not duplicate entries.
        /// </summary>
        public static void EnbaledProductList()
        {
            if (m_ProductList != null)
            {
                m_ProductList.Clear();
            }
            foreach (ObjectFactory.DB_Layers.ProductMap items in ExchangeProduct)
            {
                if (items.Active && items.Type == "T")
                {
                    m_ProductList.Add(items.ExchangeProduct.Replace("_", ":"));
                }
            }
        }

        /// <summary>
        /// Finds the first active mapping for piExchange, then checks whether that exchange's
        /// product list holds an active product whose APIValue equals piProduct. It stops after
        /// that first matching mapping, whatever the outcome.
        /// </summary>
        public static bool IsProductEnabled(string piExchange, string piProduct)
        {
            bool bEnabled = false;
            var productMap = ExchangeProduct;
            foreach (ObjectFactory.DB_Layers.ProductMap item in productMap)
            {
                if (item.Exchange == piExchange && item.Active)
                {

                    // The mapping's Exchange is treated as an API value. Its enum's DisplayString
                    // then becomes the key into Product.
                    FenbenorEnum productEnum = GetExchangeByAPIValue(item.Exchange);
                    // When the exchange enum is unknown or has no product list, the search ends
                    // and the method returns false. Later mappings for the same exchange are not
                    // tried.
                    if (productEnum == null || ! Product.ContainsKey(productEnum.DisplayString))
                        break;
                    var productEnums = Product[productEnum.DisplayString];
                    foreach (FenbenorEnum productItem in productEnums)
                    {
                        if (productItem.APIValue == piProduct && productItem.Active)
                        {
                            bEnabled = true;
                            break;
                        }
                    }
                    break;
                }
            }
            return bEnabled;
        }

        /// <summary>
        /// Returns true when any active mapping's exchange has an active product with this API
        /// value, regardless of which exchange it is. Unlike the overload above, it looks at every
        /// active mapping and skips those with no enum or product list instead of stopping.
        /// </summary>
        public static bool IsProductEnabled(string ProductAPINumber)
        {
            bool bEnabled = false;
            var productMap = ExchangeProduct;
            foreach (ObjectFactory.DB_Layers.ProductMap item in productMap)
            {
                if (item.Active)
                {
                    FenbenorEnum productEnum = GetExchangeByAPIValue(item.Exchange);
                    if (productEnum != null && Product.ContainsKey(productEnum.DisplayString))
                    {
                        var productEnums = Product[productEnum.DisplayString];
                        foreach (FenbenorEnum productItem in productEnums)
                        {
                            if (productItem.APIValue == ProductAPINumber && productItem.Active)
                            {
                                bEnabled = true;
                                // This break leaves only the inner product loop, so the outer loop
                                // keeps scanning. The result cannot change back to false once it
                                // is true.
                                break;
                            }
                        }
                    }
                }
            }
            return bEnabled;
        }

        /// <summary>
        /// True only when a user context exists, its UserType is non-null, and UserType equals "IN"
        /// exactly (case-sensitive). Any other value, including a missing context, gives false.
        /// </summary>
        public static bool IsInvestor
        {
            get
            {
                if (UserContext == null)
                {
                    return false;
                }
                if (UserContext.UserType == null)
                {
                    return false;
                }
                if (!UserContext.UserType.Equals("IN"))
                {
                    return false;
                }
                return true;
            }
        }

        public static UserContext UserContext
        {
            get { return m_ObjUserContext; }
            set { m_ObjUserContext = value; }
        }

        public static ComputeYield ComputeYield
        {
            get { return m_objComputeYield; }
            set { m_objComputeYield = value; }
        }

        public static ConnectionAttributes ConnectionAttributes
        {
            get { return m_ObjConnectionAttributes; }
            set { m_ObjConnectionAttributes = value; }
        }

        public static ApplicationCache ApplicationCache
        {
            get { return m_ObjApplicationCache; }
            set { m_ObjApplicationCache = value; }
        }

        public static ExchangeProductInfo ObjBSEDisscQty
        {
            get { return m_ObjBSEDisscQty; }
            set { m_ObjBSEDisscQty = value; }
        }

        public static ExchangeProductInfo ObjNSEDisscQty
        {
            get { return m_ObjNSEDisscQty; }
            set { m_ObjNSEDisscQty = value; }
        }

        #endregion

        #region Cache Functions

        /// <summary>
        /// Records the item's UniqueSymbol under the exchange-product key in
        /// m_ObjExchangeProdTrdItems. The key test uses the upper-cased Exch_Prod, while reading,
        /// removing and adding use Exch_Prod as passed.
        /// </summary>
        public static void AddInstrumentItemToExchangeProdBindingList(string Exch_Prod, InstrumentMaster item)
        {
            try
            {
                if (m_ObjExchangeProdTrdItems.ContainsKey(Exch_Prod.ToUpper()))
                {
                    IList<string> Values = m_ObjExchangeProdTrdItems[Exch_Prod];
                    // A key present with a null list gets a new one-element list, swapped in by
                    // remove-then-add.
                    if (Values == null)
                    {
                        Values = new List<string>();
                        Values.Add(item.StockItemData.UniqueSymbol);
                        m_ObjExchangeProdTrdItems.Remove(Exch_Prod);
                        m_ObjExchangeProdTrdItems.Add(Exch_Prod, Values);
                    }
                    else
                    {
                        // When the key already has a list, the symbol is appended only when it is
                        // not yet a key of m_ObjInsrumentMaster. The existing list itself is not
                        // checked for the symbol.
                        if (!m_ObjInsrumentMaster.ContainsKey(item.StockItemData.UniqueSymbol))
                        {
                            Values.Add(item.StockItemData.UniqueSymbol);
                        }
                    }
                    Values = null;
                }
                else
                {
                    // A new key starts with a one-element list. The Remove before Add clears any
                    // entry stored under the exact Exch_Prod spelling.
                    IList<string> lStrItem = new List<string>();
                    lStrItem.Add(item.StockItemData.UniqueSymbol);
                    m_ObjExchangeProdTrdItems.Remove(Exch_Prod);
                    m_ObjExchangeProdTrdItems.Add(Exch_Prod, lStrItem);
                    lStrItem = null;
                }
            }
            catch (Exception ex)
            {
                // A null item or Exch_Prod throws in the code above. The exception is logged here
                // and the map is left as it was at that point.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        public static ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>> ExchangeProdStockItems
        {
            get { return m_ObjExchangeProdInstrumentDictionary; }
            set { m_ObjExchangeProdInstrumentDictionary = value; }
        }


        /// <summary>
        /// Does two things. First, it fills the quick lookup maps for active instruments. Then it
        /// adds the item's UniqueSymbol to the per exchange-product symbol dictionary used by
        /// GetInstrumentMasterItem. The quick maps keep the first symbol stored for a key and
        /// ignore later ones.
        /// </summary>
        public static void AddInstrumentItemToExchangeProdDictionary(string Exch_Prod, InstrumentMaster item)
        {
            try
            {
                if (item != null)
                {
                    // A null Product throws here, before the exchange-product dictionary below is
                    // updated. The exception goes to the catch at the end.
                    if (item.StockItemData.Product.Equals("EQUITY"))
                    {
                        // For EQUITY, only active items in the EQ group go into
                        // m_UnderlyingSymbols. The key is ExDestination plus "-" plus
                        // ExchangeSymbol. For example, destination "D" and symbol "S" give "D-S".
                        if (item.StockItemData.InstrumentGroup != null && item.StockItemData.InstrumentGroup.Equals("EQ") && item.StockItemData.Status != null && item.StockItemData.Status.Equals("A"))
                        {
                            string expSymbol = item.StockItemData.ExDestination + "-" + item.StockItemData.ExchangeSymbol;
                            if (!m_UnderlyingSymbols.ContainsKey(expSymbol))
                            {
                                m_UnderlyingSymbols.Add(expSymbol, item.StockItemData.UniqueSymbol);
                            }
                        }
                    }
                    else
                    {
                        // For any other product, only active items feed m_QuickUnderlyingSymbols
                        // and m_QuickTypeAndPrice.
                        if (item.StockItemData.Status != null && item.StockItemData.Status.Equals("A"))
                        {
                            if (item.StockItemData.ExchangeSymbol != null)
                            {
                                // The key is Exchange_Product plus "-" plus ExchangeSymbol. For
                                // example, "P" and "S" give "P-S".
                                string expSymbol = item.StockItemData.Exchange_Product + "-" + item.StockItemData.ExchangeSymbol;
                                if (!m_QuickUnderlyingSymbols.ContainsKey(expSymbol))
                                {
                                    m_QuickUnderlyingSymbols.Add(expSymbol, item.StockItemData.UniqueSymbol);
                                }
                                // Appending "-" and ExpiryDate separates contracts on the same
                                // underlying. For example, "P-S" with expiry E becomes "P-S-E".
                                string typesymbol = expSymbol + "-" + item.StockItemData.ExpiryDate;
                                if (!m_QuickTypeAndPrice.ContainsKey(typesymbol))
                                {
                                    m_QuickTypeAndPrice.Add(typesymbol, item.StockItemData.UniqueSymbol);
                                }
                            }
                            else
                            {
                                // When ExchangeSymbol is null, CompanyName takes its place in both
                                // keys. The keys are built the same way otherwise.
                                string expSymbol = item.StockItemData.Exchange_Product + "-" + item.StockItemData.CompanyName;
                                if (!m_QuickUnderlyingSymbols.ContainsKey(expSymbol))
                                {
                                    m_QuickUnderlyingSymbols.Add(expSymbol, item.StockItemData.UniqueSymbol);
                                }
                                string typesymbol = expSymbol + "-" + item.StockItemData.ExpiryDate;
                                if (!m_QuickTypeAndPrice.ContainsKey(typesymbol))
                                {
                                    m_QuickTypeAndPrice.Add(typesymbol, item.StockItemData.UniqueSymbol);
                                }
                            }
                        }
                    }
                }
                // Both branches below dereference item, so a null item reaches the catch without
                // touching the dictionary. As in the list variant, only the existence test
                // upper-cases Exch_Prod.
                if (m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exch_Prod.ToUpper()))
                {
                    ThreadSafeDictionary<string, string> Values = m_ObjExchangeProdInstrumentDictionary[Exch_Prod];
                    if (Values == null)
                    {
                        Values = new ThreadSafeDictionary<string, string>();
                        // The inner dictionary maps UniqueSymbol to itself. It acts as a set of
                        // symbols for this exchange-product key.
                        Values.Add(item.StockItemData.UniqueSymbol, item.StockItemData.UniqueSymbol);
                        m_ObjExchangeProdInstrumentDictionary.Remove(Exch_Prod);
                        m_ObjExchangeProdInstrumentDictionary.Add(Exch_Prod, Values);
                    }
                    else
                    {
                        // Duplicate symbols are skipped, so calling this again for the same item
                        // does not throw.
                        if (!Values.ContainsKey(item.StockItemData.UniqueSymbol))
                        {
                            Values.Add(item.StockItemData.UniqueSymbol, item.StockItemData.UniqueSymbol);
                        }
                    }
                    Values = null;
                }
                else
                {
                    ThreadSafeDictionary<string, string> lStrItem = new ThreadSafeDictionary<string, string>();
                    lStrItem.Add(item.StockItemData.UniqueSymbol, item.StockItemData.UniqueSymbol);
                    m_ObjExchangeProdInstrumentDictionary.Remove(Exch_Prod);
                    m_ObjExchangeProdInstrumentDictionary.Add(Exch_Prod, lStrItem);
                    lStrItem = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Installs a prebuilt symbol dictionary for Exch_Prod, replacing whatever was stored under
        /// that exact key. The existing dictionary is not merged with the new one.
        /// </summary>
        public static void AddInstrumentItemToExchangeProdDictionary(string Exch_Prod, ThreadSafeDictionary<string, string> item)
        {
            try
            {
                // ToUpper().ToString() is just the upper-cased string. As above, only this test
                // uses the upper-cased form.
                if (m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exch_Prod.ToUpper().ToString()))
                {
                    m_ObjExchangeProdInstrumentDictionary.Remove(Exch_Prod);
                    m_ObjExchangeProdInstrumentDictionary.Add(Exch_Prod, item);
                }
                else
                {
                    m_ObjExchangeProdInstrumentDictionary.Add(Exch_Prod, item);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the cached list for TradingCode, or null when the code is absent or the lookup
        /// throws. The returned list is the same object held in TradingCodeItems.
        /// </summary>
        public static ThreadSafeBindingList<InstrumentMaster> GetInstrumentMasterForTC(string TradingCode)
        {
            ThreadSafeBindingList<InstrumentMaster> StockItems = null;
            try
            {
                if (m_ObjTradingCodeItems.ContainsKey(TradingCode))
                {
                    StockItems = TradingCodeItems[TradingCode];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StockItems;
        }

        /// <summary>
        /// Performs a three-step lookup. Exch_Prod selects the symbol dictionary, UID selects a
        /// stored symbol, and that symbol is the key into GetInstrumentMaster. A missing or empty
        /// value at any step returns null.
        /// </summary>
        public static InstrumentMaster GetInstrumentMasterItem(string Exch_Prod, string UID)
        {
            InstrumentMaster StockItem = null;
            try
            {
                if (m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exch_Prod))
                {
                    ThreadSafeDictionary<string, string> Values = m_ObjExchangeProdInstrumentDictionary[Exch_Prod];
                    // The empty-string check keeps a blank stored symbol from being used as an
                    // instrument key.
                    if (Values.ContainsKey(UID) && !string.IsNullOrEmpty(Values[UID]) && GetInstrumentMaster.ContainsKey(Values[UID]))
                    {
                        StockItem = GetInstrumentMaster[Values[UID]];
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StockItem;
        }

        /// <summary>
        /// Indexes the stock items for Exch_Prod by UniqueSymbol in a new dictionary. If
        /// GetStockBindingItems returns null, or two items share a UniqueSymbol, ToDictionary
        /// throws, the error is logged, and null is returned.
        /// </summary>
        public static Dictionary<string, StockInfo> GetStockItem(string Exch_Prod)
        {
            Dictionary<string, StockInfo> StockItemStockItems = null;
            try
            {
                ThreadSafeBindingList<StockInfo> StockItem = null;
                StockItem = GetStockBindingItems(Exch_Prod);
                StockItemStockItems = StockItem.ToDictionary(p => p.UniqueSymbol, p => p);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return StockItemStockItems;
        }




        #endregion
    }
}
