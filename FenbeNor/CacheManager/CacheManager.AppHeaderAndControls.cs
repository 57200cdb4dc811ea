using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        /// <summary>
        /// True when the index belongs to a known sector (SectorDetails, keyed by sector name), so
        /// that in investor mode only those indices are listed. An index key may carry the
        /// exchange after the sector name ("SECTOR_EXCH"); the name before the last '_' is then
        /// looked up as well.
        /// </summary>
        public static bool IsSectorFound(string IndexName)
        {
            if (string.IsNullOrEmpty(IndexName) || m_ObjSectordetails == null)
                return false;

            if (m_ObjSectordetails.ContainsKey(IndexName))
                return true;

            int exchangeStart = IndexName.LastIndexOf('_');
            return exchangeStart > 0 && m_ObjSectordetails.ContainsKey(IndexName.Substring(0, exchangeStart));
        }

        /// <summary>
        /// Marks an instrument as a currency (or not) on its static data, its market data and
        /// every part of the market data that formats prices (ICurrencyFinder), including the
        /// parts that MarketInfo.IsCurrency does not pass the flag on to (IPO bid, index, day
        /// trade...).
        /// </summary>
        private static void SetCurrencyFlag(InstrumentMaster Item, bool IsCurrency)
        {
            if (Item == null)
                return;

            if (Item.StockItemData != null)
                Item.StockItemData.IsCurrency = IsCurrency;

            if (Item.MarketItemData == null)
                return;

            Item.MarketItemData.IsCurrency = IsCurrency;
            foreach (PropertyInfo objProperty in typeof(MarketInfo).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (objProperty.GetIndexParameters().Length == 0 && typeof(ICurrencyFinder).IsAssignableFrom(objProperty.PropertyType))
                {
                    ICurrencyFinder objPart = objProperty.GetValue(Item.MarketItemData, null) as ICurrencyFinder;
                    if (objPart != null)
                        objPart.IsCurrency = IsCurrency;
                }
            }
        }

        /// <summary>
        /// Writes the given stack trace to the error log.
        /// </summary>
        private static void LogStackTrace(StackTrace Trace)
        {
            if (Trace != null)
                Log4FenbeNor.LogError("Stack trace:" + Environment.NewLine + Trace.ToString());
        }

        /// <summary>
        /// The SSL state of the interactive connection (set by the adaptor when it connects).
        /// </summary>
        public static SSLAttributes SocketSSLInfo
        {
            get { return _socketSSLInfo; }
            set { _socketSSLInfo = value; }
        }

        /// <summary>
        /// Set while the workspaces are being saved on exit; the save wait form is shown only
        /// then.
        /// </summary>
        public static bool IsWorkspaceIsInSaveProgress
        {
            get;
            set;
        }

        /// <summary>
        /// Shows the wait form over the main form while a workspace save is in progress. Outside
        /// a save, or when it already shows, nothing happens; a message box raised during the save
        /// hides it first (CloseSaveWorkspaceWaitForm) and shows it again afterwards.
        /// </summary>
        public static void ShowSaveWorkspaceWaitForm()
        {
            try
            {
                if (IsWorkspaceIsInSaveProgress && m_WaitForm != null && !m_WaitForm.IsDisposed && !m_WaitForm.Visible)
                    m_WaitForm.Show(UIManagerForm);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Hides the save wait form when it shows.
        /// </summary>
        public static void CloseSaveWorkspaceWaitForm()
        {
            try
            {
                if (m_WaitForm != null && !m_WaitForm.IsDisposed && m_WaitForm.Visible)
                    m_WaitForm.Hide();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Reads PrepareAppHeaderHelper.xml: for each facility (message type), the request class
        /// and the field whose value goes into the message header as OnBehalfOfSubID. A missing
        /// file keeps the current entries; a read error is logged and keeps them too.
        /// </summary>
        public static void LoadPrepareAppHeaderHelperDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(_prepareAppHeaderHelperDB.GetType());
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        _prepareAppHeaderHelperDB = (SerializableDictionary<string, PrepareAppHeaderHelper>)serializer.Deserialize(reader);
                        Log4FenbeNor.LogInformation("LoadPrepareAppHeaderHelperDB...Deserialize");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The header value (OnBehalfOfSubID) of a request of the given facility: the value of the
        /// request's SourceField property, when PrepareAppHeaderHelper.xml lists the facility and
        /// the request is of its ClassType (class name; an empty ClassType takes any class). Null
        /// otherwise, and the caller then uses the user code. The last class and property looked
        /// up are kept, so a run of requests of one kind is reflected once.
        /// </summary>
        public static string GetAppHeaderValue(string Faciltiy, BaseObject Item)
        {
            try
            {
                PrepareAppHeaderHelper objHelper;
                if (Faciltiy == null || Item == null || _prepareAppHeaderHelperDB == null
                    || !_prepareAppHeaderHelperDB.TryGetValue(Faciltiy, out objHelper)
                    || objHelper == null || string.IsNullOrEmpty(objHelper.SourceField))
                    return null;

                Type objItemType = Item.GetType();
                if (!string.IsNullOrEmpty(objHelper.ClassType) && objHelper.ClassType != objItemType.Name && objHelper.ClassType != objItemType.FullName)
                    return null;

                PropertyInfo objProperty = _ahProInfo;
                if (objProperty == null || _ahType != objItemType || objProperty.Name != objHelper.SourceField || !objProperty.DeclaringType.IsAssignableFrom(objItemType))
                {
                    objProperty = objItemType.GetProperty(objHelper.SourceField, BindingFlags.Public | BindingFlags.Instance);
                    _ahType = objItemType;
                    _ahProInfo = objProperty;
                }

                if (objProperty == null)
                    return null;

                object objValue = objProperty.GetValue(Item, null);
                return objValue == null ? null : Convert.ToString(objValue, _appCulture);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Reads MasterFileProcess.xml, the processing options of each exchange and product's
        /// master file (MasterFileProcess). A missing file keeps the current options; a read error
        /// is logged and keeps them too.
        /// </summary>
        public static void LoadMasterFileProcess(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(_masterFileProcess.GetType());
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        _masterFileProcess = (SerializableDictionary<string, MasterFileProcessAttributes>)serializer.Deserialize(reader);
                        Log4FenbeNor.LogInformation("LoadMasterFileProcess...Deserialize");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Reads MergedColums.xml, the merged column headers of each grid (MergedColums). A
        /// missing file keeps the current settings; a read error is logged and keeps them too.
        /// </summary>
        public static void LoadMergedColumsDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(MergedColumsManager));
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        _mergedColums = (MergedColumsManager)serializer.Deserialize(reader);
                        Log4FenbeNor.LogInformation("LoadMergedColumsDB...Deserialize");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Gives header the merged captions that MergedColums.xml holds for the grid key: each
        /// caption spans the listed columns of header (unknown ids are skipped) at its stored
        /// height, and the column panel takes the stored height. A key with no entry leaves header
        /// as it is; applying again reuses the captions already made.
        /// </summary>
        public static void ApplyMergedColumn(Dapfor.Net.Ui.Header header, string GridKey)
        {
            try
            {
                MergedColumsWrapper wrapper;
                if (header == null || _mergedColums == null || _mergedColums.Colums == null || !_mergedColums.Colums.TryGetValue(GridKey, out wrapper) || wrapper == null)
                    return;
                foreach (System.Collections.Generic.KeyValuePair<string, MergedColums> item in wrapper.Colums)
                {
                    Dapfor.Net.Ui.MergedColumn merged = System.Linq.Enumerable.FirstOrDefault(header.MergedColums, m => m.Name == item.Key) ?? header.MergedColums.CreateNew(item.Key);
                    if (item.Value.ColumnSize.Height > 0)
                        merged.Height = item.Value.ColumnSize.Height;
                    foreach (string id in item.Value.Columns)
                    {
                        if (header[id] != null)
                            merged.Add(header[id]);
                    }
                }
                if (wrapper.ColumnPanelHeight >= 0)
                    header.ColumnPanelHeight = wrapper.ColumnPanelHeight;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The size stored for the named window in UIMasters.xml (UIMasterDB); Size.Empty when
        /// none is stored.
        /// </summary>
        public static System.Drawing.Size GetControlSize(string Name)
        {
            UIParent uiObject;
            if (UIMasterDB != null && UIMasterDB.UIMaster != null && Name != null && UIMasterDB.UIMaster.TryGetValue(Name, out uiObject) && uiObject != null)
                return uiObject.ControlContainerSize;
            return System.Drawing.Size.Empty;
        }

        /// <summary>
        /// Gives Item the size stored for the named window; with none stored it keeps its size.
        /// </summary>
        public static void SetControlSize(System.Windows.Forms.Control Item, string Name)
        {
            System.Drawing.Size size = GetControlSize(Name);
            if (Item != null && size != System.Drawing.Size.Empty)
                Item.Size = size;
        }

        /// <summary>
        /// The trading code of the instrument whose API symbol is UniqueSymbolAPI; null when no
        /// loaded instrument has it.
        /// </summary>
        public static string GetTradingCode(string UniqueSymbolAPI)
        {
            if (GetInstrumentMaster == null || string.IsNullOrEmpty(UniqueSymbolAPI))
                return null;
            foreach (InstrumentMaster item in GetInstrumentMaster.Values)
            {
                if (item != null && item.StockItemData != null && item.StockItemData.UniqueSymbolAPI == UniqueSymbolAPI)
                    return item.StockItemData.TradingCode;
            }
            return null;
        }

        /// <summary>
        /// Replaces Text with the caption of the nearest parent of control of type ParentType (the
        /// dock panel that shows the window); with no such parent, or an empty caption, Text keeps
        /// the value it came with.
        /// </summary>
        public static void GetParentControlText(ref string Text, System.Windows.Forms.Control control, Type ParentType)
        {
            System.Windows.Forms.Control parent = FindControlParent(control, ParentType);
            if (parent != null && !string.IsNullOrEmpty(parent.Text))
                Text = parent.Text;
        }

        /// <summary>
        /// A message box's text and caption: the language resource of Key, else DefaultMessage,
        /// both written "text~caption". A message without '~' gets an empty caption.
        /// </summary>
        public static string[] UserMessage(string Key, string DefaultMessage)
        {
            string message = LanguageResource != null ? LanguageResource.GetString(Key) : null;
            if (string.IsNullOrEmpty(message))
                message = DefaultMessage ?? string.Empty;
            string[] parts = message.Split('~');
            return parts.Length > 1 ? parts : new string[] { parts[0], string.Empty };
        }

        /// <summary>
        /// False when a shipped file (SourceFile) differs from the workspace's copy of it (MD5
        /// checksum) or has no copy yet; with nothing shipped there is nothing new (true).
        /// </summary>
        public static bool IsFileSignatureMatched(string SourceFile, string TargetFile)
        {
            if (!File.Exists(SourceFile))
                return true;
            if (!File.Exists(TargetFile))
                return false;
            FenbeNor.Checksum.MD5Checksum checksum = new FenbeNor.Checksum.MD5Checksum();
            return checksum.CalculateChecksum(SourceFile) == checksum.CalculateChecksum(TargetFile);
        }

        /// <summary>
        /// Copies SourceFile into the logged-in user's workspace folder as FileName, replacing an
        /// older copy; false (logged) when it cannot.
        /// </summary>
        public static bool CopyFileToActiveWS(string SourceFile, string FileName)
        {
            try
            {
                Directory.CreateDirectory(GetActiveWSPath);
                File.Copy(SourceFile, GetActiveWSPath + FileName, true);
                return true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                return false;
            }
        }
    }
}
