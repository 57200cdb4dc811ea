/*
 * Holds process-wide shared state for the trading UI as static members of the partial CacheManager
 * class. Most members are plain properties over static fields. The main logic, UpdateMFDictonary,
 * walks the mutual fund instrument master and, for each NSE-keyed PMF entry, adds to a set of
 * lookup dictionaries whose keys join segment, fund, category, subcategory, scheme and plan with
 * underscores, so a picker can narrow one level at a time. ProcessDummyMasterFile loads three
 * master files and then runs that rebuild. The rest caches the active language, shows alert popups
 * on the owner form's thread, and builds lists of active instruments for binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;
using DevExpress.LookAndFeel;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.StockMasters;
using System.Reflection;
using Dapfor.Net.Data;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        #region NSE ETF

        /// <summary>
        /// Keyed "segment_Fund_Name" (for example "NSE_F1"), each value lists the distinct
        /// SchemeName strings seen for that fund; filled by UpdateMFDictonary.
        /// </summary>
        static public Dictionary<string, ThreadSafeBindingList<string>> ExchangeAMCDictonary
        {

            get { return m_ExchangeAMCDictonary; }
            set { m_ExchangeAMCDictonary = value; }

        }
        /// <summary>
        /// Wraps ExchangeAMCAndSchemeDictonary, whose name differs from this one only in the case
        /// of "And". Same "NSE_F1" key as ExchangeAMCDictonary, but it holds the MFMaster objects,
        /// at most one per SchemeName.
        /// </summary>
        static public Dictionary<string, ThreadSafeBindingList<MFMaster>> ExchangeAMCANDSchemeDictonary
        {

            get { return ExchangeAMCAndSchemeDictonary; }
            set { ExchangeAMCAndSchemeDictonary = value; }

        }

        /// <summary>
        /// Same key and item type as ExchangeAMCANDSchemeDictonary, but once a key exists, later
        /// schemes are added only if they have a non-empty NameSearch.
        /// </summary>
        static public Dictionary<string, ThreadSafeBindingList<MFMaster>> ExchangeAMCANDNameSchemeDictonary
        {

            get { return ExchangeAMCAndNameSchemeDictonary; }
            set { ExchangeAMCAndNameSchemeDictonary = value; }

        }

        /// <summary>
        /// Keyed "NSE_F1_SchemeName", each value lists the distinct SchemePlan strings for that
        /// scheme.
        /// </summary>
        static public Dictionary<string, ThreadSafeBindingList<string>> ExchangeAMCSymbolDictonary
        {

            get { return m_ExchangeAMCSymbolDictonary; }
            set { m_ExchangeAMCSymbolDictonary = value; }

        }

        /// <summary>
        /// Maps the full "NSE_F1_SchemeName_SchemePlan" key to that plan's fenbeNorUniquesymbol.
        /// UpdateMFDictonary keeps the first symbol it meets for a key and never overwrites it.
        /// </summary>
        static public Dictionary<string, string> ExchangeAMCSymbolPlanDictonary
        {
            get { return m_ExchangeAMCSymbolPlanDictonary; }
            set { m_ExchangeAMCSymbolPlanDictonary = value; }
        }
        #endregion

        #region BSE ETF

        /// <summary>
        /// Keyed by segment alone. UpdateMFDictonary only passes NSE entries, so it fills just the
        /// "NSE" key, with the distinct Fund_Name values.
        /// </summary>
        static public Dictionary<string, ThreadSafeBindingList<string>> FundDictonary
        {

            get { return m_FundDictonary; }
            set { m_FundDictonary = value; }

        }

        /// <summary>
        /// Keyed "NSE_F1", each value lists the distinct SchemeCategory values of that fund.
        /// </summary>
        static public Dictionary<string, ThreadSafeBindingList<string>> CategoryDictonary
        {

            get { return m_CategoryDictonary; }
            set { m_CategoryDictonary = value; }

        }

        /// <summary>
        /// Keyed "NSE_F1_C1_S1" (segment, fund, category, subcategory), holding the
        /// MFInstrumentMaster objects that fall under that path.
        /// </summary>
        static public Dictionary<string, ThreadSafeBindingList<MFInstrumentMaster>> FundCategoryMap
        {
            get { return m_FundCategoryMap; }
            set { m_FundCategoryMap = value; }
        }
        /// <summary>
        /// Same key as FundCategoryMap, but it holds only instruments whose PMFItemData.PartRecFlag
        /// is "Y". A key appears only once such an instrument exists, so no empty lists are stored.
        /// </summary>
        static public Dictionary<string, ThreadSafeBindingList<MFInstrumentMaster>> RecommendedFundCategoryMap
        {
            get { return m_RecommendedFundCategoryMap; }
            set { m_RecommendedFundCategoryMap = value; }
        }

        #endregion

        #region Mutual Funds Dictionary

        /// <summary>
        /// Loads three .dat files from CFG\MasterFiles under the startup path. All three use
        /// FileType.EQ and "NSE", with "5", "13" and "15" as the fourth argument. UpdateMFDictonary
        /// runs only after all three loads, so it reads the MF master in the state they leave it.
        /// </summary>
        public static void ProcessDummyMasterFile()
        {
            string sFilename = "INSEQ1220";

            UtilitiesBase.ProcessMastersFiles(FileType.EQ, Application.StartupPath + "\\CFG\\MasterFiles\\" + sFilename + ".dat", "NSE", "5", false, null);

            sFilename = "INSFO1113";

            UtilitiesBase.ProcessMastersFiles(FileType.EQ, Application.StartupPath + "\\CFG\\MasterFiles\\" + sFilename + ".dat", "NSE", "13", false, null);

            sFilename = "MF1220";

            UtilitiesBase.ProcessMastersFiles(FileType.EQ, Application.StartupPath + "\\CFG\\MasterFiles\\" + sFilename + ".dat", "NSE", "15", false, null);

            UpdateMFDictonary();
        }

        /// <summary>
        /// Merges the MF instrument master into the lookup dictionaries. It only adds and never
        /// clears, so a second call keeps old entries, and the Contains and ContainsKey checks stop
        /// repeats. Each dictionary must already exist, because a null one throws on first use. The
        /// try blocks are nested: a failing PMF entry is logged and the next entry runs, a failing
        /// instrument is logged and the next instrument runs, and the outer catch covers
        /// enumeration of the master itself.
        /// </summary>
        public static void UpdateMFDictonary()
        {
            try
            {
                foreach (KeyValuePair<string, MFInstrumentMaster> item in CacheManager.GetMFInsrumentMaster)
                {
                    try
                    {
                        MFInstrumentMaster insMaster = item.Value;
                        Dictionary<string, PMFMaster> pMMData = insMaster.GetPMFInsrumentMaster;
                        foreach (KeyValuePair<string, PMFMaster> pMMItem in pMMData)
                        {
                            try
                            {
                                // Split always returns at least one element, so element 0 is the
                                // text before the first underscore, or the whole key if it has
                                // none.
                                string[] pMMItemKeys = pMMItem.Key.Split('_');
                                if (pMMItemKeys.Length > 0)
                                {
                                    string sSegment = pMMItemKeys[0];
                                    // Only the "NSE" segment goes on. Every NSE PMF entry of one
                                    // instrument reads the same MFItemData, so a second entry
                                    // repeats the same keys, and the duplicate checks below keep
                                    // each list distinct.
                                    if (sSegment != "NSE")
                                        continue;

                                    // Each block below follows one pattern: append to an existing
                                    // list if the value is new, otherwise create a list seeded
                                    // with the value.
                                    if (FundDictonary.ContainsKey(sSegment))
                                    {
                                        if (!FundDictonary[sSegment].Contains(insMaster.MFItemData.Fund_Name))
                                        {
                                            FundDictonary[sSegment].Add(insMaster.MFItemData.Fund_Name);
                                        }
                                    }
                                    else
                                    {
                                        ThreadSafeBindingList<string> insList = new ThreadSafeBindingList<string>();
                                        insList.Add(insMaster.MFItemData.Fund_Name);
                                        FundDictonary.Add(sSegment, insList);
                                    }

                                    // Fund "F1" gives "NSE_F1". ExchangeAMCDictonary reuses this
                                    // exact key below but stores scheme names instead of
                                    // categories.
                                    String _sKey = sSegment + "_" + insMaster.MFItemData.Fund_Name;

                                    if (CategoryDictonary.ContainsKey(_sKey))
                                    {
                                        if (!CategoryDictonary[_sKey].Contains(insMaster.MFItemData.SchemeCategory))
                                        {
                                            CategoryDictonary[_sKey].Add(insMaster.MFItemData.SchemeCategory);
                                        }
                                    }
                                    else
                                    {
                                        ThreadSafeBindingList<string> insList = new ThreadSafeBindingList<string>();
                                        insList.Add(insMaster.MFItemData.SchemeCategory);
                                        CategoryDictonary.Add(_sKey, insList);
                                    }

                                    // Fund "F1" with category "C1" gives "NSE_F1_C1"; the value
                                    // lists that category's SubCategory values.
                                    String _sKeyForSubCategory = sSegment + "_" + insMaster.MFItemData.Fund_Name +
                                        "_" + insMaster.MFItemData.SchemeCategory;

                                    if (SubCategoryDictonary.ContainsKey(_sKeyForSubCategory))
                                    {
                                        if (!SubCategoryDictonary[_sKeyForSubCategory].Contains(insMaster.MFItemData.SubCategory))
                                        {
                                            SubCategoryDictonary[_sKeyForSubCategory].Add(insMaster.MFItemData.SubCategory);
                                        }
                                    }
                                    else
                                    {
                                        ThreadSafeBindingList<string> insList = new ThreadSafeBindingList<string>();
                                        insList.Add(insMaster.MFItemData.SubCategory);
                                        SubCategoryDictonary.Add(_sKeyForSubCategory, insList);
                                    }
                                    // This list and the recommended one below take the instrument
                                    // only if it is not already listed under its key, so an
                                    // instrument with several NSE PMF entries, or a second rebuild,
                                    // lists it once.
                                    string _sKeyForFundCategoryMap = sSegment + "_" + insMaster.MFItemData.Fund_Name +
                                       "_" + insMaster.MFItemData.SchemeCategory + "_" + insMaster.MFItemData.SubCategory;
                                    // Fund "F1", category "C1" and subcategory "S1" give
                                    // "NSE_F1_C1_S1". The Contains check compares instrument
                                    // objects, not their fields.
                                    if (FundCategoryMap.ContainsKey(_sKeyForFundCategoryMap))
                                    {
                                        if (!FundCategoryMap[_sKeyForFundCategoryMap].Contains(insMaster))
                                        {
                                            FundCategoryMap[_sKeyForFundCategoryMap].Add(insMaster);
                                        }
                                    }
                                    else
                                    {
                                        ThreadSafeBindingList<MFInstrumentMaster> insList = new ThreadSafeBindingList<MFInstrumentMaster>();
                                        insList.Add(insMaster);
                                        FundCategoryMap.Add(_sKeyForFundCategoryMap, insList);
                                    }

                                    // Built the same way as the FundCategoryMap key, so both maps
                                    // share keys wherever the recommended map has one.
                                    string _sKeyForFundRecomMap = sSegment + "_" + insMaster.MFItemData.Fund_Name +
                                     "_" + insMaster.MFItemData.SchemeCategory + "_" + insMaster.MFItemData.SubCategory;

                                    // When the key exists, only a flagged instrument not yet
                                    // listed is added. When it is missing, the key is created only
                                    // for a flagged instrument, so unflagged instruments leave
                                    // this map untouched.
                                    if (RecommendedFundCategoryMap.ContainsKey(_sKeyForFundRecomMap))
                                    {
                                        if ((insMaster.PMFItemData != null) && (insMaster.PMFItemData.PartRecFlag != null)
                                            && (insMaster.PMFItemData.PartRecFlag == "Y")
                                            && (!RecommendedFundCategoryMap[_sKeyForFundRecomMap].Contains(insMaster)))
                                            RecommendedFundCategoryMap[_sKeyForFundRecomMap].Add(insMaster);
                                    }
                                    else if ((insMaster.PMFItemData != null) && (insMaster.PMFItemData.PartRecFlag != null)
                                        && (insMaster.PMFItemData.PartRecFlag == "Y"))
                                    {
                                        ThreadSafeBindingList<MFInstrumentMaster> insList = new ThreadSafeBindingList<MFInstrumentMaster>();
                                        insList.Add(insMaster);
                                        RecommendedFundCategoryMap.Add(_sKeyForFundRecomMap, insList);
                                    }

                                    #region NSE ETF

                                    // Same "NSE_F1" shape as the CategoryDictonary key; this list
                                    // gathers SchemeName values for the fund.
                                    String _sKeyNse = sSegment + "_" + insMaster.MFItemData.Fund_Name;

                                    if (m_ExchangeAMCDictonary.ContainsKey(_sKeyNse))
                                    {
                                        if (!m_ExchangeAMCDictonary[_sKeyNse].Contains(insMaster.MFItemData.SchemeName))
                                        {
                                            m_ExchangeAMCDictonary[_sKeyNse].Add(insMaster.MFItemData.SchemeName);
                                        }
                                    }
                                    else
                                    {
                                        ThreadSafeBindingList<string> insList = new ThreadSafeBindingList<string>();
                                        insList.Add(insMaster.MFItemData.SchemeName);
                                        m_ExchangeAMCDictonary.Add(_sKeyNse, insList);
                                    }

                                    // Rebuilt with the same value, so the two MFMaster
                                    // dictionaries below share the ExchangeAMCDictonary key.
                                    _sKeyNse = sSegment + "_" + insMaster.MFItemData.Fund_Name;

                                    if (ExchangeAMCAndSchemeDictonary.ContainsKey(_sKeyNse))
                                    {
                                        // Duplicates are judged by SchemeName, not by object. When
                                        // two instruments share a scheme name, only the first
                                        // MFMaster is kept.
                                        if (!ExchangeAMCAndSchemeDictonary[_sKeyNse].Any(objScheme => objScheme.SchemeName == insMaster.MFItemData.SchemeName))
                                        {
                                            ExchangeAMCAndSchemeDictonary[_sKeyNse].Add(insMaster.MFItemData);
                                        }
                                    }
                                    else
                                    {
                                        ThreadSafeBindingList<MFMaster> insList = new ThreadSafeBindingList<MFMaster>();
                                        insList.Add(insMaster.MFItemData);
                                        ExchangeAMCAndSchemeDictonary.Add(_sKeyNse, insList);
                                    }

                                    if (ExchangeAMCAndNameSchemeDictonary.ContainsKey(_sKeyNse))
                                    {
                                        // The NameSearch test applies only here. The first
                                        // MFMaster for a new key in the else branch is added even
                                        // if its NameSearch is empty.
                                        if (!ExchangeAMCAndNameSchemeDictonary[_sKeyNse].Any(objScheme => objScheme.SchemeName == insMaster.MFItemData.SchemeName)
                                            && (!string.IsNullOrEmpty(insMaster.MFItemData.NameSearch)))
                                        {
                                            ExchangeAMCAndNameSchemeDictonary[_sKeyNse].Add(insMaster.MFItemData);
                                        }
                                    }
                                    else
                                    {
                                        ThreadSafeBindingList<MFMaster> insList = new ThreadSafeBindingList<MFMaster>();
                                        insList.Add(insMaster.MFItemData);
                                        ExchangeAMCAndNameSchemeDictonary.Add(_sKeyNse, insList);
                                    }


                                    // Fund "F1" and scheme "A" give "NSE_F1_A"; its list collects
                                    // the distinct SchemePlan values.
                                    String _sKeyMFNse = sSegment + "_" + insMaster.MFItemData.Fund_Name + "_" + insMaster.MFItemData.SchemeName;

                                    if (m_ExchangeAMCSymbolDictonary.ContainsKey(_sKeyMFNse))
                                    {
                                        if (!m_ExchangeAMCSymbolDictonary[_sKeyMFNse].Contains(insMaster.MFItemData.SchemePlan))
                                        {
                                            m_ExchangeAMCSymbolDictonary[_sKeyMFNse].Add(insMaster.MFItemData.SchemePlan);
                                        }
                                    }
                                    else
                                    {
                                        ThreadSafeBindingList<string> insList = new ThreadSafeBindingList<string>();
                                        insList.Add(insMaster.MFItemData.SchemePlan);
                                        m_ExchangeAMCSymbolDictonary.Add(_sKeyMFNse, insList);
                                    }

                                    // Fund "F1", scheme "A" and plan "P" give "NSE_F1_A_P". If the
                                    // key exists the new symbol is dropped, so the first
                                    // instrument to reach a key decides its symbol.
                                    String _sKeyMF_UNIQUE_SYMB = sSegment + "_" + insMaster.MFItemData.Fund_Name + "_" + insMaster.MFItemData.SchemeName + "_" + insMaster.MFItemData.SchemePlan;
                                    if (!m_ExchangeAMCSymbolPlanDictonary.ContainsKey(_sKeyMF_UNIQUE_SYMB))
                                    {
                                        m_ExchangeAMCSymbolPlanDictonary.Add(_sKeyMF_UNIQUE_SYMB, insMaster.MFItemData.fenbeNorUniquesymbol);
                                    }
                                    #endregion
                                }
                            }
                            catch (Exception ex)
                            {
                                // Logs and continues with the next PMF entry, so one bad entry
                                // does not stop the rebuild.
                                Log4FenbeNor.LogError(ex.ToString());
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached when reading an instrument's PMF dictionary fails; the loop goes
                        // on to the next instrument.
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion //end of Mutual Funds Dictionary
   
        #region Quick Dictionary

        /// <summary>
        /// XmlSerializer skips members that carry this attribute.
        /// </summary>
        [XmlIgnoreAttribute]
        public static Dictionary<string, string> UnderlyingSymbols
        {
            get { return m_UnderlyingSymbols; }
            set { m_UnderlyingSymbols = value; }
        }

        public static Dictionary<string, string> QuickUnderlyingSymbols { get => m_QuickUnderlyingSymbols; set => m_QuickUnderlyingSymbols = value; }
        public static Dictionary<string, string> QuickTypeAndPrice { get => m_QuickTypeAndPrice; set => m_QuickTypeAndPrice = value; }


        public static Dictionary<string, ThreadSafeBindingList<InstrumentMaster>> OptionExpMap
        {
            get { return m_OptionExpMap; }
            set { m_OptionExpMap = value; }
        }

        /// <summary>
        /// Three levels of string keys lead to a list of instruments.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<string, ThreadSafeBindingList<InstrumentMaster>>>> OptionChainMap
        {
            get { return m_OptionChainMap; }
            set { m_OptionChainMap = value; }
        }

        public static Dictionary<string, BindingList<string>> QuickExpiryDate
        {

            get { return m_QuickExpiryDate; }
            set { m_QuickExpiryDate = value; }

        }

        public static Dictionary<string, BindingList<string>> QuickType
        {

            get { return m_QuickType; }
            set { m_QuickType = value; }

        }
        public static Dictionary<string, BindingList<string>> QuickPrice
        {

            get { return m_QuickPrice; }
            set { m_QuickPrice = value; }

        }
        public static Dictionary<string, string> DerivativeCustomKey { get => m_DerivativeCustomKey; set => m_DerivativeCustomKey = value; }
        public static Dictionary<string, string> DerivativeTypeKey { get => m_DerivativeTypeKey; set => m_DerivativeTypeKey = value; }
        public static Dictionary<string, string> DerivativePriceKey { get => m_DerivativePriceKey; set => m_DerivativePriceKey = value; }

        #endregion //end of Quick Dictionary

        #region CurrentLookUnfeel

        /// <summary>
        /// Has no setter and always returns false.
        /// </summary>
        public static bool ViewDepthOnly { get => false; }
        public static UserLookAndFeel CurrentLookUnFeel
        {
            get { return m_CurrentLookUnFeel; }
            set { m_CurrentLookUnFeel = value; }
        }

        #endregion

        #region TxAlert Control

        /// <summary>
        /// The form whose thread ShowAlertMessage marshals onto and which owns the alerts it shows.
        /// It must be set before the first alert that gets past the popup setting.
        /// </summary>
        public static Form MessageCenterAlertOwner { get => m_MessageCenterAlertOwner; set => m_MessageCenterAlertOwner = value; }
        /// <summary>
        /// The alert control whose AlertFormList is counted and trimmed, and whose Show call
        /// displays each message.
        /// </summary>
        public static TxAlertControl MessageCenterAlert { get => m_MessageCenterAlert; set => m_MessageCenterAlert = value; }

        #endregion
     
        #region Encryption

        /* To Know , whether user has already logged in or not */
        public static bool IsAuthenticated { set; get; }

       
        public static string LocalPassword { set; get; }

        #endregion

        #region Show alert Message
         /// <summary>
         /// Does nothing unless notification popups are enabled in the alert settings. Off the
         /// owner's UI thread it re-calls itself through Invoke, which blocks the caller until the
         /// nested call has run there, so the form work only happens on the owner's thread. A null
         /// Message shows nothing. Any exception is logged, not thrown.
         /// </summary>
         public static void ShowAlertMessage(string Title, string Message, bool ShowPinned = false)
        {
            try
            {
                if (ApplicationSettings.AlertSettings.EnableNotificationPopup)
                {
                    if (m_MessageCenterAlertOwner.InvokeRequired)
                    {
                        m_MessageCenterAlertOwner.Invoke(new MethodInvoker(delegate
                        {
                            ShowAlertMessage(Title, Message, ShowPinned);
                        }));
                    }
                    else
                    {
                        if (Message == null)
                            return;

                        // Once the open alerts reach NotifocationMaxCount, every listed form is
                        // disposed before the new one is shown. With a maximum of 3 and three
                        // open, all three close and the fourth appears alone.
                        if (ApplicationSettings != null && ApplicationSettings.AlertSettings != null && m_MessageCenterAlert.AlertFormList.Count >= ApplicationSettings.AlertSettings.NotifocationMaxCount)
                        {
                            foreach (DevExpress.XtraBars.Alerter.AlertForm _form in m_MessageCenterAlert.AlertFormList)
                            {
                                // Each alert form may belong to another thread, so disposal is
                                // marshaled onto that form's own thread when needed.
                                if (_form.InvokeRequired)
                                    _form.Invoke(new MethodInvoker(delegate
                                    {
                                        _form.Dispose();
                                    }));
                                else
                                    _form.Dispose();

                            }
                        }

                        // Shows the alert with an empty third text and the "info" image;
                        // ShowPinned is passed through from the caller.
                        m_MessageCenterAlert.Show(m_MessageCenterAlertOwner, Title, Message, string.Empty, GridImageResource.GetImage("info"), ShowPinned);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion Show alert Message

        #region TxSuccess

        public static bool SuccessDownload { set; get; }
        public static short InvalidAttempts { get; set; }

        #endregion//TxSuccess

        #region Holdings
        public static BindingList<Holding> CurrentHoldings { get => m_CurrentHoldings; set => m_CurrentHoldings = value; }
        public static Holding QueryHoldings { get => m_QueryHoldings; set => m_QueryHoldings = value; }

        #endregion

        #region Market Details

        public static Dapfor.Net.Data.ThreadSafeBindingList<GainerLosserVolumeValueInfo> TopGainers { get => m_TopGainers; set => m_TopGainers = value; }
        public static ThreadSafeBindingList<GainerLosserVolumeValueInfo> TopLosers { get => m_TopLosers; set => m_TopLosers = value; }
        public static ThreadSafeBindingList<GainerLosserVolumeValueInfo> TopVolume { get => m_TopVolume; set => m_TopVolume = value; }
        public static ThreadSafeBindingList<GainerLosserVolumeValueInfo> TopValue { get => m_TopValue; set => m_TopValue = value; }
        public static ThreadSafeBindingList<GainerLosserVolumeValueInfo> TopTrade { get => m_TopTrade; set => m_TopTrade = value; }
        #endregion
        #region MarketWatch

        public static InstrumentMaster MarketWatchSymbolSelectedNSE { get; set; }
        public static InstrumentMaster MarketWatchSymbolSelectedBSE { get; set; }

        #endregion

        #region OrderBookOption

        public static Orders OrderModifySelectedItem { get; set; }
        public static Orders OrderHistoryDetails { get; set; }

        #endregion

        #region frmMarketDepth

        /// <summary>
        /// Backing field for MarketDepthSelectedItem.
        /// </summary>
        private static InstrumentMaster marketDepthSelectedItem;
        public static InstrumentMaster MarketDepthSelectedItem { get => marketDepthSelectedItem; set => marketDepthSelectedItem = value; }

        public static long LLastIndexDate { get => m_lLastIndexDate; set => m_lLastIndexDate = value; }

        public static long LLastIndexTime { get => m_lLastIndexTime; set => m_lLastIndexTime = value; }

        public static long LLastNewsDate { get => m_lLastNewsDate; set => m_lLastNewsDate = value; }
        public static long LLastNewsTime { get => m_lLastNewsTime; set => m_lLastNewsTime = value; }

        public static long LastMarketNewsDate { get => m_lLastMarketNewsDate; set => m_lLastMarketNewsDate = value; }
        public static long LastMarketNewsTime { get => m_lLastMarketNewsTime; set => m_lLastMarketNewsTime = value; }

        public static BidPriceInfo MarketDepthBidItem { get; set; }
        public static OfferPriceInfo MarketDepthOfferItem { get; set; }
        #endregion
        #region TransactionBook

        public static Orders TransactionBookSelectedItem { get; set; }
        public static Orders TransactionLocalOrderBookSelectedItem { get; set; }

        public static OrdersDetail IPOOrderBookSelectedItem { get; set; }
        public static string IpoOrderBookMode { get => _ipoOrderBookMode; set => _ipoOrderBookMode = value; }

        public static SystematicOrders SystematicBookSelectedItem { get; set; }
        public static Holding HoldingBookSelectedItem { get; set; }

        public static Orders TransactionQuerySPDOrderBookSelectedItem { get; set; }
        public static Orders TransactionLocalSPDOrderBookSelectedItem { get; set; }
        public static Orders TransactionQueryOrderBookSelectedItem { get; set; }
        public static InstrumentMaster SpreadOrderDetails { get; set; }
        public static Orders SORTransOrderQueryBookSelectedItem { get; set; }
        public static Orders SORTransSorOrderQueryBookSelectedItem { get; set; }

        #endregion

        #region iws
        public static NewsInfo MarketNewsSelectedItem { get; set; }
        #endregion

        #region LocalOrder
        public static BindingList<Orders> GetLocalOrderBookCache { get => m_LocalOrders; set => m_LocalOrders = value; }

        public static BindingList<Orders> GetLocalSpreadOrderBookCache { get => m_LocalSpreadOrders; set => m_LocalSpreadOrders = value; }

        public static ThreadSafeBindingList<Orders> GetLocalTradeBookCache { get => m_LocalTrades; set => m_LocalTrades = value; }

        #endregion LocalOrder

        #region LocalPosition

        public static ThreadSafeBindingList<LocalPosition> GetLocalPositionCache { get => m_LocalTradePosition; set => m_LocalTradePosition = value; }
        public static List<Orders> GetLocalPositionData { get => m_LocalPositionData; set => m_LocalPositionData = value; }
        public static ThreadSafeBindingList<LocalPosition> GetInvWiseLocalPositionCache { get => m_InvWiseLocalTradePosition; set => m_InvWiseLocalTradePosition = value; }
        public static ThreadSafeBindingList<LocalPosition> GetSymbWiseLocalPositionCache { get => m_SymbolWiseLocalTradePosition; set => m_SymbolWiseLocalTradePosition = value; }
        public static ThreadSafeBindingList<LocalPosition> GetSymbSegLocalPositionCache { get => m_SymbSegmentLocalTradePosition; set => m_SymbSegmentLocalTradePosition = value; }

        public static InstrumentMaster DepthSelectedItem { get; set; }       

        #endregion LocalPosition

        #region Selected Items

        public static InstrumentMaster MarketWatchSelectedItem { get; set; }
        public static InstrumentMaster OtherMarketWatchSelectedItem { get; set; }
        public static InstrumentMaster IPOMarketWatchSelectedItem { get; set; }
        public static Orders OrderValues { get; set; }

        #endregion

        #region Themes and Language

        public static TxThemes CurrentTheme { get => m_CurrentTheme; set => m_CurrentTheme = value; }

        public static LanguageMasterWrapper LanguageDB { get => m_LanguageDB; set => m_LanguageDB = value; }

        public static string InvestorInfo { get => m_sInvestorInfo; set => m_sInvestorInfo = value; }

        public static LanguageMaster ActiveLanguage { get => m_ActiveLanguage; set => m_ActiveLanguage = value; }

        /// <summary>
        /// Fetches the active language once and caches it in m_ActiveLanguage. Later calls return
        /// the cache without asking LanguageDB again until UpdateActiveLanguage or
        /// LoadActiveLanguage replaces it. If LanguageDB is null, or the fetch throws (the
        /// exception is swallowed), the cached value is returned, which may be null.
        /// </summary>
        public static LanguageMaster GetActiveLanguage()
        {
            try
            {
                if (m_LanguageDB != null && m_ActiveLanguage == null)
                {
                    m_ActiveLanguage = m_LanguageDB.GetActiveLanguage();
                }
            }
            catch
            {
            }
            return m_ActiveLanguage;
        }

        /// <summary>
        /// Asks LanguageDB to switch from OldLanguage to NewLanguage, then rereads the active
        /// language. m_LanguageDB must be set, since there is no null check and exceptions reach
        /// the caller. Setting the cache to null first means that if the reread throws, the cache
        /// holds null, not the old language.
        /// </summary>
        public static void UpdateActiveLanguage(string NewLanguage, string OldLanguage)
        {
            m_LanguageDB.UpdateActiveLanguage(NewLanguage, OldLanguage);
            m_ActiveLanguage = null;
            m_ActiveLanguage = m_LanguageDB.GetActiveLanguage();
        }

        /// <summary>
        /// Reads the active language from LanguageDB and, when ReloadResource is set, points
        /// LanguageResource at that language's resource file (CFG\Language\, named by the
        /// language's description), so texts asked for by key come in the chosen language.
        /// </summary>
        public static void LoadActiveLanguage(bool ReloadResource)
        {
            try
            {
                // Without LanguageDB nothing changes, including the cached language.
                if (m_LanguageDB == null)
                    return;
                // Unlike GetActiveLanguage, this rereads the active language each time, even when
                // one is already cached.
                m_ActiveLanguage = m_LanguageDB.GetActiveLanguage();
                // The resource file is reloaded only when asked and when the language has a
                // LocalDescription, since that text names the file.
                if (ReloadResource && m_ActiveLanguage != null && !string.IsNullOrEmpty(m_ActiveLanguage.LocalDescription))
                {
                    LanguageResource.ResourceManager(ResourceManager.ResourceTypes.Languages, m_ActiveLanguage.LocalDescription,
                        m_ActiveLanguage.CultureName, System.Windows.Forms.Application.StartupPath + "\\CFG\\Language\\");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region DB Layers

        public static TxMenuMaster MenuDB { get => m_MenuDB; set => m_MenuDB = value; }
        public static TxEnumMaster EnumMasterDB { get => m_EnumDB; set => m_EnumDB = value; }
        public static TxGridSettingsMasterWraper GridSettingsMasterDB { get => m_GridSettingsDB; set => m_GridSettingsDB = value; }
        public static ServerConfigMaster ServerConfigMaster { get => m_ServerConfig; set => m_ServerConfig = value; }
        public static UIParentMaster UIMasterDB { get => m_UIParentsDB; set => m_UIParentsDB = value; }

        #endregion

        #region Instrument Master

        public static Dictionary<string, InstrumentMaster> GetInstrumentMaster { get => m_ObjInsrumentMaster; set => m_ObjInsrumentMaster = value; }
        public static Dictionary<string, MFInstrumentMaster> GetMFInsrumentMaster { get => m_ObjMFInsrumentMaster; set => m_ObjMFInsrumentMaster = value; }

        /// <summary>
        /// Fills m_InstrumentBindingList only when it is empty, then returns that same list on
        /// every call. Instruments added to the master later do not appear while the list has
        /// items. An item is taken when its Status is null or "A" and it has an ExDestination. If
        /// nothing qualifies, the list stays empty and the scan repeats on the next call. A failure
        /// is logged at information level and the partly filled list is returned.
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetInstrumentMasterDataBindingList()
        {
            try
            {
                if (m_InstrumentBindingList.Count == 0)
                {
                    foreach (KeyValuePair<string, InstrumentMaster> item in m_ObjInsrumentMaster)
                    {
                        StockInfo stockItem = item.Value.StockItemData;
                        bool isActive = stockItem.Status == null || stockItem.Status.Equals("A");
                        if (isActive && !string.IsNullOrEmpty(stockItem.ExDestination))
                        {
                            m_InstrumentBindingList.Add(stockItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogInformation(ex.ToString());
            }
            return m_InstrumentBindingList;
        }

        /// <summary>
        /// Builds a new list on every call, so each caller gets its own copy. It adds the option
        /// chain stocks first, then active master items that are not in the "SPOT" instrument group
        /// and have an ExDestination, using the same active test as
        /// GetInstrumentMasterDataBindingList. On an exception it logs and returns what was added
        /// up to that point.
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetInstrumentMasterDataBindingListOptionChain()
        {
            ThreadSafeBindingList<StockInfo> stockList = new ThreadSafeBindingList<StockInfo>();
            try
            {
                // The option chain stocks are added without the active or ExDestination filter
                // that the master items below go through.
                foreach (StockInfo optionStock in _optionChainStockMap.Values)
                {
                    stockList.Add(optionStock);
                }

                foreach (KeyValuePair<string, InstrumentMaster> item in m_ObjInsrumentMaster)
                {
                    StockInfo stockItem = item.Value.StockItemData;
                    bool isActive = stockItem.Status == null || stockItem.Status.Equals("A");
                    if (isActive && stockItem.InstrumentGroup != "SPOT" && !string.IsNullOrEmpty(stockItem.ExDestination))
                    {
                        stockList.Add(stockItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogInformation(ex.ToString());
            }
            return stockList;
        }

        #endregion
    }
}
