/*
 * Keeps lookup caches and the message center of the static CacheManager. The Process…FromDB
 * methods copy tables from the enum database object m_EnumDB into cache fields. The Get…Product
 * methods search per-exchange product lists by display text or API value. Every
 * AddMessageCenterData overload takes _msgCenterlocker, puts the newest entry at the top of a
 * per-type list, and passes one entry to LogHTMLFormat, which writes it to a per-type daily text
 * file once InitHTMLLogger has made the folder; DisposeHTMLLogger ends those files. The remaining
 * methods save and load market watch and basket XML files and look up grid settings by name.
 */
#region NameSpaces

using System;
using System.Text;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory;
using System.IO;
using FenbeNor.Utilities;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Dapfor.Net.Data;
using System.ComponentModel;
using FenbeNor.ResourceManager;

#endregion

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        /// <summary>
        /// Like the other Process…FromDB methods, this stores whatever m_EnumDB exposes at the
        /// moment of the call; the cache field keeps that value and does not follow later changes
        /// to m_EnumDB unless the method runs again.
        /// </summary>
        public static void ProcessIPOOrderStatusFromDB()
        {
           
            m_ObjIPOOrderStatus = m_EnumDB.IPOOrderStatus;
        }       
       
        public static void ProcessPaymentOptionFromDB()
        {
          
            m_ObjPaymentOption = m_EnumDB.PaymentOption;            
        }      

        public static void ProcessClientTypeFromDB()
        {
           
            m_ObjClientType = m_EnumDB.ClientType;
        }

        public static void ProcessBoardFromDB()
        {
          
            m_ObjBoardType = m_EnumDB.BoardData;
        }

        public static void ProcessHierarchyFromDB()
        {
            _hierarchy = m_EnumDB.Hierarchy;
        }

        public static void ProcessSettlementFromDB()
        {
            m_ObjSettlementType = m_EnumDB.SettlementData;
        }

        public static void ProcessDepthUpDownFlagFromDB()
        {
            m_ObjDepthUpDownFlag = m_EnumDB.DepthUpDownFlag;            
        }

        public static void ProcessMFFrequencyFromDB()
        {
          
            m_ObjMFFrequency = m_EnumDB.MFFrequency;

        }

        public static void ProcessTransactionTypeFromDB()
        {
           
            m_ObjMFTransactionType = m_EnumDB.MFTransactionType;
        }

        public static void ProcessDeliveryModeFromDB()
        {
         
            m_ObjDeliveryMode = m_EnumDB.DeliveryMode;
        }

        public static void ProcessMFSeriesFromDB()
        {
            
            m_ObjMFSeries = m_EnumDB.MFSeries;
        }

        public static void ProcessMFModifyTpeFromDB()
        {
         
            m_ObjMFModifyType = m_EnumDB.MFModifyType;

        }

      
        /// <summary>
        /// Searches the m_ObjProduct cache for the product of an exchange whose APIValue equals the
        /// given text, comparing ordinally and case-sensitively, and returns the first match. An
        /// unknown exchange, no match, or any exception (which is logged) gives null, so callers
        /// must check the result.
        /// </summary>
        public static FenbenorEnum GetProductByAPI(String Exchange, String APIValue)
        {
            FenbenorEnum objEnum = null;

            try
            {
                        
                if (m_ObjProduct.ContainsKey(Exchange))
                {
                    BindingList<FenbenorEnum> productlist = m_ObjProduct[Exchange];

                    foreach (FenbenorEnum p in productlist)
                    {
                        if (p.APIValue.Equals(APIValue))
                        {
                            objEnum = p;
                            break;
                        }
                    }

                    productlist = null;
                }
                
            }
            catch (Exception ex)
            {
               Log4FenbeNor.LogError(ex.ToString());
            }

            return objEnum;
        }

        /// <summary>
        /// Does the same display-text search as GetProduct, but over m_EnumDB.QueryBookProducts
        /// rather than m_ObjProduct. The two lists are read separately, so a match in one says
        /// nothing about the other.
        /// </summary>
        public static FenbenorEnum GetQueryProduct(String Exchange, String Product)
        {
            FenbenorEnum objEnum = null;

            try
            {

                if (m_EnumDB.QueryBookProducts.ContainsKey(Exchange))
                {
                    BindingList<FenbenorEnum> productlist = m_EnumDB.QueryBookProducts[Exchange];

                    foreach (FenbenorEnum p in productlist)
                    {
                        if (p.DisplayString == Product)
                        {
                            objEnum = p;
                            break;
                        }
                    }

                    productlist = null;
                }
            }
            catch (Exception ex)
            {
              Log4FenbeNor.LogError(ex.ToString());
            }

            return objEnum;
        }

        /// <summary>
        /// Counterpart of GetQueryProduct keyed on APIValue. String == compares by value, and an
        /// item whose APIValue is null simply fails to match.
        /// </summary>
        public static FenbenorEnum GetQueryProductByAPI(String Exchange, String APIValue)
        {
            FenbenorEnum objEnum = null;

            try
            {

                if (m_EnumDB.QueryBookProducts.ContainsKey(Exchange))
                {
                    BindingList<FenbenorEnum> productlist = m_EnumDB.QueryBookProducts[Exchange];

                    foreach (FenbenorEnum p in productlist)
                    {
                        if (p.APIValue == APIValue)
                        {
                            objEnum = p;
                            break;
                        }
                    }

                    productlist = null;
                }
            }
            catch (Exception ex)
            {
              Log4FenbeNor.LogError(ex.ToString());
            }

            return objEnum;
        }

        /// <summary>
        /// Looks up a product in m_ObjProduct under the exchange key by its DisplayString. The
        /// match is case-sensitive and ordinal; the first hit is returned, and null otherwise.
        /// </summary>
        public static FenbenorEnum GetProduct(String Exchange, String Product)
        {
            FenbenorEnum objEnum = null;

            try
            {

                if (m_ObjProduct.ContainsKey(Exchange))
                {
                    BindingList<FenbenorEnum> productlist = m_ObjProduct[Exchange];

                    foreach (FenbenorEnum p in productlist)
                    {
                        if (p.DisplayString == Product)
                        {
                            objEnum = p;
                            break;
                        }
                    }

                    productlist = null;
                }
            }
            catch (Exception ex)
            {
               Log4FenbeNor.LogError(ex.ToString());
            }

            return objEnum;
        }

        public static void ProcessPriceTypeFromDB()
        {
            
            m_ObjPriceType = m_EnumDB.PriceType;

        }

        public static void ProcessFillTypeFromDB()
        {
            
            m_ObjFillType = m_EnumDB.FillType;

        }

        public static void ProcessSegmentFromDB()
        {
          
            m_ObjSegment = m_EnumDB.Segment;

        }    
      
     
        #region MessageCenter Related Methods
      

        /// <summary>
        /// Adds a caller-built item to the list of its type under _msgCenterlocker. SerialNo is the
        /// list count plus one, taken before insertion, and the item goes to index 0, so the newest
        /// entry is on top and carries the highest number. With three entries, for example, the new
        /// one gets 4 and lands first; the first item of a type creates the list and gets 1.
        /// </summary>
        public static void AddMessageCenterData(MessgeCenterType Type, MessageCenter Item)
        {
            bool lockTaken  = false;
            try
            {
               
              
                    // Monitor.Enter with lockTaken lets the finally block release the lock only if
                    // it was really acquired. An exception during Enter therefore never leads to
                    // an unpaired Exit.
                    Monitor.Enter(_msgCenterlocker, ref lockTaken);

                    // Type.ToString() gives the enum member name. That name is the key used by
                    // every overload, by GetMessageCenterDataSource and by the log-file
                    // dictionary.
                    if (m_ObjMessageCenter.ContainsKey(Type.ToString()))
                    {
                        Item.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                        m_ObjMessageCenter[Type.ToString()].Insert(0, Item);

                    }
                    else
                    {
                        m_ObjMessageCenter.Add(Type.ToString(), new ThreadSafeBindingList<MessageCenter>() { });
                        Item.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                        m_ObjMessageCenter[Type.ToString()].Add(Item);

                    }

                    // Logging happens inside the lock, so for these callers the file lines come
                    // out in the same order as the list insertions. LogHTMLFormat itself takes no
                    // lock when it is called directly.
                    LogHTMLFormat(Type, Item);
            }
            catch (Exception ex)
            {
              Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_msgCenterlocker);
                }
            }
        }

     

        /// <summary>
        /// Must run before the first logged message, because LogHTMLFormat opens files in this
        /// folder and does not create it. If the folder is missing, FileStream throws; the error is
        /// logged and no writer is cached, so the next message tries again.
        /// </summary>
        public static void InitHTMLLogger()
        {
            try
            {
                if (!System.IO.Directory.Exists(Application.StartupPath + @"\Logs\MessageCenterLogs\"))
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + @"\Logs\MessageCenterLogs\");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Writes a closing banner to each open writer and closes it. If one writer fails, the
        /// error is logged and the loop moves on to the rest. The dictionary entries stay in place
        /// after this.
        /// </summary>
        public static void DisposeHTMLLogger()
        {
            foreach (StreamWriter item in _ObjMessageCenterLogFiles.Values)
            {
                try
                {
                    item.WriteLine(new string('=', 30) + " End of the session " + new string('=', 34));
                    item.Flush();
                    item.Close();
                    item.Dispose();
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }

            }
        }
        /// <summary>
        /// Writes one line per message to a text file per message type, and only while UserContext
        /// reports logged-on status "1"; otherwise the message still appears in the list but is not
        /// written. Writers are cached in _ObjMessageCenterLogFiles by type name and reused for the
        /// rest of the session. The date in a file name is therefore the date the file was opened,
        /// not the date of each message.
        /// </summary>
        public static void LogHTMLFormat(MessgeCenterType Type, MessageCenter Item)
        {
            try
            {
                if (UserContext != null && UserContext.UserLoggedOnStatus != null && UserContext.UserLoggedOnStatus == "1")
                {
                    // The switch and the file opening run only when no writer for this type exists
                    // yet, which is once per type per session.
                    if (!_ObjMessageCenterLogFiles.ContainsKey(Type.ToString()))
                    {
                        string LogFileName = "";
                        switch (Type)
                        {
                            case MessgeCenterType.Alerts:
                                // The ddMMyyyy date puts the day first, so files sort by day
                                // number, not by date. For example, FenbenorAlert<user>02012024.txt
                                // comes before <user>15122023.txt.
                                LogFileName =  "FenbenorAlert" + UserContext.UserCode + DateTime.Now.ToString("ddMMyyyy") + ".txt";
                                break;
                            case MessgeCenterType.ExchangeConfirmations:
                                LogFileName = "FenbenorExCfm" + UserContext.UserCode + DateTime.Now.ToString("ddMMyyyy") + ".txt";
                                // For exchange-sourced types the file shows the exchange's time.
                                // This overwrites LocalTime on the caller's item, which may be the
                                // same object held in the message list.
                                Item.LocalTime = Item.ExchangeTime;
                                break;
                            case MessgeCenterType.GroupMessages:
                                LogFileName = "FenbenorMess" + UserContext.UserCode + DateTime.Now.ToString("ddMMyyyy") + ".txt";
                                break;
                            case MessgeCenterType.MarketWatch:
                                LogFileName =  "FenbenorMktNews" + UserContext.UserCode + DateTime.Now.ToString("ddMMyyyy") + ".txt";
                                Item.LocalTime = Item.ExchangeTime;
                                break;


                        }
                        // Only these kinds of message have a log file.
                        if (LogFileName.Length == 0)
                        {
                            return;
                        }
                        string fileName = Application.StartupPath + @"\Logs\MessageCenterLogs\" + LogFileName;
                        // FileMode.Append keeps earlier sessions of the same day in one file.
                        // FileShare.Read lets other programs read the log while it stays open.
                        FileStream fs = new System.IO.FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.Read);
                        StreamWriter s = new StreamWriter(fs);
                        // With AutoFlush, each line reaches the file as it is written rather than
                        // only when the writer is closed.
                        s.AutoFlush = true;

                        _ObjMessageCenterLogFiles.Add(Type.ToString(), s);
                        // Marks where this session's lines start within a file that may already
                        // hold earlier sessions.
                        s.WriteLine(new string('=', 30) + " Beginig of the session " + new string('=', 30));
                    }

                    if (_ObjMessageCenterLogFiles[Type.ToString()] != null)
                    {
                        // The line layout is the date, two spaces, the time, a tab, then the text.
                        // For the overloads that stamp the time themselves, that reads as
                        // dd/MM/yyyy, two spaces, HH:mm:ss, a tab and the message.
                        _ObjMessageCenterLogFiles[Type.ToString()].WriteLine(Item.TransactionDate + "  " + Item.LocalTime + "\t" +
                            Item.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Builds the entry from plain text, stamping the current local time as HH:mm:ss and the
        /// date as dd/MM/yyyy. It then lists and logs the entry the same way as the item overload.
        /// </summary>
        public static void AddMessageCenterData(MessgeCenterType Type, String Message)
        {
            MessageCenter item;
            bool lockTaken  = false;
            try
            {
                Monitor.Enter(_msgCenterlocker, ref lockTaken);
                {
                    item = new MessageCenter();
                    item.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                    item.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                    item.Message = Message;

                    if (m_ObjMessageCenter.ContainsKey(Type.ToString()))
                    {
                        item.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                        m_ObjMessageCenter[Type.ToString()].Insert(0, item);

                    }
                    else
                    {
                        m_ObjMessageCenter.Add(Type.ToString(), new ThreadSafeBindingList<MessageCenter>() { });
                        item.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                        m_ObjMessageCenter[Type.ToString()].Add(item);

                    }

                  
                    // The same item is logged, so the file line and the list row show identical
                    // date and time text.
                    LogHTMLFormat(Type, item);
                    // This mirrors the entry into FenbeNorLogInfo. This overload never sets
                    // Severity, so the first field shows whatever value the item starts with.
                    FenbeNorLogInfo.Message =string.Format("{0}:  {1} {2}   {3}", item.Severity, item.TransactionDate, item.LocalTime, item.Message);
                    item = null;
                }
            }
            catch (Exception ex)
            {
               Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_msgCenterlocker);
                }
            }
        }

        /// <summary>
        /// Shows ShortMessage in the list while the log file gets the full Message. The two entries
        /// share date and time so list and file line up. Only the short entry gets a SerialNo and
        /// is kept; the long one exists only for the log call.
        /// </summary>
        public static void AddMessageCenterData(MessgeCenterType Type, String Message, String ShortMessage)
        {
            MessageCenter item, longmessageItem;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_msgCenterlocker, ref lockTaken);
                {
                    item = new MessageCenter();
                    item.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                    item.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                    item.Message = ShortMessage;

                    if (m_ObjMessageCenter.ContainsKey(Type.ToString()))
                    {
                        item.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                        m_ObjMessageCenter[Type.ToString()].Insert(0, item);

                    }
                    else
                    {
                        m_ObjMessageCenter.Add(Type.ToString(), new ThreadSafeBindingList<MessageCenter>() { });
                        item.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                        m_ObjMessageCenter[Type.ToString()].Add(item);

                    }

                    longmessageItem = new MessageCenter();
                    longmessageItem.LocalTime = item.LocalTime;
                    longmessageItem.TransactionDate = item.TransactionDate;
                    longmessageItem.Message = Message;

                    LogHTMLFormat(Type, longmessageItem);
                    item = null;
                    longmessageItem = null;
                }
            }
            catch (Exception ex)
            {
               Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_msgCenterlocker);
                }
            }
        }


        /// <summary>
        /// Takes a caller-built pair: ShortItem is numbered and listed, and Item is only written to
        /// the log file. Item gets no SerialNo here. For exchange-sourced types it is Item, not
        /// ShortItem, whose LocalTime LogHTMLFormat may change.
        /// </summary>
        public static void AddMessageCenterData(MessgeCenterType Type, MessageCenter Item, MessageCenter ShortItem)
        {

            bool lockTaken  = false;
            try
            {
                Monitor.Enter(_msgCenterlocker, ref lockTaken);

                if (m_ObjMessageCenter.ContainsKey(Type.ToString()))
                {
                    ShortItem.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                    m_ObjMessageCenter[Type.ToString()].Insert(0, ShortItem);

                }
                else
                {
                    m_ObjMessageCenter.Add(Type.ToString(), new ThreadSafeBindingList<MessageCenter>() { });
                    ShortItem.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                    m_ObjMessageCenter[Type.ToString()].Add(ShortItem);

                }

                LogHTMLFormat(Type, Item);
            }
            catch (Exception ex)
            {
               Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_msgCenterlocker);
                }
            }
        }

        /// <summary>
        /// The message is prefixed with the resource string "FenbeNor", and the given severity is
        /// stored on the item.
        /// </summary>
        public static void AddMessageCenterData(MessgeCenterType Type, String Message, FenbeNor.ObjectFactory.Severity Severity)
        {

            bool lockTaken  = false;
            try
            {
                Monitor.Enter(_msgCenterlocker, ref lockTaken);
                {
                String  Longmessage = null;
                    MessageCenter item;

                    Longmessage = null;

                     item = new MessageCenter();
                     // The resource text is joined to the message with a space. With a resource
                     // value of "X" and Message "order sent", for example, the stored text is "X
                     // order sent".
                     Longmessage = LanguageResource.GetString("FenbeNor");
                     item.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                     item.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                     item.Message = Longmessage + " " + Message;
                     item.Severity = Severity;


                    if (m_ObjMessageCenter.ContainsKey(Type.ToString()))
                    {
                        item.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                        m_ObjMessageCenter[Type.ToString()].Insert(0, item);

                    }
                    else
                    {
                        m_ObjMessageCenter.Add(Type.ToString(), new ThreadSafeBindingList<MessageCenter>() { });
                        item.SerialNo = m_ObjMessageCenter[Type.ToString()].Count + 1;
                        m_ObjMessageCenter[Type.ToString()].Add(item);
                    }

                    LogHTMLFormat(Type, item);
                    item = null;

                }


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_msgCenterlocker);
                }
            }
        }

        /// <summary>
        /// Returns the live list for the type, creating and registering an empty one when the type
        /// has no messages yet, so a grid bound early still receives later inserts from
        /// AddMessageCenterData. It does not take _msgCenterlocker. The empty catch means a failure
        /// returns whatever TmpItems held at that point, possibly null.
        /// </summary>
        public static ThreadSafeBindingList<MessageCenter> GetMessageCenterDataSource(MessgeCenterType Type)
        {
            ThreadSafeBindingList<MessageCenter> TmpItems = null;

            try
            {
                if (m_ObjMessageCenter.ContainsKey(Type.ToString()))
                {
                    TmpItems = m_ObjMessageCenter[Type.ToString()];
                }
                else
                {
                    TmpItems = new ThreadSafeBindingList<MessageCenter>() { };
                    m_ObjMessageCenter.Add(Type.ToString(), TmpItems);
                }
            }
            catch
            {
            }

            return TmpItems;
        }

        #endregion

        #region Market Watch Related Methods

        /// <summary>
        /// Saves with a rollback. The current file is moved to a .bck copy (Path.ChangeExtension
        /// turns "Watch1_DATA.xml" into "Watch1_DATA.bck"), then the new XML is written. If
        /// anything throws, the partial file is deleted and the backup is copied back. Finally
        /// removes any backup, so only the old or the new content remains on disk.
        /// </summary>
        public static void SaveMarketwatch(String FileName, MarketWatchDataWrapper ObjItems)
        {
            string backupFileName = Path.ChangeExtension(FileName, ".bck");
            FileStream fs = null;
            try
            {               

                if (File.Exists(FileName))
                {
                    if (File.Exists(backupFileName))
                    {
                        // File.Move fails when the target already exists, so a leftover backup
                        // from an earlier run is deleted first.
                        File.Delete(backupFileName);
                    }
                    File.Move(FileName, backupFileName);
                }

                string fldName = Path.GetDirectoryName(FileName).ToString();
                if (!Directory.Exists(fldName))
                {
                    Directory.CreateDirectory(fldName);
                }

                XmlSerializer objSerializer = new XmlSerializer(typeof(MarketWatchDataWrapper)) ;
                // OpenOrCreate does not truncate, but when a file existed it was moved away just
                // above, so the stream starts on an empty file.
                using (fs = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    objSerializer.Serialize(fs, ObjItems);
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
                if (File.Exists(backupFileName))
                {
                    File.Copy(backupFileName, FileName, true);
                }
               Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                if (File.Exists(backupFileName))
                {
                    File.Delete(backupFileName);
                }
            }
        }

        /// <summary>
        /// Reads a saved market watch and rebuilds ScriptListToLoad from ScriptListToSave in the
        /// saved order. A symbol is kept only if m_ObjInsrumentMaster has it with Status "A", and
        /// then the cached master instance is added, not the deserialized one. Other symbols are
        /// dropped, except "DUMMYLINE" rows, which become fresh placeholders. A missing file gives
        /// null; an exception is logged and returns whatever was built so far, or null if
        /// deserialization itself failed.
        /// </summary>
        public static MarketWatchDataWrapper LoadMarketWatchFile(string FileName)
        {
            FileStream fs = null;
            XmlSerializer objSerializer;
            MarketWatchDataWrapper objItems = null;
            try
            {

                if (!File.Exists(FileName))
                {
                    return objItems;
                }

               

                 objSerializer = new XmlSerializer(typeof(MarketWatchDataWrapper));

                 using (fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                 {
                     XmlReaderSettings readerSettings = new XmlReaderSettings();
                     // DTDs are prohibited and no resolver is set, so parsing cannot pull in
                     // external entities or documents.
                     readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                     readerSettings.XmlResolver = null;
                     using (XmlReader reader = XmlReader.Create(fs, readerSettings))
                     {
                         objItems = (MarketWatchDataWrapper)objSerializer.Deserialize(reader);
                     }
                     fs.Flush();
                     fs.Close();
                     fs.Dispose();
                 }

                 InstrumentMaster objMarketWatchList;

                 foreach( InstrumentMaster objLoadItem in objItems.ScriptListToSave)
                 {
                     if (m_ObjInsrumentMaster.ContainsKey(objLoadItem.StockItemData.UniqueSymbol))
                     {
                         // A null Status or any value other than "A" leaves the symbol out of the
                         // loaded list.
                         if (m_ObjInsrumentMaster[objLoadItem.StockItemData.UniqueSymbol].StockItemData.Status != null &&
                             m_ObjInsrumentMaster[objLoadItem.StockItemData.UniqueSymbol].StockItemData.Status.Equals("A"))
                         {
                             objItems.ScriptListToLoad.Add(m_ObjInsrumentMaster[objLoadItem.StockItemData.UniqueSymbol]);
                         }
                     }
                     else if (objLoadItem.StockItemData.UniqueSymbol == "DUMMYLINE")
                     {
                         objMarketWatchList = new InstrumentMaster();

                         objMarketWatchList.StockItemData.UniqueSymbol = "DUMMYLINE";
                         objMarketWatchList.StockItemData.Exchange_Product = "DUMMY_DUMMY";

                         objItems.ScriptListToLoad.Add(objMarketWatchList);
                     }
                 
                 }

             
                return objItems;
            }
            catch (Exception ex)
            {
               
                 Log4FenbeNor.LogError(ex.ToString());
                 return objItems;
            }
            
        }

        /// <summary>
        /// True when a market watch that the logged-in user has saved, in any workspace, uses the
        /// theme (the ThemeName of its _DATA.xml file).
        /// </summary>
        public static bool IsThemeInUse(string ThemeName)
        {
            try
            {
                // Directory.GetFiles with SearchOption.AllDirectories below reaches the data files
                // in every subfolder under this Marketwatches folder.
                string watchFolder = Application.StartupPath + "\\CFG\\Workspace\\" + LoggedInUser + "\\Marketwatches";
                if (!Directory.Exists(watchFolder))
                    return false;
                foreach (string dataFile in Directory.GetFiles(watchFolder, "*_DATA.xml", SearchOption.AllDirectories))
                {
                    // Each file goes through the full LoadMarketWatchFile, including the
                    // instrument-master rebuild, so the cost grows with the number and size of
                    // saved watches; the first match returns at once. The comparison is
                    // case-sensitive. A null ThemeName throws, which is logged and reported as
                    // false.
                    MarketWatchDataWrapper watch = LoadMarketWatchFile(dataFile);
                    if (watch != null && ThemeName.Equals(watch.ThemeName))
                        return true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return false;
        }

        #endregion

        #region Basket Order Related Methods

        /// <summary>
        /// The logged-in user's basket file of the given name: &lt;name&gt;.xml in the Baskets folder
        /// of the user's workspace folder. An empty name gives the folder itself, ending with a
        /// backslash.
        /// </summary>
        public static string GetBasketOrderPath(string BasketName)
        {
            // For example, BasketName "Morning" gives GetActiveWSPath followed by
            // "Baskets\Morning.xml".
            string folder = GetActiveWSPath + "Baskets\\";
            return string.IsNullOrEmpty(BasketName) ? folder : folder + BasketName + ".xml";
        }

        /// <summary>
        /// Writes a basket (header and orders) to the file as XML.
        /// </summary>
        public static void SaveBasketOrders(BasketOrderInfo Basket, string FileName)
        {
            try
            {
                XmlSerializer objSerializer = new XmlSerializer(typeof(BasketOrderInfo));
                // FileMode.Create replaces any earlier content. It does not create the Baskets
                // folder: if the folder is missing, the FileStream throws and the error is only
                // logged, so the caller gets no sign that the save failed.
                using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                {
                    objSerializer.Serialize(fs, Basket);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Reads a basket file written by SaveBasketOrders or downloaded as a master file; null
        /// when the file is missing or cannot be read.
        /// </summary>
        public static BasketOrderInfo LoadBasketOrders(string FileName)
        {
            try
            {
                if (!File.Exists(FileName))
                    return null;
                XmlSerializer objSerializer = new XmlSerializer(typeof(BasketOrderInfo));
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (XmlReader reader = XmlReader.Create(fs, readerSettings))
                {
                    // Returning inside both using blocks still disposes the reader and the stream
                    // before the caller gets the basket.
                    return (BasketOrderInfo)objSerializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The names of the files of the folder that match the pattern, with or without their
        /// extension; none when the folder does not exist.
        /// </summary>
        public static System.Collections.Generic.List<string> GetFilesInDirectory(DirectoryInfo Folder, string SearchPattern, bool WithExtension)
        {
            // The method always returns a list and never null, so callers can enumerate the result
            // directly.
            System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();
            if (Folder == null || !Folder.Exists)
                return files;
            // GetFiles looks only in the folder itself, not in subfolders. With "*.xml" and
            // WithExtension false, "Morning.xml" yields "Morning", which GetBasketOrderPath turns
            // back into the full path.
            foreach (FileInfo file in Folder.GetFiles(SearchPattern))
            {
                files.Add(WithExtension ? file.Name : Path.GetFileNameWithoutExtension(file.Name));
            }
            return files;
        }

        #endregion

        #region GridSettings Related Methods

        /// <summary>
        /// Every call logs the key. An unknown name gives a new default GridSettingsMaster rather
        /// than null, so callers get an object unless its constructor throws. A known name returns
        /// the object stored in m_GridSettingsDB.SettingsMaster.
        /// </summary>
        public static GridSettingsMaster GetGridSettings(String Name)
        {
            GridSettingsMaster item = null;
            try
            {
                Log4FenbeNor.LogInformation("Grid Settings Key : " + Name);

                item = new GridSettingsMaster();

                if (m_GridSettingsDB.SettingsMaster.ContainsKey(Name))
                {
                    item = m_GridSettingsDB.SettingsMaster[Name];
                }
            }
            catch (Exception ex)
            {
              Log4FenbeNor.LogError(ex.ToString());
            }

            return item;
        }
        #endregion

    }
}
