/*
 * Keeps the shared index cache current as index statistics and index detail messages arrive, and
 * also holds the conversion, control, memory and grid helpers that the rest of CacheManager uses.
 * Both index updaters run under _idxlocker and key each index by its trimmed name, an underscore
 * and the exchange destination. For a known key, the cached IndexStatDetailInfo is patched in
 * place, property by property, through SetterDictonary. For an unknown key, the updater creates
 * that cached entry, its rows in the two binding lists and an InstrumentMaster registered under
 * its exchange-product. Index statistics, phase and news messages also record their latest date
 * and time in shared fields.
 */
using System;
using System.Xml.Serialization;
using FenbeNor.ObjectFactory;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.DB_Layers;
using System.Windows.Forms;
using System.Globalization;

namespace FenbeNor.CacheManager
{
    #region FENBENOR Cache Manager - API level Data Cache
    /// <summary>
    /// This class maintains the data cache
    /// all API data will be update immediately when arrives
    /// This cache is always static thiswill holds results same for all instances
    /// </summary>
    public static partial class CacheManager
    {
        #region Index Methods - IndexStats
        /// <summary>
        /// Updates index cache based on IndexName and ExDestination combination.
        /// </summary>
        /// <param name="ObjIndexStatDetailCache"></param>
        public static void UpdateIndexCache(IndexStatDetailInfo ObjIndexStatDetailCache)
        {
            // Merges one index statistics message into the cache. It fires IndexChanged when a
            // price or change field was written, and it registers the index everywhere on its
            // first sighting. Every exception is logged and swallowed, so the caller never sees a
            // failure.
            try
            {
                // _idxlocker is also taken by UpdateIndexDetailCache and UpdatePhaseCache. As a
                // result, the dictionaries, binding lists and last index date and time change
                // under one lock.
                lock (_idxlocker)
                {
                    if (ObjIndexStatDetailCache != null)
                    {
                        // The last date and time are recorded before the key is built. If
                        // IndexName is null, the Trim below throws after these fields are already
                        // set, and the outer catch only logs it.
                        m_lLastIndexDate = ObjIndexStatDetailCache.LastTransDate;
                        m_lLastIndexTime = ObjIndexStatDetailCache.LastTransTime;

                        // Only the name is trimmed. For example, an IndexName of " ABC " with
                        // ExDestination "X" gives the key "ABC_X".
                        string strIndexName = ObjIndexStatDetailCache.IndexName.Trim() + "_" + ObjIndexStatDetailCache.ExDestination;
                        IndexStatDetailInfo ObjCache = null;
                        if (IndexCacheDict.ContainsKey(strIndexName))
                        {
                            ObjCache = IndexCacheDict[strIndexName];

                            // The runtime type name of the cached object selects which setter map
                            // in SetterDictonary is used for the copy below.
                            string strMessageName = ObjCache.GetType().Name;

                            // LastTransDate is copied even when it is zero, unlike the fields
                            // copied by the loop below.
                            ObjCache.LastTransDate = ObjIndexStatDetailCache.LastTransDate;

                            // For currency indexes, the incoming values are scaled before they are
                            // copied into the cache. For example, with a denominator of 100, an
                            // IndexValue of 25000 is stored as 250.
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                ObjIndexStatDetailCache.IndexValue = ObjIndexStatDetailCache.IndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.HighIndexValue = ObjIndexStatDetailCache.HighIndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.LowIndexValue = ObjIndexStatDetailCache.LowIndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.OpenIndexValue = ObjIndexStatDetailCache.OpenIndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.CloseIndexValue = ObjIndexStatDetailCache.CloseIndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.YearlyHigh = ObjIndexStatDetailCache.YearlyHigh / _currencyDenominator;
                                ObjIndexStatDetailCache.YearlyLow = ObjIndexStatDetailCache.YearlyLow / _currencyDenominator;
                                // IsCurrency is set on the incoming object only. The loop below
                                // never copies it, because a boolean's text does not parse as a
                                // number.
                                ObjIndexStatDetailCache.IsCurrency = true;
                            }
                            else
                                ObjIndexStatDetailCache.IsCurrency = false;

                            // When no setter map exists for this type name, nothing is copied and
                            // no event is raised. Only LastTransDate and the scaling above take
                            // effect.
                            if (SetterDictonary.ContainsKey(strMessageName))
                            {
                                Type type = ObjCache.GetType();
                                // The property list comes from the cached object's type, but the
                                // values are read from the incoming message.
                                PropertyInfo[] properties = type.GetProperties();
                                bool blnCaptureChange = false;
                                object objPropertyValue = null;
                                foreach (PropertyInfo property in properties)
                                {
                                    if (SetterDictonary.ContainsKey(strMessageName))
                                    {
                                        objPropertyValue = property.GetValue(ObjIndexStatDetailCache, null);
                                        if (objPropertyValue != null)
                                        {
                                            double dblValue = 0;

                                            // Text and boolean values fail to parse and leave
                                            // dblValue at 0. Only properties whose value reads as
                                            // a non-zero number are ever copied.
                                            Double.TryParse(objPropertyValue.ToString(), out dblValue);

                                            // As a consequence, a real move to zero, such as a
                                            // NetChangeValue of 0, leaves the previous cached
                                            // value in place.
                                            if (dblValue != 0)//We are not updating any value which is zero deliberately
                                            {
                                                // A property without a registered setter is ignored,
                                                // even when its value is non-zero.
                                                if (SetterDictonary[strMessageName].ContainsKey(property.Name))
                                                {
                                                    // This writes into the object held in
                                                    // IndexCacheDict. When that index was created here,
                                                    // the same object was also added to
                                                    // m_IndexStatDetailsBinding, so the bound row
                                                    // changes with it.
                                                    SetterDictonary[strMessageName][property.Name].SetValue(IndexCacheDict[strIndexName], objPropertyValue);
                                                    // Only these three fields count as a change worth
                                                    // announcing. Updates to other fields are stored
                                                    // silently.
                                                    if (property.Name.Equals("IndexValue") || property.Name.Equals("NetChangePercentage") || property.Name.Equals("NetChangeValue"))
                                                    {
                                                        blnCaptureChange = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                objPropertyValue = null;
                                type = null;
                                strMessageName = null;
                                properties = null;

                                //Fire the event to trigger data change
                                if (blnCaptureChange)
                                {
                                    // A handler's exception is logged together with the key, so
                                    // graph logging and the rest of this update still run.
                                    if (IndexChanged != null)
                                    {
                                        try
                                        {
                                            IndexChanged(strIndexName);
                                        }
                                        catch (Exception ex)
                                        {
                                            Log4FenbeNor.LogError(ex.ToString() + strIndexName);
                                        }
                                    }
                                    // Graph data is logged from the incoming message, and only
                                    // when the initial price graph source is "FILE".
                                    if (_priceGraphInitialDataSource == "FILE")
                                        ObjIndexStatDetailCache.LogGraphData();
                                }

                                ObjCache = null;
                            }

                        }
                        else
                        {
                            // This path handles the first message for the index. strNewKey equals
                            // strIndexName, so the IndexCacheDict.Add below cannot hit an existing
                            // key.
                            string strNewKey = ObjIndexStatDetailCache.IndexName.Trim() + "_" + ObjIndexStatDetailCache.ExDestination;
                            InstrumentMaster objInstrumentMaster = null;
                            StockInfo stock_Info = null;
                            // If an InstrumentMaster already exists under this key, it and its
                            // StockItemData are reused and overwritten below. Otherwise fresh ones
                            // are built.
                            if (m_ObjInsrumentMaster.ContainsKey(strNewKey))
                            {
                                objInstrumentMaster = m_ObjInsrumentMaster[strNewKey];
                                stock_Info = objInstrumentMaster.StockItemData;
                            }
                            else
                            {
                                objInstrumentMaster = new InstrumentMaster(); ;
                                stock_Info = new StockInfo();
                            }
                            // The exchange shown on the stock is the enum's DisplayString. When
                            // the API value is not recognised, the raw ExDestination is used
                            // instead.
                            FenbenorEnum objEnum = GetExchangeByAPIValue(ObjIndexStatDetailCache.ExDestination);
                            if (objEnum != null)
                                stock_Info.ExDestination = objEnum.DisplayString;
                            else
                                stock_Info.ExDestination = ObjIndexStatDetailCache.ExDestination;
                            stock_Info.UniqueSymbol = strNewKey;

                            stock_Info.DisplayName = ObjIndexStatDetailCache.IndexName.Trim();
                            // Plain indexes get status "S". Currency indexes are changed to status
                            // "A" and instrument group "SPOT" below.
                            stock_Info.Status = "S";
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                ObjIndexStatDetailCache.IndexValue = ObjIndexStatDetailCache.IndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.HighIndexValue = ObjIndexStatDetailCache.HighIndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.LowIndexValue = ObjIndexStatDetailCache.LowIndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.OpenIndexValue = ObjIndexStatDetailCache.OpenIndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.CloseIndexValue = ObjIndexStatDetailCache.CloseIndexValue / _currencyDenominator;
                                ObjIndexStatDetailCache.YearlyHigh = ObjIndexStatDetailCache.YearlyHigh / _currencyDenominator;
                                ObjIndexStatDetailCache.YearlyLow = ObjIndexStatDetailCache.YearlyLow / _currencyDenominator;
                                ObjIndexStatDetailCache.IsCurrency = true;
                                stock_Info.Status = "A";
                                stock_Info.InstrumentGroup = "SPOT";
                            }
                            else
                                ObjIndexStatDetailCache.IsCurrency = false;

                            // UniqueSymbolAPI is the trimmed name without the exchange suffix,
                            // while UniqueSymbol keeps the full key.
                            stock_Info.UniqueSymbolAPI = ObjIndexStatDetailCache.IndexName.Trim();
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                // The exchange-product is built from the displayed exchange. For
                                // example, a display string "EX" gives "EX_FUTCUR" for a currency
                                // index and "EX_EQUITY" otherwise.
                                objInstrumentMaster.MarketItemData.Exchange_Product = stock_Info.ExDestination + "_FUTCUR";
                            }
                            else
                            {
                                objInstrumentMaster.MarketItemData.Exchange_Product = stock_Info.ExDestination + "_EQUITY";
                            }
                            objInstrumentMaster.MarketItemData.UniqueSymbol = stock_Info.UniqueSymbol;
                            objInstrumentMaster.MarketItemData.UniqueSymbolAPI = stock_Info.UniqueSymbolAPI;

                            // Both inner index records are named with the full key, not the bare
                            // index name.
                            objInstrumentMaster.MarketItemData.IndexStatisticsInfo.IndexName = stock_Info.UniqueSymbol;
                            objInstrumentMaster.MarketItemData.IndexInfo.IndexName = stock_Info.UniqueSymbol;

                            objInstrumentMaster.MarketItemData.IndexStatisticsInfo.IsCurrency = ObjIndexStatDetailCache.IsCurrency;
                            objInstrumentMaster.MarketItemData.IndexInfo.IsCurrency = ObjIndexStatDetailCache.IsCurrency;


                            stock_Info.IsIndex = true;
                            objInstrumentMaster.StockItemData.IsCurrency = ObjIndexStatDetailCache.IsCurrency;
                            objInstrumentMaster.MarketItemData.IsCurrency = ObjIndexStatDetailCache.IsCurrency;

                            // The currency flag is applied to the whole instrument master once its
                            // individual records have been flagged.
                            SetCurrencyFlag(objInstrumentMaster, ObjIndexStatDetailCache.IsCurrency);

                            stock_Info.Exchange_Product = objInstrumentMaster.MarketItemData.Exchange_Product;
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                objInstrumentMaster.MarketItemData.Product = "FUTCUR";
                            }
                            else
                            {
                                objInstrumentMaster.MarketItemData.Product = "EQUITY";
                            }
                            stock_Info.Product = objInstrumentMaster.MarketItemData.Product;
                            // This assignment is needed when stock_Info was newly created, because
                            // it is not attached to the instrument master until this point.
                            objInstrumentMaster.StockItemData = stock_Info;

                            // The instrument is registered under its exchange-product, in both the
                            // dictionary and the binding list.
                            AddInstrumentItemToExchangeProdDictionary(stock_Info.Exchange_Product, objInstrumentMaster);
                            AddInstrumentItemToExchangeProdBindingList(stock_Info.Exchange_Product, objInstrumentMaster);

                            if (objEnum != null)
                                ObjIndexStatDetailCache.ExDestinationDisplay = objEnum.DisplayString;

                            // An instrument master that was reused above is already keyed and is
                            // not added again. A new one is also added under the alias from
                            // _indexInfoMaster when one exists.
                            if (!m_ObjInsrumentMaster.ContainsKey(stock_Info.UniqueSymbol))
                            {
                                m_ObjInsrumentMaster.Add(stock_Info.UniqueSymbol, objInstrumentMaster);
                                if (_indexInfoMaster.ContainsKey(stock_Info.UniqueSymbol))
                                {
                                    m_ObjInsrumentMaster.Add(_indexInfoMaster[stock_Info.UniqueSymbol].UniqueSymbol,
                                        objInstrumentMaster);
                                }
                            }

                            // The incoming message object itself becomes the cache entry, so later
                            // updates mutate this same instance.
                            IndexCacheDict.Add(stock_Info.UniqueSymbol, ObjIndexStatDetailCache);
                            // Both binding lists are created lazily on the first new index.
                            if (m_IndexStatDetailsBinding == null)
                                m_IndexStatDetailsBinding = new ThreadSafeBindingList<IndexStatDetailInfo>();

                            if (m_IndexStatStringBinding == null)
                                m_IndexStatStringBinding = new BindingList<BaseObject>();
                            // In investor mode, only indexes whose name IsSectorFound accepts get
                            // a statistics row. The string row below is added in either mode.
                            if (IsInvestorCacheEnabled)
                            {
                                if (IsSectorFound(ObjIndexStatDetailCache.IndexName))
                                {
                                    m_IndexStatDetailsBinding.Add(ObjIndexStatDetailCache);
                                }
                            }
                            else
                            {
                                m_IndexStatDetailsBinding.Add(ObjIndexStatDetailCache);
                            }
                            BaseObject objBaseObject = new BaseObject();
                            if (IsInvestorCacheEnabled)
                                objBaseObject.APITopic = ObjIndexStatDetailCache.DisplayName;
                            else
                                objBaseObject.APITopic = ObjIndexStatDetailCache.DisplayName.Replace("&", "&&") + " - [" + ObjIndexStatDetailCache.ExDestinationDisplay + "]";
                            // APIVersion is built from the untrimmed IndexName, while the cache
                            // key above uses the trimmed one.
                            objBaseObject.APIVersion = ObjIndexStatDetailCache.IndexName + "_" + ObjIndexStatDetailCache.ExDestination;

                            m_IndexStatStringBinding.Add(objBaseObject);
                        }
                    }
                }
                // This only clears the local parameter. The caller's reference and the cached
                // instance are unaffected.
                ObjIndexStatDetailCache = null;
            }
            catch (Exception objEx)
            {
                // Any failure is logged here, including one from the event-free steps above. Steps
                // after the failing one are skipped, but the method still returns normally.
                Log4FenbeNor.LogError(objEx.ToString());
            }
        }
        #endregion

        #region Index Methods - IndexDetails
        /// <summary>
        /// Updates index cache based on IndexName and ExDestination combination.
        /// </summary>
        /// <param name="ObjIndexCache"></param>
        public static void UpdateIndexDetailCache(IndexDetailInfo ObjIndexCache)
        {
            // Merges a lighter index detail message into the same cache that UpdateIndexCache
            // fills. Unlike UpdateIndexCache, this method does not record the last index date or
            // time.
            try
            {
                lock (_idxlocker)
                {
                    // A null IndexName is rejected up front here, so nothing is thrown or logged
                    // for it.
                    if (ObjIndexCache != null && ObjIndexCache.IndexName != null)
                    {
                        string strIndexName = ObjIndexCache.IndexName.Trim() + "_" + ObjIndexCache.ExDestination;
                        if (IndexCacheDict.ContainsKey(strIndexName))
                        {
                            IndexStatDetailInfo ObjCache = IndexCacheDict[strIndexName];
                            string strMessageName = ObjCache.GetType().Name;

                            // Only IndexValue is scaled for currency indexes, because this message
                            // carries no high, low, open, close or yearly fields.
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                ObjIndexCache.IndexValue = ObjIndexCache.IndexValue / _currencyDenominator;
                                ObjIndexCache.IsCurrency = true;
                            }
                            else
                                ObjIndexCache.IsCurrency = false;

                            if (SetterDictonary.ContainsKey(strMessageName))
                            {
                                // The properties are taken from the detail message's own type.
                                // Each is matched by name against the setter map of the cached
                                // IndexStatDetailInfo.
                                Type type = ObjIndexCache.GetType();
                                PropertyInfo[] properties = type.GetProperties();
                                bool blnCaptureChange = false;
                                object objPropertyValue = null;
                                foreach (PropertyInfo property in properties)
                                {
                                    // Failures are swallowed one property at a time, so one bad
                                    // property does not stop the rest from being copied.
                                    try
                                    {
                                        if (SetterDictonary.ContainsKey(strMessageName))
                                        {
                                            objPropertyValue = property.GetValue(ObjIndexCache, null);

                                            // This keeps only property names that sort after
                                            // "IndexName", ignoring case. For example,
                                            // "IndexValue" and "NetChangeValue" pass, while
                                            // "IndexName" itself (compare 0) and "ExDestination"
                                            // are skipped.
                                            if (String.Compare(property.Name, "IndexName", true, Application.CurrentCulture) > 0 && SetterDictonary[strMessageName].ContainsKey(property.Name) && objPropertyValue != null)
                                            {
                                                double dblValue = 0;

                                                Double.TryParse(objPropertyValue.ToString(), out dblValue);

                                                // Zero and non-numeric values are skipped here, just
                                                // as in UpdateIndexCache.
                                                if (dblValue != 0)
                                                {
                                                    SetterDictonary[strMessageName][property.Name].SetValue(IndexCacheDict[strIndexName], objPropertyValue);
                                                    if (property.Name.Equals("IndexValue") || property.Name.Equals("NetChangePercentage") || property.Name.Equals("NetChangeValue"))
                                                    {
                                                        blnCaptureChange = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                //Fire the event to trigger data change
                                if (blnCaptureChange)
                                {
                                    // A handler exception is not caught here. It reaches the outer
                                    // catch, which logs it, and the graph logging below is
                                    // skipped.
                                    if (IndexChanged != null)
                                    {
                                        IndexChanged(strIndexName);
                                    }
                                    if (_priceGraphInitialDataSource == "FILE")
                                        ObjIndexCache.LogGraphData();
                                }
                                strMessageName = null;
                                objPropertyValue = null;
                                type = null;
                                ObjCache = null;
                                properties = null;
                            }

                        }
                        else
                        {
                            // The first detail message for an index creates a new
                            // IndexStatDetailInfo from the few fields this message carries.
                            IndexStatDetailInfo ObjIndexStatCache = new IndexStatDetailInfo();
                            FenbenorEnum objEnum = GetExchangeByAPIValue(ObjIndexCache.ExDestination);
                            // Unlike UpdateIndexCache, ExDestination here is the enum's APIValue,
                            // not its DisplayString. That value then flows into stock_Info and the
                            // exchange-product.
                            if (objEnum != null)
                                ObjIndexStatCache.ExDestination = objEnum.APIValue;
                            else
                                ObjIndexStatCache.ExDestination = ObjIndexCache.ExDestination;
                            ObjIndexStatCache.IndexName = ObjIndexCache.IndexName;

                            // The detail message's IndexTime is stored as the statistics time.
                            ObjIndexStatCache.IdxStatsTime = ObjIndexCache.IndexTime;
                            ObjIndexStatCache.IndexValue = ObjIndexCache.IndexValue;
                            ObjIndexStatCache.NetChangePercentage = ObjIndexCache.NetChangePercentage;
                            ObjIndexStatCache.NetChangeValue = ObjIndexCache.NetChangeValue;

                            // Scaling happens after the copy, so it applies to the new object's
                            // IndexValue.
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                ObjIndexStatCache.IndexValue = ObjIndexStatCache.IndexValue / _currencyDenominator;
                                ObjIndexStatCache.IsCurrency = true;
                            }
                            else
                                ObjIndexStatCache.IsCurrency = false;

                            if (m_IndexStatDetailsBinding == null)
                                m_IndexStatDetailsBinding = new ThreadSafeBindingList<IndexStatDetailInfo>();

                            if (m_IndexStatStringBinding == null)
                                m_IndexStatStringBinding = new BindingList<BaseObject>();

                            // When the exchange is not recognised, ExDestinationDisplay is left
                            // unset, and that unset value is used in the bracketed topic text.
                            if (objEnum != null)
                                ObjIndexStatCache.ExDestinationDisplay = objEnum.DisplayString;

                            // Investor mode applies the same sector filter here as in
                            // UpdateIndexCache.
                            if (IsInvestorCacheEnabled)
                            {
                                if (IsSectorFound(ObjIndexStatCache.IndexName))
                                {
                                    m_IndexStatDetailsBinding.Add(ObjIndexStatCache);
                                }
                            }
                            else
                            {
                                m_IndexStatDetailsBinding.Add(ObjIndexStatCache);
                            }

                            BaseObject objBaseObject = new BaseObject();
                            if (IsInvestorCacheEnabled)
                                objBaseObject.APITopic = ObjIndexStatCache.DisplayName;
                            else
                                objBaseObject.APITopic = ObjIndexStatCache.DisplayName.Replace("&", "&&") + " - [" + ObjIndexStatCache.ExDestinationDisplay + "]";
                            objBaseObject.APIVersion = ObjIndexStatCache.IndexName + "_" + ObjIndexStatCache.ExDestination;
                            m_IndexStatStringBinding.Add(objBaseObject);

                            // This key equals strIndexName: the trimmed name plus the raw
                            // ExDestination from the message.
                            string strINdexName = ObjIndexStatCache.IndexName.Trim() + "_" + ObjIndexCache.ExDestination;
                            InstrumentMaster objInstrumentMaster = null;
                            StockInfo stock_Info = null;
                            if (m_ObjInsrumentMaster.ContainsKey(strINdexName))
                            {
                                objInstrumentMaster = m_ObjInsrumentMaster[strINdexName];
                                stock_Info = objInstrumentMaster.StockItemData;
                            }
                            else
                            {
                                objInstrumentMaster = new InstrumentMaster();
                                stock_Info = new StockInfo();
                            }
                            stock_Info.ExDestination = ObjIndexStatCache.ExDestination;
                            stock_Info.UniqueSymbol = strINdexName;
                            
                            // The cache entry is added before the instrument master is complete.
                            // If a later step throws, the entry stays, and the next message for
                            // this key takes the update path instead.
                            IndexCacheDict.Add(stock_Info.UniqueSymbol, ObjIndexStatCache);
                            stock_Info.DisplayName = ObjIndexStatCache.IndexName.Trim();
                            stock_Info.UniqueSymbolAPI = ObjIndexStatCache.IndexName.Trim();

                            objInstrumentMaster.MarketItemData.IndexStatisticsInfo.IndexName = stock_Info.UniqueSymbol;
                            objInstrumentMaster.MarketItemData.IndexInfo.IndexName = stock_Info.UniqueSymbol;

                            objInstrumentMaster.MarketItemData.IndexStatisticsInfo.IsCurrency = ObjIndexStatCache.IsCurrency;
                            objInstrumentMaster.MarketItemData.IndexInfo.IsCurrency = ObjIndexStatCache.IsCurrency;
             
                            // The status is "S" by default and becomes "A" with group "SPOT" for
                            // currency indexes. For a non-currency index, InstrumentGroup keeps
                            // any value it had on a reused stock.
                            stock_Info.Status = "S";
                            stock_Info.IsIndex = true;
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                stock_Info.InstrumentGroup = "SPOT";
                                stock_Info.Status = "A";
                            }

                            objInstrumentMaster.MarketItemData.IsCurrency = ObjIndexStatCache.IsCurrency;
                            SetCurrencyFlag(objInstrumentMaster, ObjIndexStatCache.IsCurrency);
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                // For example, an APIValue of "EX" gives "EX_FUTCUR" here.
                                objInstrumentMaster.MarketItemData.Exchange_Product = stock_Info.ExDestination + "_FUTCUR";
                            }
                            else
                            {
                                objInstrumentMaster.MarketItemData.Exchange_Product = stock_Info.ExDestination + "_EQUITY";
                            }
                            objInstrumentMaster.MarketItemData.UniqueSymbol = stock_Info.UniqueSymbol;
                            objInstrumentMaster.MarketItemData.UniqueSymbolAPI = stock_Info.UniqueSymbolAPI;

                            stock_Info.Exchange_Product = objInstrumentMaster.MarketItemData.Exchange_Product;
                            if (_indexCurrency.ContainsKey(strIndexName))
                            {
                                objInstrumentMaster.MarketItemData.Product = "FUTCUR";
                            }
                            else
                            {
                                objInstrumentMaster.MarketItemData.Product = "EQUITY";
                            }
                            stock_Info.Product = objInstrumentMaster.MarketItemData.Product;
                            objInstrumentMaster.StockItemData = stock_Info;

                            AddInstrumentItemToExchangeProdDictionary(stock_Info.Exchange_Product, objInstrumentMaster);
                            AddInstrumentItemToExchangeProdBindingList(stock_Info.Exchange_Product, objInstrumentMaster);

                            // The alias registration works the same way as in UpdateIndexCache.
                            if (!m_ObjInsrumentMaster.ContainsKey(stock_Info.UniqueSymbol))
                            {
                                m_ObjInsrumentMaster.Add(stock_Info.UniqueSymbol, objInstrumentMaster);
                                if (_indexInfoMaster.ContainsKey(stock_Info.UniqueSymbol))
                                {
                                    m_ObjInsrumentMaster.Add(_indexInfoMaster[stock_Info.UniqueSymbol].UniqueSymbol,
                                        objInstrumentMaster);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                Log4FenbeNor.LogError(objEx.ToString());
            }
            // Clearing the parameter has no effect outside this method.
            ObjIndexCache = null;
        }
        #endregion

        #region Sector
        /// <summary>
        /// Binding list for Sector Details from DB
        /// </summary>
        public static BindingList<SectorDetails> SectorList
        {
            get
            {
                return m_objSectorList;
            }

            set
            {
                m_objSectorList = value;
            }
        }

        #endregion

        #region News
        public static void UpdateFenbeNorNewsTime(NewsInfo ObjNewsCache)
        {
            if (ObjNewsCache != null)
            {
                // Records the date and time of the latest news transaction in the shared fields.
                m_lLastNewsDate = ObjNewsCache.LastTransactionDate;
                m_lLastNewsTime = ObjNewsCache.LastTransactionTime;
            }
        }

        public static void UpdateMarketNewsTime(NewsInfo ObjNewsCache)
        {
            if (ObjNewsCache != null)
            {
                // Records only the publish time. The date is recorded separately by
                // UpdateMarketNewsDate.
                m_lLastMarketNewsTime = ObjNewsCache.PublishTime;
            }
        }

        public static void UpdateMarketNewsDate(NewsInfo ObjNewsCache)
        {
            if (ObjNewsCache != null)
            {
                // The date comes from the server's system date, not from the news item. The item
                // is checked only for null.
                m_lLastMarketNewsDate = ApplicationCache.SystemDate;
            }
        }
        #endregion

        #region Phase
        public static void UpdatePhaseCache(PhaseInfo ObjPhaseCache)
        {
            try
            {
                lock (_idxlocker)
                {
                    if (ObjPhaseCache != null)
                    {
                        // Phase responses advance the same last index date and time that index
                        // statistics set, and they do so under the same lock.
                        m_lLastIndexDate = ObjPhaseCache.LastRespDate;
                        m_lLastIndexTime = ObjPhaseCache.LastRespTime;
                    }
                }
            }
            catch (Exception objEx)
            {
                Log4FenbeNor.LogError(objEx.ToString());
            }
        }
        #endregion

        #region Utilities
        public static DateTime ConvertServerDateToLocal(Int64 Date, string ddMMYYYYFormat = null)
        {
            // An input of zero, or one that fails to parse, returns the current local date and
            // time, including the time of day.
            DateTime retTime = DateTime.Now;
            try
            {
                if (Date != 0)
                {
                    string sDate = Date.ToString();
                    // The input must be exactly eight digits in yyyyMMdd form. A seven-digit or
                    // longer number throws and is logged.
                    retTime = DateTime.ParseExact(sDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                }
            }
            catch (Exception e)
            {
                // The failing input is logged alongside the exception, and the caller receives the
                // current date and time instead.
                Log4FenbeNor.LogError(e.ToString() + "  [Input Date=" + Date.ToString() + "]");
            }
            return retTime;
        }

        public static DateTime ConvertServerTimeToLocal(Int64 Time)
        {
            // Zero returns now. Other inputs are padded or cut to nine digits, HHmmssfff, before
            // parsing. Because the format has no date part, a parsed value carries today's date.
            DateTime retTime = DateTime.Now;
            string strTime = String.Empty;
            try
            {
                if (Time != 0)
                {
                    strTime = Time.ToString().Trim();

                    // For example, 93015 becomes "093015" and then "093015000". That is nine
                    // characters, so it passes through the >=9 branch unchanged and parses as
                    // 09:30:15.000.
                    if (strTime.Length == 5)
                    {
                        strTime = strTime.PadLeft(6, '0');
                        strTime = strTime.PadRight(9, '0');
                    }

                    // For example, 93015123 becomes "093015123", which parses as 09:30:15.123.
                    if (strTime.Length == 8)//Expected Time Format
                    {
                        strTime = strTime.PadLeft(9, '0');
                    }
                    else if (strTime.Length == 11)
                    {
                        // For example, 12345678901 is cut to "12345678" and padded to "012345678".
                        strTime = strTime.Substring(0, 8);
                        strTime = strTime.PadLeft(9, '0');
                    }
                    else if (strTime.Length == 6)
                    {
                        // For example, 101530 becomes "101530000", which parses as 10:15:30.000.
                        strTime = strTime.PadRight(9, '0');
                    }
                    else if (strTime.Length >= 9)
                    {
                        // Nine digits pass unchanged, and ten digits lose their last one. Lengths
                        // of 7 or under 5 reach the parse unchanged, fail, and fall into the
                        // catch.
                        strTime = strTime.Substring(0, 9);
                    }

                    // The parse fails for invalid values, such as an hour above 23, and control
                    // moves to the catch.
                    retTime = DateTime.ParseExact(strTime, "HHmmssfff", _appCulture);
                }

            }
            catch (Exception e)
            {
                // The fallback is the current time rounded to the millisecond. The stack trace and
                // both the raw and adjusted strings are logged to show which caller sent the bad
                // value.
                retTime = DateTime.ParseExact(DateTime.Now.ToString("HHmmssfff"), "HHmmssfff", _appCulture);
                LogStackTrace(new StackTrace(true));
                Log4FenbeNor.LogError(String.Format("{0} >> Input Time={1} sTime={2}", e.ToString(), Time, strTime));
            }

            return retTime;
        }

        public static short GetShortValue(Object value)
        {
            short retValue = 0;
            // The value is converted through double and truncated toward zero, so 12.9 gives 12
            // and -3.7 gives -3. Null or an unconvertible value gives 0.
            try { if (value != null) retValue = (short)Convert.ToDouble(value); }
            catch { }
            return retValue;
        }

        public static int GetIntValue(Object value)
        {
            int retValue = 0;
            // This works the same way as GetShortValue: truncation after conversion to double, and
            // 0 for null or a failed conversion.
            try { if (value != null) retValue = (int)Convert.ToDouble(value); }
            catch { }
            return retValue;
        }

        public static long GetLongValue(Object value)
        {
            long retValue = 0;
            // This works the same way as GetShortValue, with the result truncated to a long.
            try { if (value != null) retValue = (long)Convert.ToDouble(value); }
            catch { }
            return retValue;
        }

        public static double GetDoubleValue(Object value)
        {
            double retValue = 0;
            // Strings are parsed with the current culture's number format. Null and text that does
            // not parse both return 0.
            try { if (value != null) retValue = Convert.ToDouble(value); }
            catch { }
            return retValue;
        }

        public static decimal GetDecimalValue(Object value)
        {
            decimal retValue = 0;
            // Because the value passes through double first, decimal precision is limited to what
            // the double conversion keeps.
            try { if (value != null) retValue = Convert.ToDecimal(Convert.ToDouble(value)); }
            catch { }
            return retValue;
        }

        public static float GetFloatValue(Object value)
        {
            float retValue = 0;
            try { if (value != null) retValue = (float)Convert.ToDouble(value); }
            catch { }
            return retValue;
        }

        public static string GetString(Object value)
        {
            string retValue = null;
            // Null stays null here. Callers get no empty-string default.
            if (value != null) retValue = value.ToString();
            return retValue;
        }

        /// <summary>
        /// A GWS date (yyyyMMdd) as a date; empty gives the trading date, the server's system date
        /// or today's date before the server has sent one.
        /// </summary>
        public static DateTime ParseGwsDate(string gwsDate)
        {
            // An empty input falls back to the system date, and .Date drops the time of day that
            // ConvertServerDateToLocal adds when it falls back to now.
            if (string.IsNullOrEmpty(gwsDate))
                return ConvertServerDateToLocal(ApplicationCache.SystemDate).Date;
            // Unlike the empty case, malformed text is not caught here, so ParseExact's exception
            // reaches the caller.
            return DateTime.ParseExact(gwsDate.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The nearest parent of control of the given type; with no type, the nearest form or
        /// panel that hosts it. Null when there is none.
        /// </summary>
        public static Control FindControlParent(Control control, Type parentType = null)
        {
            // The search starts at the parent, so control itself is never returned, even when it
            // matches.
            Control parent = control != null ? control.Parent : null;
            while (parent != null)
            {
                // Without a type, the first Form or TxPanelControl found while walking up the
                // parents ends the search.
                if (parentType != null ? parentType.IsInstanceOfType(parent) : (parent is Form || parent is TxPanelControl))
                    return parent;
                parent = parent.Parent;
            }
            return null;
        }

        /// <summary>
        /// The first control of the given type among the children of control, searched depth
        /// first; null when there is none.
        /// </summary>
        public static Control FindControl(Control control, Type controlType)
        {
            if (control == null)
                return null;
            // Each child is tested before its own children, so a match deep under an earlier child
            // wins over a later sibling.
            foreach (Control child in control.Controls)
            {
                if (controlType.IsInstanceOfType(child))
                    return child;
                Control found = FindControl(child, controlType);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Disposes the child controls of control, innermost first, while they are still attached
        /// to it. Errors are logged, so the caller's own disposal always goes on.
        /// </summary>
        public static void DisposeAllChilds(Control control)
        {
            try
            {
                if (control == null || control.IsDisposed)
                    return;
                // The children are copied first because disposing a control removes it from its
                // parent's Controls collection while that collection would still be enumerated.
                Control[] childs = new Control[control.Controls.Count];
                control.Controls.CopyTo(childs, 0);
                foreach (Control child in childs)
                {
                    // Grandchildren are disposed before their parent, and bindings are cleared
                    // before Dispose. An error inside a nested call is caught at that level, so
                    // the siblings here still go on.
                    DisposeAllChilds(child);
                    child.DataBindings.Clear();
                    child.Dispose();
                }
            }
            catch (Exception ex)
            {
                // An error at this level stops the remaining siblings at this level, but it is
                // only logged.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The form that holds control (control itself when it is one); null when it is on none.
        /// </summary>
        public static Form FindParentForm(Control control)
        {
            return control != null ? control.FindForm() : null;
        }

        /// <summary>
        /// The title of the named panel in UIMasters.xml (UIMasterDB), or the name when none is
        /// stored.
        /// </summary>
        public static string GetPanelTile(string Name)
        {
            UIParent uiObject;
            // The checks run in order, so a missing database, name or entry, or an empty
            // DisplayName, all fall back to the name itself.
            if (UIMasterDB != null && UIMasterDB.UIMaster != null && Name != null && UIMasterDB.UIMaster.TryGetValue(Name, out uiObject) && uiObject != null && !string.IsNullOrEmpty(uiObject.DisplayName))
                return uiObject.DisplayName;
            return Name;
        }

        /// <summary>
        /// Collects garbage after screens are closed: Force waits for a full collection and the
        /// finalizers; otherwise the runtime collects only when it finds it worthwhile.
        /// </summary>
        public static void runGC(bool Force)
        {
            if (Force)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else
            {
                GC.Collect(GC.MaxGeneration, GCCollectionMode.Optimized);
            }
        }

        /// <summary>
        /// Logs the managed memory in use and the collections run so far in each generation, as
        /// after a log off has freed the closed screens.
        /// </summary>
        public static void dumpGCInfo()
        {
            // Passing false reads the current figure without forcing a collection. The result
            // looks like "GC Info: TotalMemory=n, Gen0=a, Gen1=b, Gen2=c".
            System.Text.StringBuilder sb = new System.Text.StringBuilder("GC Info: TotalMemory=" + GC.GetTotalMemory(false));
            for (int generation = 0; generation <= GC.MaxGeneration; generation++)
            {
                sb.Append(", Gen" + generation + "=" + GC.CollectionCount(generation));
            }
            Log4FenbeNor.LogInformation(sb.ToString());
        }

        /// <summary>
        /// Started when a screen has been closed: the garbage it leaves is collected on a pool
        /// thread, so the closing screen does not wait for it.
        /// </summary>
        public static void StartCleanupTask()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() => runGC(false));
        }
        #endregion

        #region Grid Setting
        public static bool ApplyGridSettings(TxGrid grdItem, string Key, bool AdjustRow = false)
        {
            bool blnRetval = false;
            try
            {
                // The settings are looked up by Key. When none are found, the grid is left exactly
                // as it was.
                GridSettingsMaster objGridSettings = new GridSettingsMaster();
                objGridSettings = GetGridSettings(Key);
                if (objGridSettings != null)
                {
                    grdItem.PattrenHighlightSettings = objGridSettings.PattrenSettings;
                    grdItem.GridSettings = objGridSettings.GridHeaderSettings;
                    grdItem.ColumnSettings = objGridSettings.ColumnSettings;
                    grdItem.EnableLayoutChangeNotification = objGridSettings.LayoutChangeWarning;
                    grdItem.LayoutChangeWarningCaptionResID = objGridSettings.WarningMsgCaptionResID;
                    grdItem.LayoutChangeWarningResID = objGridSettings.WarningMsgResID;
                    grdItem.ToolTipFieldList = objGridSettings.TooltipFields;
                    grdItem.EnableToolTip = objGridSettings.EnableToolTip;
                    grdItem.EnableBaloonToolTip = objGridSettings.EnableBaloonToolTip;
                    grdItem.SearchField = objGridSettings.SearchField;
                    grdItem.SearchType = objGridSettings.SearchType;
                    grdItem.MatchType = objGridSettings.MatchType;
                    // Multiple selection is always turned off, whatever the stored settings hold.
                    grdItem.Selection.MultipleEnabled = false;
                    // The application-wide fonts apply only when both are set. Otherwise every
                    // header takes the fonts stored for this grid key.
                    if (ApplicationSettings.ApplicationFont != null && ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (var objGridHeader in grdItem.Headers)
                        {
                            objGridHeader.Appearance.RowFont = ApplicationSettings.ApplicationFont;
                            objGridHeader.Appearance.ColumnCaptionFont = ApplicationSettings.GridHeaderFont;
                        }
                    }
                    else
                    {
                        foreach (var objGridHeader in grdItem.Headers)
                        {
                            objGridHeader.Appearance.RowFont = objGridSettings.GridFont;
                            objGridHeader.Appearance.ColumnCaptionFont = objGridSettings.GridHeaderFont;
                        }
                    }
                    // The selection colour always comes from the application colour settings, not
                    // from the per-grid settings.
                    grdItem.Selection.Color = ApplicationSettings.ColorSettings.GridSelectionColor;
                    grdItem.ShowNegative = objGridSettings.ShowNegative;
                    grdItem.HeaderAutoStrech = objGridSettings.HeaderAutoStrech;
                    // This runs after every setting above has been assigned.
                    grdItem.UpdateHeaderSettings();
                }
                objGridSettings = null;
            }
            catch (Exception objEx)
            {
                // A failure part-way through is logged, and the grid keeps the settings assigned
                // up to that point.
                Log4FenbeNor.LogError(objEx.ToString());
            }

            return blnRetval;
        }
        #endregion
    }
    #endregion
}
