/*
 * Persists per-workspace settings as XML (mapping quantities, user alerts, market watch themes)
 * and fills the shared static caches of the partial CacheManager class: the instrument master, the
 * option-chain and quick-lookup maps, market phases and board statistics. Each loader tries the
 * active workspace file first and falls back to the copy under the startup CFG\DataSource folder.
 * Failures are logged or swallowed rather than thrown, so callers see only default or unchanged
 * state. LoadAlertInformation rebinds alerts to objects already in the instrument master and index
 * cache, so those caches must be filled before it runs. UpdateDerivativeStatus files a derivative
 * under an underlying only after an IDF record for that exchange and symbol has registered the
 * underlying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FenbeNor.ObjectFactory;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.DB_Layers;
using System.Reflection;
using FenbeNor.Utilities;
using System.Data;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {

        #region restricted keys
        /// <summary>
        /// Returns true when a proposed shortcut is blocked, either because it equals an entry in
        /// the pipe-separated RESTRICTED_SHORTKEY resource or because it is Alt plus a plain key. A
        /// null or empty shortcut is never restricted.
        /// </summary>
        public static bool RestrictedShortcutExist(string Shortcut)
        {
            if (string.IsNullOrEmpty(Shortcut)) return false;
            string resShortcutKey = LanguageResource.GetString("RESTRICTED_SHORTKEY");
            if (!string.IsNullOrEmpty(resShortcutKey))
            {
                string[] resKeys = resShortcutKey.Split('|');
                foreach (string key in resKeys)
                {
                    // Both sides are parsed to Keys values before comparing, so different
                    // spellings of the same combination (for example "Control+S" and "Ctrl+S")
                    // match. Text that fails to parse becomes Keys.None on either side.
                    if (GetShortCutKeyValue(Shortcut).Equals(GetShortCutKeyValue(key)))
                        return true;
                }
            }
            // Normalises the text the same way GetShortCutKeyValue does: spaces are removed,
            // commas become '+', and every "0+" is dropped, so "Alt, K" becomes "Alt+K" and splits
            // into exactly two parts.
            Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");
            string[] shortcutStrSplit = Shortcut.Split('+');
            // Only a two-part combination whose first part is exactly "Alt" is checked here.
            // "Control+Alt+K" has three parts and falls through to false.
            if (shortcutStrSplit.Length == 2 && shortcutStrSplit[0].Equals(Keys.Alt.ToString()))
            {
                // A single-character key such as "Alt+K" is always restricted.
                if (shortcutStrSplit[1].Length == 1)
                    return true;
                else if (shortcutStrSplit[1].Length == 2)
                {
                    // A two-character key is allowed only if it is F followed by a digit: "Alt+F4"
                    // passes, while "Alt+Up" is restricted.
                    if (shortcutStrSplit[1].ElementAt(0) != 'F' || !Char.IsNumber(shortcutStrSplit[1].ElementAt(1)))
                        return true;
                }
                else if (shortcutStrSplit[1].Length == 3)
                {
                    // A three-character key is allowed only as F plus two digits: "Alt+F12"
                    // passes, while "Alt+Tab" is restricted. Keys of four or more characters, such
                    // as "Alt+Home", are not restricted by this rule.
                    if (shortcutStrSplit[1].ElementAt(0) != 'F' || !Char.IsNumber(shortcutStrSplit[1].ElementAt(1)) || !Char.IsNumber(shortcutStrSplit[1].ElementAt(2)))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts shortcut text into a Keys flag value with KeysConverter. It applies the same
        /// space, comma and "0+" normalisation as RestrictedShortcutExist. It returns Keys.None for
        /// null or empty input and for any text the converter rejects.
        /// </summary>
        public static System.Windows.Forms.Keys GetShortCutKeyValue(string ShortCutKey)
        {
            System.Windows.Forms.Keys key = System.Windows.Forms.Keys.None;
            try
            {
                if (!string.IsNullOrEmpty(ShortCutKey))
                {
                    System.Windows.Forms.KeysConverter kc = new System.Windows.Forms.KeysConverter();
                    ShortCutKey = ShortCutKey.Replace(" ", "").Replace(",", "+").Replace("0+", "");
                    key = (Keys)kc.ConvertFromString(ShortCutKey);
                }
            }
            catch
            { }
            return key;
        }

        #endregion
        #region Mapping Quantity
        /// <summary>
        /// Writes _mappingQty to MappingQty.xml in the active workspace. The workspace folder is
        /// created if it is missing, and any error is logged instead of being thrown.
        /// </summary>
        public static void SaveMappingQtyDB()
        {
            string FileName = CacheManager.GetActiveWSPath + "MappingQty.xml";

            try
            {
                string path = System.IO.Path.GetDirectoryName(FileName).ToString();
                if (!String.IsNullOrEmpty(path) && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The serializer is built from the runtime type of _mappingQty, so the field must
                // be non-null here. LoadMappingQtyDB reads the file back with a serializer built
                // the same way.
                XmlSerializer x = new XmlSerializer(_mappingQty.GetType());
                // FileMode.Create replaces an existing file. FileShare.Read lets other readers
                // open the file while it is being written.
                using (System.IO.FileStream f = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read))
                {
                    using (System.IO.StreamWriter y = new System.IO.StreamWriter(f))
                    {
                        x.Serialize(y, _mappingQty);
                        y.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Appends five fixed custodian entries to m_BSECustodianList, in the order CLIENT, BANK,
        /// DFI, FII, MF. Each entry uses the same string as both ID and name. The list is not
        /// cleared first, and a failure ends the additions silently.
        /// </summary>
        public static void LoadBSECustodianDetails()
        {
            try
            {
                CustodianMaster clientCustodian = new CustodianMaster();
                clientCustodian.CustodianID = "CLIENT";
                clientCustodian.CustodianName = "CLIENT";
                m_BSECustodianList.Add(clientCustodian);
                CustodianMaster bankCustodian = new CustodianMaster();
                bankCustodian.CustodianID = "BANK";
                bankCustodian.CustodianName = "BANK";
                m_BSECustodianList.Add(bankCustodian);
                CustodianMaster dfiCustodian = new CustodianMaster();
                dfiCustodian.CustodianID = "DFI";
                dfiCustodian.CustodianName = "DFI";
                m_BSECustodianList.Add(dfiCustodian);
                CustodianMaster fiiCustodian = new CustodianMaster();
                fiiCustodian.CustodianID = "FII";
                fiiCustodian.CustodianName = "FII";
                m_BSECustodianList.Add(fiiCustodian);
                CustodianMaster mfCustodian = new CustodianMaster();
                mfCustodian.CustodianID = "MF";
                mfCustodian.CustodianName = "MF";
                m_BSECustodianList.Add(mfCustodian);
            }
            catch
            { }
        }

        /// <summary>
        /// Loads the mapping-quantity dictionary, trying the workspace file first and then the
        /// startup default. If neither file exists or deserialization fails, _mappingQty keeps its
        /// previous value and nothing is logged.
        /// </summary>
        public static void LoadMappingQtyDB()
        {
            try
            {
                string FileName = CacheManager.GetActiveWSPath + "MappingQty.xml";
                if (!System.IO.File.Exists(FileName))
                {
                    FileName = System.Windows.Forms.Application.StartupPath + @"\CFG\DataSource\MappingQty.xml";
                }
                if (System.IO.File.Exists(FileName))
                {

                    // The serializer takes its type from the current _mappingQty instance, so that
                    // field must already hold a dictionary before this load runs.
                    XmlSerializer x = new XmlSerializer(_mappingQty.GetType());
                    System.IO.TextReader f = new System.IO.StreamReader(FileName);
                    _mappingQty = (SerializableDictionary<string, object>)(x.Deserialize(f));
                    f.Close();
                }
            }
            catch
            {
            }
        }
        #endregion
        #region Serialize
        /// <summary>
        /// Serializes any object to the given file using the object's runtime type. The file is
        /// overwritten if it exists. A null Source or any I/O error is swallowed without logging,
        /// so the caller cannot tell whether the write succeeded.
        /// </summary>
        public static void SerializeObject(string FileName, object Source)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(Source.GetType());
                System.IO.FileStream f = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read);
                System.IO.StreamWriter y = new System.IO.StreamWriter(f);
                x.Serialize(y, Source);
                y.Close();
            }
            catch
            {
            }
        }
        #endregion
        #region Price Alert

        /// <summary>
        /// Writes the current alert list to UserAlertSettings.xml in the active workspace, creating
        /// the folder first if needed. Errors are logged.
        /// </summary>
        public static void SaveAlertInformation()
        {
            string FileName = CacheManager.GetActiveWSPath + "UserAlertSettings.xml";

            try
            {
                string path = System.IO.Path.GetDirectoryName(FileName).ToString();
                if (!String.IsNullOrEmpty(path) && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                XmlSerializer x = new XmlSerializer(_alertSettings.GetType());
                System.IO.FileStream f = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read);
                System.IO.StreamWriter y = new System.IO.StreamWriter(f);
                x.Serialize(y, _alertSettings);
                y.Close();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Restores the alert list from the workspace file, or from the startup default, and
        /// reconnects each alert to live cache objects. Alerts that can no longer be served are
        /// then dropped.
        /// </summary>
        public static void LoadAlertInformation()
        {
            try
            {
                string FileName = CacheManager.GetActiveWSPath + "UserAlertSettings.xml";

                if (!System.IO.File.Exists(FileName))
                {
                    FileName = System.Windows.Forms.Application.StartupPath + @"\CFG\DataSource\UserAlertSettings.xml";
                }

                if (System.IO.File.Exists(FileName))
                {

                    XmlSerializer x = new XmlSerializer(_alertSettings.GetType());
                    using (System.IO.TextReader f = new System.IO.StreamReader(FileName))
                    {
                        _alertSettings = (Dapfor.Net.Data.ThreadSafeBindingList<AlertEngine>)(x.Deserialize(f));
                        f.Close();
                    }
                }
                // Guarantees a non-null list after loading, so the loop below and later callers
                // can enumerate _alertSettings safely.
                if (_alertSettings == null)
                {
                    _alertSettings = new Dapfor.Net.Data.ThreadSafeBindingList<AlertEngine>();
                }

                //update instrument master objects
                BindingList<AlertEngine> lstItemsToRemove = new BindingList<AlertEngine>();
                foreach (AlertEngine objAlert in _alertSettings)
                {
                    // PRICE alerts are rebound to the shared InstrumentMaster object with the same
                    // UniqueSymbol, so they see live updates rather than the copy that was
                    // deserialized. An alert whose symbol is no longer in the master is dropped.
                    if (objAlert.AlertTypes.DisplayString.Equals("PRICE"))
                    {
                        if (m_ObjInsrumentMaster.ContainsKey(objAlert.Instrument.StockItemData.UniqueSymbol))
                        {
                            objAlert.Instrument = m_ObjInsrumentMaster[objAlert.Instrument.StockItemData.UniqueSymbol];
                            // The (int) cast truncates toward zero, so an alert expires only once
                            // it is at least one full day past Validity. If Validity was yesterday
                            // at 10:00, then at 09:00 today days is -0.96, which becomes 0 and the
                            // alert is kept; after 10:00 days passes -1 and the alert is removed.
                            double days = (objAlert.Validity - DateTime.Now).TotalDays;
                            if ((int)days < 0)
                                lstItemsToRemove.Add(objAlert);
                        }
                        else
                        {
                            lstItemsToRemove.Add(objAlert);
                        }
                    }
                    else if(objAlert.AlertTypes.DisplayString.Equals("INDEX"))
                    {
                        // INDEX alerts are rebound only when their index name is in
                        // IndexCacheDict. Unlike PRICE alerts they are kept when the name is
                        // missing, and are removed only on expiry, using the same truncation rule.
                        // Alerts of any other type are left untouched.
                        if(objAlert.IndexObject.IndexName != null && IndexCacheDict.ContainsKey(objAlert.IndexObject.IndexName))
                        {
                            objAlert.IndexObject = IndexCacheDict[objAlert.IndexObject.IndexName];
                        }
                        double days = (objAlert.Validity - DateTime.Now).TotalDays;
                        if((int) days < 0)
                        {
                            lstItemsToRemove.Add(objAlert);
                        }
                    }
                }
                foreach (AlertEngine objAlert in lstItemsToRemove)
                {
                    _alertSettings.Remove(objAlert);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region MarketWatch Theme

        /// <summary>
        /// Send Back Default Market Watch Theme
        /// </summary>
        /// <returns></returns>
        public static MarketWatchThemeWrapper LoadDefaultMarketWatchTheme()
        {
            // Reads the shipped default theme set from the startup folder only, ignoring any
            // workspace copy. It returns null when the file is missing or cannot be deserialized.
            MarketWatchThemeWrapper mktWatchThemeWrapper = null;
            try
            {
                string FileName = System.Windows.Forms.Application.StartupPath + @"\CFG\DataSource\MarketWatchThemes.xml";
                FileStream fsReader = null;
                try
                {
                    //If File is Non Existing then send back null wrapper
                    if (File.Exists(FileName))
                    {
                        XmlSerializer mktWatchTheme = new XmlSerializer(typeof(MarketWatchThemeWrapper));
                        using (fsReader = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            mktWatchThemeWrapper = (MarketWatchThemeWrapper)mktWatchTheme.Deserialize(fsReader);
                            fsReader.Flush();
                            fsReader.Close();
                            fsReader.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return mktWatchThemeWrapper;
        }

        /// <summary>
        /// Chooses the workspace theme file, or falls back to the startup default, and hands the
        /// chosen path to the overload that takes a file name. Nothing is loaded when neither file
        /// exists.
        /// </summary>
        public static void LoadMarketWatchTheme()
        {
            try
            {
                string FileName = CacheManager.GetActiveWSPath + "MarketWatchThemes.xml";

                if (!System.IO.File.Exists(FileName))
                {
                    FileName = System.Windows.Forms.Application.StartupPath + @"\CFG\DataSource\MarketWatchThemes.xml";
                }
                if (System.IO.File.Exists(FileName))
                {
                    LoadMarketWatchTheme(FileName);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same workspace-then-default lookup as LoadMarketWatchTheme, applied to the separate
        /// OtherMarketWatchThemes.xml file and its own overload.
        /// </summary>
        public static void LoadOtherMarketWatchTheme()
        {
            try
            {
                string FileName = CacheManager.GetActiveWSPath + "OtherMarketWatchThemes.xml";

                if (!System.IO.File.Exists(FileName))
                {
                    FileName = System.Windows.Forms.Application.StartupPath + @"\CFG\DataSource\OtherMarketWatchThemes.xml";
                }
                if (System.IO.File.Exists(FileName))
                {
                    LoadOtherMarketWatchTheme(FileName);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Saves MarketWatchThemes to the workspace path only. The startup default file is never
        /// overwritten, and the next LoadMarketWatchTheme call picks up this copy first.
        /// </summary>
        public static void SaveWatchTheme()
        {
            string FileName = CacheManager.GetActiveWSPath + "MarketWatchThemes.xml";
            try
            {
                SaveMarketwatchTheme(FileName, MarketWatchThemes);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Update Instrument Master

        /// <summary>
        /// Creates a synthetic spot instrument for an underlying symbol and registers it in the
        /// exchange-product dictionary, the exchange-product binding list and the instrument
        /// master. Nothing happens when the bare symbol is already a master key.
        /// </summary>
        public static void UpdateSpotSymbol(String piExchangeSymbol, InstrumentMaster objInstrument)
        {
            try
            {
                if (!m_ObjInsrumentMaster.ContainsKey(piExchangeSymbol))
                {

                    InstrumentMaster objTmpInstrument = new InstrumentMaster();
                    StockInfo objTmpStockInfo = new StockInfo();
                    objTmpStockInfo.ExDestination = objInstrument.StockItemData.ExDestination;
                    if (ExchangeDictonary.ContainsKey(objInstrument.StockItemData.ExDestination))
                    {
                        // When the exchange is known, the unique symbol gets the exchange's API
                        // value as a suffix: symbol "ABC" on an exchange whose APIValue is "X"
                        // becomes "ABC_X". Otherwise the bare symbol is used.
                        objTmpStockInfo.UniqueSymbol = piExchangeSymbol + "_" + ExchangeDictonary[objInstrument.StockItemData.ExDestination].APIValue;
                    }
                    else
                    {
                        objTmpStockInfo.UniqueSymbol = piExchangeSymbol;
                    }
                    objTmpStockInfo.DisplayName = piExchangeSymbol;
                    objTmpStockInfo.Status = "S";
                    objTmpStockInfo.UniqueSymbolAPI = piExchangeSymbol;

                    // The new instrument inherits exchange product, product and currency flag from
                    // the supplied instrument. Both the index info and the index statistics info
                    // are named after the unique symbol.
                    objTmpInstrument.MarketItemData.Exchange_Product = objInstrument.StockItemData.Exchange_Product;
                    objTmpInstrument.MarketItemData.UniqueSymbol = objTmpStockInfo.UniqueSymbol;
                    objTmpInstrument.MarketItemData.UniqueSymbolAPI = objTmpStockInfo.UniqueSymbolAPI;
                    objTmpInstrument.MarketItemData.IndexStatisticsInfo.IndexName = objTmpStockInfo.UniqueSymbol;
                    objTmpInstrument.MarketItemData.IndexInfo.IndexName = objTmpStockInfo.UniqueSymbol;

                    objTmpInstrument.MarketItemData.IndexStatisticsInfo.IsCurrency = objInstrument.StockItemData.IsCurrency;
                    objTmpInstrument.MarketItemData.IndexInfo.IsCurrency = objInstrument.StockItemData.IsCurrency;
                    objTmpInstrument.StockItemData.IsCurrency = objInstrument.StockItemData.IsCurrency;
                    objTmpInstrument.MarketItemData.IsCurrency = objInstrument.StockItemData.IsCurrency;
                    objTmpStockInfo.Exchange_Product = objTmpInstrument.MarketItemData.Exchange_Product;
                    objTmpInstrument.MarketItemData.Product = objInstrument.StockItemData.Product;
                    objTmpStockInfo.Product = objTmpInstrument.MarketItemData.Product;

                    // StockItemData is replaced only after the MarketItemData fields are set. The
                    // IsCurrency value written to the old StockItemData above is therefore
                    // discarded, and the new StockInfo carries its own values.
                    objTmpInstrument.StockItemData = objTmpStockInfo;

                    AddInstrumentItemToExchangeProdDictionary(objTmpStockInfo.Exchange_Product, objTmpInstrument);
                    AddInstrumentItemToExchangeProdBindingList(objTmpStockInfo.Exchange_Product, objTmpInstrument);

                    // The master is keyed by the suffixed UniqueSymbol, not by piExchangeSymbol.
                    // This check keeps the Add below from throwing on an existing key.
                    if (!m_ObjInsrumentMaster.ContainsKey(objTmpStockInfo.UniqueSymbol))
                    {
                        m_ObjInsrumentMaster.Add(objTmpStockInfo.UniqueSymbol, objTmpInstrument);
                    }
                    
                    
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Files an instrument into the derivative caches. IDF records register their symbol as an
        /// underlying. Any instrument whose exchange and symbol are registered is placed in
        /// OptionChainMap, and the QuickExpiryDate, QuickType and QuickPrice lookup lists are
        /// extended from its contract code. Errors are logged and the remaining steps are skipped.
        /// </summary>
        public static bool UpdateDerivativeStatus(String piExchangeSymbol, InstrumentMaster objInstrument)
        {
            bool rtnValue = false;
            String Key;
            BindingList<string> objSpreadDerivative = new BindingList<string>();
            BindingList<string> objTypeList = new BindingList<string>();
            BindingList<string> objPriceList = new BindingList<string>();
            try
            {
                if (objInstrument.StockItemData.DerivativeType == "IDF")
                {
                    // Underlying keys combine exchange and symbol, as "ExDestination-symbol", so
                    // the same symbol on two exchanges is registered separately.
                    Key = objInstrument.StockItemData.ExDestination + "-" + piExchangeSymbol;
                    if (!m_UnderlyingSymbols.ContainsKey(Key))
                    {
                        m_UnderlyingSymbols.Add(Key, piExchangeSymbol);
                    }
                    objInstrument.StockItemData.DerivativeAllowed = "+";
                    // Adds a StockInfo for the option chain once per exchange and symbol key.
                    // Every symbol field in it is set to the bare exchange symbol.
                    if (!_optionChainStockMap.ContainsKey(Key))
                    {
                            StockInfo info = new StockInfo();
                            info.ExchangeSymbol = piExchangeSymbol;
                            info.UniqueSymbolAPI = piExchangeSymbol;
                            info.DisplayName = piExchangeSymbol;
                            info.UniqueSymbol = piExchangeSymbol;
                            info.ExDestination = objInstrument.StockItemData.ExDestination;
                            info.Product = objInstrument.StockItemData.Product;
                            info.Exchange_Product = objInstrument.StockItemData.Exchange_Product;

                            _optionChainStockMap.Add(Key, info);

                            // The index instrument is stored under the bare symbol, with no
                            // exchange suffix, and flagged IsIndex. The key check uses the
                            // same bare symbol.
                            if (!GetInstrumentMaster.ContainsKey(piExchangeSymbol))
                            {
                                InstrumentMaster tmpInstrument = new InstrumentMaster();
                                StockInfo tmpStockInfo = new StockInfo();
                                tmpStockInfo.ExDestination = objInstrument.StockItemData.ExDestination;
                                tmpStockInfo.UniqueSymbol = piExchangeSymbol;
                                tmpStockInfo.DisplayName = piExchangeSymbol;
                                tmpStockInfo.Status = "S";
                                tmpStockInfo.UniqueSymbolAPI = piExchangeSymbol;

                                tmpInstrument.MarketItemData.Exchange_Product = objInstrument.StockItemData.Exchange_Product;
                                tmpInstrument.MarketItemData.UniqueSymbol = tmpStockInfo.UniqueSymbol;
                                tmpInstrument.MarketItemData.UniqueSymbolAPI = tmpStockInfo.UniqueSymbolAPI;
                                tmpInstrument.MarketItemData.IndexStatisticsInfo.IndexName = tmpStockInfo.UniqueSymbol;
                                tmpInstrument.MarketItemData.IndexInfo.IndexName = tmpStockInfo.UniqueSymbol;

                                tmpInstrument.MarketItemData.IndexStatisticsInfo.IsCurrency = objInstrument.StockItemData.IsCurrency;
                                tmpInstrument.MarketItemData.IndexInfo.IsCurrency = objInstrument.StockItemData.IsCurrency;
                                tmpStockInfo.IsIndex = true;
                                tmpInstrument.StockItemData.IsCurrency = objInstrument.StockItemData.IsCurrency;

                                tmpInstrument.MarketItemData.IsCurrency = objInstrument.StockItemData.IsCurrency;
                                tmpStockInfo.Exchange_Product = tmpInstrument.MarketItemData.Exchange_Product;
                                tmpInstrument.MarketItemData.Product = objInstrument.StockItemData.Product;
                                tmpStockInfo.Product = tmpInstrument.MarketItemData.Product;

                                tmpInstrument.StockItemData = tmpStockInfo;

                                GetInstrumentMaster.Add(tmpStockInfo.UniqueSymbol, tmpInstrument);
                                AddInstrumentItemToExchangeProdDictionary(tmpStockInfo.Exchange_Product, tmpInstrument);
                            }

                        info = null;
                    }

                }
                // This stage runs for every record, including IDF records registered just above.
                // An IDF record therefore also marks its own underlying and is filed in the option
                // chain.
                if (piExchangeSymbol != null)
                {
                    Key = objInstrument.StockItemData.ExDestination + "-" + piExchangeSymbol;
                    if (m_UnderlyingSymbols.ContainsKey(Key))
                    {
                        string UnderlyingSymbol = m_UnderlyingSymbols[Key];
                        if (m_ObjInsrumentMaster.ContainsKey(UnderlyingSymbol))
                        {
                            // Marks the underlying instrument in the master as derivative-enabled,
                            // provided it is stored under the bare symbol.
                            m_ObjInsrumentMaster[UnderlyingSymbol].StockItemData.DerivativeAllowed = "+";
                        }

                        // OptionChainMap is nested as underlying, then expiry date text, then
                        // CIFFCode, with each leaf holding a list of instruments. Missing inner
                        // levels are created on demand.
                        if (OptionChainMap.ContainsKey(UnderlyingSymbol))
                        {
                            if (OptionChainMap[UnderlyingSymbol].ContainsKey(objInstrument.StockItemData.ExpiryDate.ToString()))
                            {
                                if (OptionChainMap[UnderlyingSymbol][objInstrument.StockItemData.ExpiryDate.ToString()].ContainsKey(objInstrument.StockItemData.CIFFCode))
                                {
                                    OptionChainMap[UnderlyingSymbol][objInstrument.StockItemData.ExpiryDate.ToString()][objInstrument.StockItemData.CIFFCode].Add(objInstrument);
                                }
                                else
                                {
                                    ThreadSafeBindingList<InstrumentMaster> tmpDictionary = new ThreadSafeBindingList<InstrumentMaster>();
                                    tmpDictionary.Add(objInstrument);
                                    OptionChainMap[UnderlyingSymbol][objInstrument.StockItemData.ExpiryDate.ToString()].Add(objInstrument.StockItemData.CIFFCode, tmpDictionary);
                                }
                            }
                            else
                            {
                                System.Collections.Generic.Dictionary<string, ThreadSafeBindingList<InstrumentMaster>> objTmpExpDict = new System.Collections.Generic.Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>();
                                ThreadSafeBindingList<InstrumentMaster> tmpDictionary = new ThreadSafeBindingList<InstrumentMaster>();
                                tmpDictionary.Add(objInstrument);
                                objTmpExpDict.Add(objInstrument.StockItemData.CIFFCode, tmpDictionary);
                                OptionChainMap[UnderlyingSymbol].Add(objInstrument.StockItemData.ExpiryDate.ToString(), objTmpExpDict);
                            }
                        }
                        else
                        {
                            // A new top-level entry is created only for non-spread instruments.
                            // The underlying's own instrument, if it is in the master, goes first
                            // in the new list, ahead of the derivative. A spread instrument whose
                            // underlying has no entry yet is not filed.
                            if (!objInstrument.StockItemData.IsSpread)
                            {
                                System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>> tmpDict = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>>();
                                System.Collections.Generic.Dictionary<string, ThreadSafeBindingList<InstrumentMaster>> objTmpExpDict = new System.Collections.Generic.Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>();
                                ThreadSafeBindingList<InstrumentMaster> tmpDictionary = new ThreadSafeBindingList<InstrumentMaster>();
                                if (m_ObjInsrumentMaster.ContainsKey(UnderlyingSymbol))
                                {
                                    tmpDictionary.Add(m_ObjInsrumentMaster[UnderlyingSymbol]);
                                }
                                
                                tmpDictionary.Add(objInstrument);
                                objTmpExpDict.Add(objInstrument.StockItemData.CIFFCode, tmpDictionary);
                                tmpDict.Add(objInstrument.StockItemData.ExpiryDate.ToString(), objTmpExpDict);
                                OptionChainMap.Add(UnderlyingSymbol, tmpDict);
                            }
                        }
                    }

                    String tmpKey;
                    string SelfExday = null;
                    // The expiry token is the second hyphen-separated part of ContractCode.
                    string[] SelfExgList = objInstrument.StockItemData.ContractCode.Split('-');

                    if (objInstrument.StockItemData.ExchangeSymbol != null && objInstrument.StockItemData.ExchangeSymbol.Contains('-'))
                    {
                        // Removing a hyphenated exchange symbol first keeps its hyphens from
                        // shifting the parts. With ContractCode "AB-CD-X" and ExchangeSymbol
                        // "AB-CD", the remainder is "-X", which splits into "" and "X", so the
                        // token is "X" and not "CD".
                        SelfExgList = objInstrument.StockItemData.ContractCode.Replace(objInstrument.StockItemData.ExchangeSymbol, string.Empty).Split('-');
                    }

                    if (SelfExgList.Length > 1)
                    {
                        SelfExday = SelfExgList[1].ToString();

                    }                        

                    // Without an expiry token, none of the quick-lookup lists are updated.
                    if (SelfExday != null)
                    {
                        // defaultly loading the product and Underling in Defaults Dictionary:
                        // Start
                        tmpKey = objInstrument.StockItemData.Exchange_Product + "-" + piExchangeSymbol;
                        // QuickExpiryDate maps "Exchange_Product-symbol" to the distinct expiry
                        // tokens seen for it. The lists are created per call, so each newly added
                        // key gets its own list instance.
                        if (QuickExpiryDate.ContainsKey(tmpKey))
                        {
                            if (!QuickExpiryDate[tmpKey].Contains(SelfExday))
                            {
                                QuickExpiryDate[tmpKey].Add(SelfExday);
                            }
                        }
                        else
                        {
                            objSpreadDerivative.Clear();
                            objSpreadDerivative.Add(SelfExday);
                            QuickExpiryDate.Add(tmpKey, objSpreadDerivative);
                        }
                        // End
                        // defaultly loading the product and Underling ,Expiry in Defaults :
                        // Start
                        tmpKey = objInstrument.StockItemData.Exchange_Product + "-" + piExchangeSymbol + "-" + SelfExday;
                        // QuickType maps product, symbol and expiry to distinct option types. A
                        // null Type adds nothing here, but the price key below still concatenates
                        // it as an empty string, giving a key that ends in "-".
                        string strGetType = objInstrument.StockItemData.Type;
                        if (QuickType.ContainsKey(tmpKey))
                        {
                            if (strGetType != null)
                            {
                                if (!QuickType[tmpKey].Contains(strGetType))
                                {
                                    QuickType[tmpKey].Add(strGetType);
                                }
                            }
                        }
                        else
                        {
                            if (strGetType != null)
                            {
                                objTypeList.Clear();
                                objTypeList.Add(strGetType);
                                QuickType.Add(tmpKey, objTypeList);
                            }
                        }
                        // End
                        // defaultly loading the product and Underling ,Expiry ,Type in Defaults 
                        // Start
                        tmpKey = objInstrument.StockItemData.Exchange_Product + "-" + piExchangeSymbol + "-" + SelfExday + "-" + strGetType;
                        string strPriceGet = objInstrument.StockItemData.Price;
                        // Prices are not collected for CIFFCode "FX", per the existing comment.
                        // Every other code adds distinct non-null prices under the product,
                        // symbol, expiry and type key.
                        if (!objInstrument.StockItemData.CIFFCode.Equals("FX"))  //condition added to ignore FX CIFC conatains same pd and type.. 
                        {
                            if (QuickPrice.ContainsKey(tmpKey))
                            {
                                if (strPriceGet != null)
                                {
                                    if (!QuickPrice[tmpKey].Contains(strPriceGet))
                                    {
                                        QuickPrice[tmpKey].Add(strPriceGet);
                                    }
                                }
                            }
                            else
                            {
                                if (strPriceGet != null)
                                {
                                    objPriceList.Clear();
                                    objPriceList.Add(strPriceGet);
                                    QuickPrice.Add(tmpKey, objPriceList);
                                }
                            }
                        }
                        // End
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return rtnValue;
        }
        #endregion

        /// <summary>
        /// Clears IsActive on every theme, then activates each theme whose name equals NewThemeName
        /// and stores it as m_CurrentTheme. If no name matches, every theme stays inactive and
        /// m_CurrentTheme is unchanged. If several match, all are active and the last one becomes
        /// current.
        /// </summary>
        public static bool UpdateCurrentTheme(object NewThemeName, object OldThemeName)
        {
            bool rtValue = false;
            try
            {
                foreach (TxThemes objThemes in LanguageDB.Themes)
                {
                    objThemes.IsActive = false;
                }
                foreach (TxThemes objThemes in LanguageDB.Themes)
                {
                    // string.Equals(object) matches only when NewThemeName is a string with the
                    // same characters. A non-string argument never matches.
                    if (objThemes.ThemeName.Equals(NewThemeName))
                    {
                        objThemes.IsActive = true;
                        m_CurrentTheme = objThemes;
                    }
                }
            }
            catch
            { }
            return rtValue;
        }

        /// <summary>
        /// Reads the StringValueAttribute from the field named by value.ToString(), which for an
        /// enum member is its name. It returns null when value is null, when the name has no field
        /// (such as a combined flags value "A, B"), or when the field has no attribute.
        /// </summary>
        public static string GetStringValue(object value)
        {
            string output = null;
            try
            {
                Type type = value.GetType();
                FieldInfo fi = type.GetField(value.ToString());
                if (fi != null)
                {
                    StringValueAttribute[] attrs =
                       fi.GetCustomAttributes(typeof(StringValueAttribute),
                                               false) as StringValueAttribute[];
                    if (attrs != null && attrs.Length > 0)
                        output = attrs[0].Value;
                }
            }
            catch
            { }
            return output;
        }

        /// <summary>
        /// Passes the change to the server configuration, choosing proxy or non-proxy status by
        /// IsProxy. Any exception yields false.
        /// </summary>
        public static bool UpdateActiveServerConfig(object NewValue, object OldValue, bool IsProxy = false)
        {
            bool rtnValue = false;
            try
            {
                if (!IsProxy)
                {
                    rtnValue = m_ServerConfig.UpdateActiveStatus(NewValue, OldValue);
                }
                else
                {
                    rtnValue = m_ServerConfig.UpdateActiveProxyStatus(NewValue, OldValue);
                }
            }
            catch
            { }
            return rtnValue;
        }

        /// <summary>
        /// A call with a single argument binds to this overload, because an exact parameter match
        /// is preferred over one that needs a default value. Entries are keyed by trimmed
        /// ExDestination, replacing any earlier entry.
        /// </summary>
        public static void UpdateMarketPhase(PhaseDetailInfo ObjPhaseDetails)
        {
            if (ObjPhaseDetails != null)
            {
                if (MarketPhaseDetails.ContainsKey(ObjPhaseDetails.ExDestination.Trim()))
                {
                    // Remove followed by Add replaces an existing entry without the duplicate-key
                    // exception that Add alone would throw.
                    MarketPhaseDetails.Remove(ObjPhaseDetails.ExDestination.Trim());
                }
                MarketPhaseDetails.Add(ObjPhaseDetails.ExDestination.Trim(), ObjPhaseDetails);
            }
        }

        /// <summary>
        /// Stores the phase under its trimmed StatusID in the same dictionary the other overload
        /// keys by exchange, so both overloads share one key space. It then updates matching
        /// ProductMap rows. Nothing happens when StatusID is null.
        /// </summary>
        public static void UpdateMarketPhase(PhaseDetailInfo ObjPhaseDetails,String Mode = "CA")
        {
            if (ObjPhaseDetails != null)
            {
                if (ObjPhaseDetails.StatusID != null)
                {
                    if (MarketPhaseDetails.ContainsKey(ObjPhaseDetails.StatusID.Trim()))
                    {
                        MarketPhaseDetails.Remove(ObjPhaseDetails.StatusID.Trim());
                    }
                    MarketPhaseDetails.Add(ObjPhaseDetails.StatusID.Trim(), ObjPhaseDetails);

                    foreach (ProductMap objTmpProductDict in ExchangeProduct)
                    {
                        if (objTmpProductDict.Exchange == ObjPhaseDetails.ExDestination)
                        {
                            if (objTmpProductDict.Product == ObjPhaseDetails.Product)
                            {
                                // A row matches on exchange, product and board. The board may
                                // equal StatusID exactly, or match once the board is upper-cased.
                                // StatusID itself is not trimmed for this comparison.
                                if (objTmpProductDict.Board == ObjPhaseDetails.StatusID || objTmpProductDict.Board.ToUpper() == ObjPhaseDetails.StatusID)
                                {

                                    objTmpProductDict.Session = ObjPhaseDetails.MarketPhase;
                                    objTmpProductDict.PhaseImage = " ";
                                    objTmpProductDict.Active = true;
                                    // Closed, Pre Trading and AMO set Phase 3; the leading-space
                                    // forms are accepted too. For example, Post Close on board
                                    // "Normal" or "NR" gives 0, but on any other board gives 3.
                                    // Any other phase text gives 0.
                                    if (ObjPhaseDetails.MarketPhase.Equals("Closed") || ObjPhaseDetails.MarketPhase.Equals(" Pre Trading") || ObjPhaseDetails.MarketPhase.Equals("Pre Trading") || ObjPhaseDetails.MarketPhase.Equals(" AMO") || ObjPhaseDetails.MarketPhase.Equals("AMO"))
                                    {
                                        objTmpProductDict.Phase = 3;
                                    }
                                    else if (ObjPhaseDetails.MarketPhase.Equals("Post Close") || ObjPhaseDetails.MarketPhase.Equals("Trade Cancel") || ObjPhaseDetails.MarketPhase.Equals("CP Publication"))
                                    {
                                        if (objTmpProductDict.Board == "Normal" || objTmpProductDict.Board == "NR")
                                        {
                                            objTmpProductDict.Phase = 0;
                                        }
                                        else
                                        {
                                            objTmpProductDict.Phase = 3;
                                        }
                                    }
                                    else
                                    {
                                        objTmpProductDict.Phase = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the latest board statistics and raises MarketStatsChanged while the lock is held.
        /// Handlers therefore finish before another thread can store a newer value, and a null
        /// argument is ignored.
        /// </summary>
        public static void UpdateMarketStats(MktBrdStatsInfo ObjMktBrdStats)
        {
            lock (_marketStatusLocker)
            {
                if (ObjMktBrdStats != null)
                {
                    m_ObjMktBrdStatsInfo = ObjMktBrdStats;
                    if (MarketStatsChanged != null)
                        MarketStatsChanged(ObjMktBrdStats);
                }
            }
        }



        /// <summary>
        /// Exposes the shared index statistics binding list. Assigning a new list replaces the
        /// instance that later readers of this property receive.
        /// </summary>
        public static BindingList<BaseObject> IndexStatStringBinding
        {
            get
            {
                return CacheManager.m_IndexStatStringBinding;
            }
            set
            {
                CacheManager.m_IndexStatStringBinding = value;
            }
        }

        /// <summary>
        /// Exposes the shared, thread-safe list of index statistic details. Assigning a new list
        /// replaces the instance that later readers of this property receive.
        /// </summary>
        public static ThreadSafeBindingList<IndexStatDetailInfo> IndexStatDetailsBinding
        {
            get
            {
                return CacheManager.m_IndexStatDetailsBinding;
            }
            set
            {
                CacheManager.m_IndexStatDetailsBinding = value;
            }
        }
    }
}
