/*
 * Saves and reloads the cache's master data as XML with XmlSerializer, and provides small lookups
 * into the local order, spread and trade books. Each Save method writes one static field (enum,
 * grid settings, menu or language master) to a file. It creates the file or overwrites an existing
 * one. Each Load method replaces that field from the file, but only when the file exists. Loading
 * the enum master also runs a fixed chain of Process steps after deserializing. Loading the
 * language master re-derives the active theme and language, which the date-format lookup reads.
 * The order helpers key every dictionary lookup on the trimmed OrderID.
 */
using System;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using FenbeNor.ResourceManager;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager 
    {
        #region MarginGroup Item Management
        public static void AddMarginGroupCache(object item)
        {
            try
            {
                MarginGroup d = (MarginGroup)item;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Date Formatting
        /// <summary>
        /// Falls back to "dd/MM/yyyy" when no language is active, or when the active language's
        /// DateFormat is null or empty. Otherwise the language's own pattern is returned unchanged:
        /// a language whose DateFormat is "MM/dd/yyyy" gives "MM/dd/yyyy".
        /// </summary>
        public static string GetDateDisplayFormat()
        {
            string s_DateFormat = "dd/MM/yyyy";

            if ((m_ActiveLanguage == null) || (string.IsNullOrEmpty(m_ActiveLanguage.DateFormat)))
            { }
            else
                s_DateFormat = m_ActiveLanguage.DateFormat;

            return s_DateFormat;
        }
        #endregion

        #region Serialization FenbeNor
        /// <summary>
        /// Serializes m_EnumDB to FileName. FileMode.Create truncates any existing file, and
        /// FileShare.Read lets other readers open it meanwhile. Any exception is caught and
        /// dropped, so the method returns normally whether or not the write succeeded.
        /// </summary>
        public static void SaveEnumMasterDB(string FileName)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(TxEnumMaster));
                FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                StreamWriter sw = new StreamWriter(fs);
                x.Serialize(sw, m_EnumDB);
                // Closing the writer flushes the buffered XML and also closes the FileStream
                // beneath it.
                sw.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A missing file is not an error: m_EnumDB keeps its current value and no Process step
        /// runs. A failure while reading or in the processing chain is logged in full. It is then
        /// replaced by a generic exception that carries no inner exception, so the log holds the
        /// only record of the cause.
        /// </summary>
        public static void LoadEnumMasterDB(string FileName)
        {
            try
            {

                if (File.Exists(FileName))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TxEnumMaster));
                    TextReader reader = new StreamReader(FileName);

                    m_EnumDB = x.Deserialize(reader) as TxEnumMaster;

                    reader.Close();
                    Log4FenbeNor.LogInformation("LoadEnumMasterDB Completed...Deserialize"); 

                    // The Process steps run one after another in this order, all after the
                    // deserialized m_EnumDB has been assigned. If one throws, the later ones do
                    // not run, and the catch below rethrows.
                    ProcessExchangeFromDB();
                    Log4FenbeNor.LogInformation("ProcessExchangeFromDB Completed...");
                    ProcessProductFromDB();
                    Log4FenbeNor.LogInformation("ProcessProductFromDB Completed...");
                    ProcessFillTypeFromDB();
                    Log4FenbeNor.LogInformation("ProcessFillTypeFromDB Completed...");
                    ProcessPriceTypeFromDB();
                    Log4FenbeNor.LogInformation("ProcessPriceTypeFromDB Completed...");
                    ProcessSegmentFromDB();
                    Log4FenbeNor.LogInformation("ProcessSegmentFromDB Completed...");
                    ProcessOrderStatusFromDB();
                    Log4FenbeNor.LogInformation("ProcessOrderStatusFromDB Completed...");
                    ProcessIPOOrderStatusFromDB();
                    Log4FenbeNor.LogInformation("ProcessIPOOrderStatusFromDB Completed...");
                    ProcessPaymentOptionFromDB();
                    Log4FenbeNor.LogInformation("ProcessPaymentOptionFromDB Completed...");
                    ProcessClientTypeFromDB();
                    Log4FenbeNor.LogInformation("ProcessClientTypeFromDB Completed...");
                    ProcessTransactionTypeFromDB();
                    Log4FenbeNor.LogInformation("ProcessTransactionTypeFromDB Completed...");
                    ProcessMFFrequencyFromDB();
                    Log4FenbeNor.LogInformation("ProcessMFFrequencyFromDB Completed...");
                    ProcessDeliveryModeFromDB();
                    Log4FenbeNor.LogInformation("ProcessDeliveryModeFromDB Completed...");
                    Log4FenbeNor.LogInformation("ProcessMFSeriesFromDB Completed...");
                    ProcessMFSeriesFromDB();
                    Log4FenbeNor.LogInformation("ProcessMFSeriesFromDB Completed...");
                    Log4FenbeNor.LogInformation("ProcessMFModifyTpeFromDB Completed...");
                    ProcessMFModifyTpeFromDB();
                    Log4FenbeNor.LogInformation("ProcessMFModifyTpeFromDB Completed...");
                    ProcessBoardFromDB();
                    Log4FenbeNor.LogInformation("ProcessBoardFromDB Completed...");
                    ProcessSettlementFromDB();
                    Log4FenbeNor.LogInformation("ProcessSettlementFromDB Completed...");
                    ProcessDepthUpDownFlagFromDB();
                    Log4FenbeNor.LogInformation("ProcessDepthUpDownFlagFromDB Completed...");
                    ProcessSORTypeFromDB();
                    Log4FenbeNor.LogInformation("ProcessSORTypeFromDB Completed...");
                    ProcessSORVerbFromDB();
                    Log4FenbeNor.LogInformation("ProcessSORVerbFromDB Completed...");
                    ProcessSORStatusFromDB();
                    Log4FenbeNor.LogInformation("ProcessSORStatusFromDB Completed...");
                    ProcessSORSubStatusFromDB();
                    Log4FenbeNor.LogInformation("ProcessSORSubStatusFromDB Completed...");
                    ProcessHierarchyFromDB();
                    Log4FenbeNor.LogInformation("ProcessHierarchyFromDB Completed...");

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process EnumMasterDB,  Adaptor Constructor");
            }
        }

        /// <summary>
        /// Uses the same write pattern as SaveEnumMasterDB, for m_GridSettingsDB: the file is
        /// recreated and any exception is swallowed.
        /// </summary>
        public static void SaveGridSettingsMasterDB(string FileName)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(TxGridSettingsMasterWraper));
                FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                StreamWriter sw = new StreamWriter(fs);
                x.Serialize(sw, m_GridSettingsDB);
                sw.Close();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Replaces m_GridSettingsDB only when the file exists. Unlike the enum loader, it derives
        /// nothing further. Failures are logged and rethrown as a generic exception.
        /// </summary>
        public static void LoadGridSettingsDB(string FileName)
        {
            try
            {

                if (File.Exists(FileName))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TxGridSettingsMasterWraper));
                    TextReader reader = new StreamReader(FileName);
                    m_GridSettingsDB = x.Deserialize(reader) as TxGridSettingsMasterWraper;

                    reader.Close();
                    Log4FenbeNor.LogInformation("LoadGridSettingsDB Completed...Deserialize"); 

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process GridSettingsDB,  Adaptor Constructor");
            }
        }

        /// <summary>
        /// Uses the same write pattern for m_MenuDB: the file is recreated and exceptions are
        /// swallowed, so the caller gets no failure signal.
        /// </summary>
        public static void SaveMenuMasterDB(string FileName)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(TxMenuMaster));
                FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                StreamWriter sw = new StreamWriter(fs);
                x.Serialize(sw, m_MenuDB);
                sw.Close();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Replaces m_MenuDB only when the file exists. A missing file leaves the current menu
        /// master in place; a read failure is logged and rethrown generically.
        /// </summary>
        public static void LoadMenuMasterDB(string FileName)
        {
            try
            {

                if (File.Exists(FileName))
                {
                    XmlSerializer x = new XmlSerializer(typeof(TxMenuMaster));
                    TextReader reader = new StreamReader(FileName);

                    m_MenuDB = x.Deserialize(reader) as TxMenuMaster;

                    reader.Close();
                    Log4FenbeNor.LogInformation("LoadMenuMasterDB...Deserialize");

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process MenuMasterDB,  Adaptor Constructor");
            }
        }

        /// <summary>
        /// After writing m_LanguageDB, refreshes m_CurrentTheme and m_ActiveLanguage from it, so
        /// those fields follow whatever the saved master reports as active. If serialization
        /// throws, the refresh is skipped together with the rest of the try block.
        /// </summary>
        public static void SaveLanguageMasterDB(string FileName)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(LanguageMasterWrapper));
                FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                StreamWriter sw = new StreamWriter(fs);
                x.Serialize(sw, m_LanguageDB);
                sw.Close();
                if (m_LanguageDB != null)
                {
                    m_CurrentTheme = m_LanguageDB.GetActiveTheme();
                    m_ActiveLanguage = m_LanguageDB.GetActiveLanguage();
                }
                
            }
            catch
            {
            }

        }

        /// <summary>
        /// A missing file leaves the language master, theme and active language untouched, so
        /// GetDateDisplayFormat keeps using the previous language or its default.
        /// </summary>
        public static void LoadLanguageMasterDB(string FileName)
        {
            try
            {

                if (File.Exists(FileName))
                {
                    XmlSerializer x = new XmlSerializer(typeof(LanguageMasterWrapper));
                    TextReader reader = new StreamReader(FileName);

                    m_LanguageDB = x.Deserialize(reader) as LanguageMasterWrapper;
                        
                    reader.Close();

                    if (m_LanguageDB != null)
                    {
                        // Bindings are generated before the active theme and language are read.
                        // All three steps run only when deserialization produced an object; a null
                        // result leaves the previous theme and language fields as they were.
                        m_LanguageDB.GenerateLanguagesBindings(false);

                        m_CurrentTheme = m_LanguageDB.GetActiveTheme();
                        m_ActiveLanguage = m_LanguageDB.GetActiveLanguage();
                    }

                    Log4FenbeNor.LogInformation("LoadLanguageMasterDB...Deserialize");

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process LanguageMasterDB,  Adaptor Constructor");
            }
        }
        #endregion

        #region Helpers
        #region Find Order Item
        /// <summary>
        /// Returns the book entry stored under the trimmed OrderID. When findOrder, its OrderID or
        /// the key is missing, it returns a fresh empty Orders, so a miss gives a blank object
        /// rather than null.
        /// </summary>
        public static Orders GetOrderItem(Orders findOrder)
        {
            Orders ret = new Orders();
            try
            {
                if ((findOrder != null) && (findOrder.OrderID != null) && m_ObjLocalOrderBookItems.ContainsKey(findOrder.OrderID.Trim().ToString()))
                {
                    m_ObjLocalOrderBookItems.TryGetValue(findOrder.OrderID.Trim().ToString(), out ret);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Performs the same lookup against the spread book, but findOrder and OrderID are not
        /// checked first. A null there throws inside the try, is logged, and the blank Orders is
        /// returned.
        /// </summary>
        public static Orders GetSpreadOrderItem(Orders findOrder)
        {
            Orders ret = new Orders();
            try
            {
                if (m_ObjSpreadLocalOrderBookItems.ContainsKey(findOrder.OrderID.Trim().ToString()))
                {
                    m_ObjSpreadLocalOrderBookItems.TryGetValue(findOrder.OrderID.Trim().ToString(), out ret);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Unlike the two order lookups, a miss here returns null, so callers must null-check the
        /// result before using it.
        /// </summary>
        public static Orders GetTradeOrderItem(Orders findOrder)
        {
            Orders ret = null;
            try
            {
                if (m_ObjLocalTradeBookItems.ContainsKey(findOrder.OrderID.Trim().ToString()))
                {
                    m_ObjLocalTradeBookItems.TryGetValue(findOrder.OrderID.Trim().ToString(), out ret);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Returns true only when the trimmed OrderID is a key in the spread book. A null findOrder
        /// or OrderID is logged and yields false.
        /// </summary>
        public static bool ISSpreadOrder(Orders findOrder)
        {
            bool ret = false;
            try
            {
                if (m_ObjSpreadLocalOrderBookItems.ContainsKey(findOrder.OrderID.Trim().ToString()))
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }
        #endregion
        #endregion
    }
}
