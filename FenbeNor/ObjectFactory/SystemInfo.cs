/*
 * Holds system parameter data and turns one set of it into a text report. SystemInfoRequest
 * carries a single host address. SystemInfoHead holds head-level limits, one SystemInfo and an
 * ordered list of SystemInfo entries; the list is created in its constructor and read back by
 * index. SystemInfo is a flat set of connection endpoints, intervals and flags, and its ToString
 * is the only method here that computes anything: it builds a fixed-width report and looks up an
 * endpoint from CacheManager.ServerConfigMaster. ServerConfig describes one server endpoint with
 * properties tagged by FieldAttribute.
 */
using System;
using System.Xml.Serialization;
using FenbeNor.CacheManager;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Dapfor.Net.Data;
using System.Collections.Concurrent;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Request object whose only data beyond BaseObject is the primary host address it carries.
    /// </summary>
    public class SystemInfoRequest : BaseObject
    {
        private string m_sPrimaryHostAddress;

        public string PrimaryHostAddress
        {
            get { return m_sPrimaryHostAddress; }
            set { m_sPrimaryHostAddress = value; }
        }
    }

    /// <summary>
    /// Head record that groups head-level values with a single SystemInfo and a list of SystemInfo
    /// entries; nothing in this class links the single SystemInfo to the list contents, so callers
    /// keep the two consistent themselves.
    /// </summary>
    public class SystemInfoHead : BaseObject
    {
        /// <summary>
        /// These head-level values are only stored and returned; no method in this class reads or
        /// checks them, and none of them appear in SystemInfo's report.
        /// </summary>
        private long m_lSystemDate;
        private string m_sFacilityFilePath;
        private string m_sInvestorFileName;
        private long m_lMaxOrderQty;
        private long m_lMaxOrderValue;
        private short m_shNoOfMarkets;
        private short m_shInstrumentInterval;
        private short m_shBCastLossCount;
        private string m_sSessionType;
        private SystemInfo m_SystemInfo;

        /// <summary>
        /// Created in the constructor, so Add, Clear and Get work on a new instance without setup;
        /// after the setter runs, they act on whatever list the caller assigned.
        /// </summary>
        private List<SystemInfo> m_SystemInfoList;


        public long SystemDate
        {
            get { return m_lSystemDate; }
            set { m_lSystemDate = value; }
        }

        public string FacilityFilePath
        {
            get { return m_sFacilityFilePath; }
            set { m_sFacilityFilePath = value; }
        }

        public string InvestorFileName
        {
            get { return m_sInvestorFileName; }
            set { m_sInvestorFileName = value; }
        }

        public long MaxOrderQty
        {
            get { return m_lMaxOrderQty; }
            set { m_lMaxOrderQty = value; }
        }

        public long MaxOrderValue
        {
            get { return m_lMaxOrderValue; }
            set { m_lMaxOrderValue = value; }
        }

        public short NoOfMarkets
        {
            get { return m_shNoOfMarkets; }
            set { m_shNoOfMarkets = value; }
        }

        public short InstrumentInterval
        {
            get { return m_shInstrumentInterval; }
            set { m_shInstrumentInterval = value; }
        }

        public short BCastLossCount
        {
            get { return m_shBCastLossCount; }
            set { m_shBCastLossCount = value; }
        }

        public string SessionType
        {
            get { return m_sSessionType; }
            set { m_sSessionType = value; }
        }

        public SystemInfo SystemInfo
        {
            get { return m_SystemInfo; }
            set { m_SystemInfo = value; }
        }

        /// <summary>
        /// The setter replaces the list reference itself, so later adds and clears change the
        /// caller's list; assigning null makes AddSystemInfoList, ClearSystemInfoList and
        /// GetSystemInfoList throw NullReferenceException.
        /// </summary>
        public List<SystemInfo> SystemInfoList
        {
            get { return m_SystemInfoList; }
            set { m_SystemInfoList = value; }
        }

        /// <summary>
        /// Creates the list up front so the list methods never meet a null list on a fresh object.
        /// </summary>
        public SystemInfoHead()
        {
            m_SystemInfoList = new List<SystemInfo>();
        }

        /// <summary>
        /// Appends at the end with no duplicate or null check, so the order of calls becomes the
        /// order of indexes used by GetSystemInfoList.
        /// </summary>
        public void AddSystemInfoList(SystemInfo lSystemInfo)
        {
            m_SystemInfoList.Add(lSystemInfo);
        }

        /// <summary>
        /// Empties the list in place rather than replacing it, so any reference already taken
        /// through SystemInfoList also sees it empty.
        /// </summary>
        public void ClearSystemInfoList()
        {
            m_SystemInfoList.Clear();
        }

        /// <summary>
        /// Returns the entry typed as BaseObject, or null when the index is past the end; the only
        /// guard is Count &gt; lIndex. With three entries, index 2 returns the last one and index 3
        /// returns null. A negative index passes the guard, so the list indexer throws
        /// ArgumentOutOfRangeException. The method is virtual, so a derived head type can change
        /// this lookup.
        /// </summary>
        public virtual BaseObject GetSystemInfoList(int lIndex)
        {
            BaseObject objObject = null;

            if (m_SystemInfoList.Count > lIndex)
            {
                objObject = m_SystemInfoList[lIndex];
            }
            return objObject;
        }
    }

    /// <summary>
    /// Per-entry system parameters stored as plain fields behind properties; ToString is the only
    /// member with logic, and it reads these fields directly.
    /// </summary>
    public class SystemInfo : BaseObject
    {
        private string m_sProduct;
        private string m_sExDestination;
        private string m_sVersionNo;
        private long m_lMarketDate;
        private long m_lMarketTimeDiff;
        private short m_shMarketPhase;
        private string m_sOrderCollectFlag;
        private long m_lSettlementNo;
        private string m_sFileNamePath;
        private long m_lMasterModifyDate;
        private long m_lMasterModifyTime;
        private long m_lMinDiscloseQtyPercent;
        private string m_sDisplayExhnage;
        private short m_shConnectStatus;
        private string m_sPrimaryHostAddress;
        private short m_shPrimaryHostPort;
        private string m_sBackupHostAddress;
        private short m_shBackupHostPort;
        private string m_sDownLoadHostAddress;
        private short m_shDownLoadHostPort;
        private string m_sPriceQueryFlag;
        private string m_sMultiCastAddress;
        private short m_shMultiCastPort;
        private string m_sPriceQueryAddress;
        private short m_shPriceQueryPort;
        private short m_shReconnectAttempts;
        private short m_shReconnectInterval;
        private short m_shMaxMarketWatch;
        private short m_shMaxStockPerMarketWatch;
        private long m_lNotifyInterval;
        private long m_lPriceInterval;
        private short m_shPriceIndexRatio;
        private string m_sWebURL;
        private short m_shWebPort;
        private long m_lSystemCurrentTime;
        private long m_lPollStartCount;
        private long m_lPollEndCount;
        private string m_sInstrumentationType;
        private short m_shIndicatorCount;
        private string m_sStreamInterHostAddress;
        private short m_shStreamInterHostPort;
        private string m_sSSLEnable;
        /// <summary>
        /// Holds a FileType value, not a string; the report prints it with the enum's ToString,
        /// which gives the member name.
        /// </summary>
        private FileType m_sFileType;
        private bool _isFileMaditory;
        private short m_NoOfDepthSeqCount;
        private string m_sMTASHostAddress;
        private short m_shMTASHostPort;


        public SystemInfo()
        {
        }
        /// <summary>
        /// Builds the report inside a try block. It first picks the override endpoint, then adds
        /// one AppendLine per row through CacheManager.FormatText, and sets the result only at the
        /// end. If any step throws, the empty catch swallows the exception and the method returns
        /// null. It has no override keyword, so it runs only through a SystemInfo-typed reference;
        /// a call through object or BaseObject binds to the inherited ToString.
        /// </summary>
        public string ToString()
        {
            string strPrintText = null;
            StringBuilder strPrintContent = new StringBuilder();
            string ServerName = null;
            int port = 0;
            try
            {
                // Endpoint choice for the override row: the active config from ServerConfigMaster
                // if it is not null, otherwise the first element of MTASServerDetails. If neither
                // exists, ServerName stays null and port stays 0, so that row prints "0" for the
                // port.
                ServerConfig objActiveMtasConfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveMtasConfig();
                if (objActiveMtasConfig != null)
                {
                    ServerName = objActiveMtasConfig.IPAddress;
                    port = objActiveMtasConfig.Port;
                }
                else if (CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.Count > 0)
                {
                    // ElementAt(0) takes whatever the collection enumerates first; .Value shows
                    // that its elements are key/value pairs whose values carry IPAddress and Port.
                    var defaultMtas = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0);
                    ServerName = defaultMtas.Value.IPAddress;
                    // Reads element 0 again for the port, so address and port come from the same
                    // entry as long as the collection does not change between the two reads.
                    var defaultPort = CacheManager.CacheManager.ServerConfigMaster.MTASServerDetails.ElementAt(0);
                    port = defaultPort.Value.Port;
                }
                // Report header; each following line is one row, and the rows keep a fixed order.
                strPrintContent.AppendLine("~~~~~~~~~~~~~~~~~~~~~~~~~~ System Parms Informations ~~~~~~~~~~~~~~~~~~~~~~~~~~");
                // FormatText gets a label/value array and a width array of the same length, one
                // width per item. These address rows use widths 30, 17, 5, 5, so the columns line
                // up across rows.
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Primary Host Address", this.m_sPrimaryHostAddress, "Port", this.m_shPrimaryHostPort.ToString() }, new int[] { 30, 17, 5, 5 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Backup Host Address", this.m_sBackupHostAddress, "Port", this.m_shBackupHostPort.ToString() }, new int[] { 30, 17, 5, 5 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Stream Inter Host Address", this.m_sStreamInterHostAddress, "Port", this.m_shStreamInterHostPort.ToString() }, new int[] { 30, 17, 5, 5 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "MultiCast Address", this.m_sMultiCastAddress, "Port", this.m_shMultiCastPort.ToString() }, new int[] { 30, 17, 5, 5 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Price Query Address", this.m_sPriceQueryAddress, "Port", this.m_shPriceQueryPort.ToString() }, new int[] { 30, 17, 5, 5 }));
                // The Web URL row uses widths 10 and 37 instead of 30 and 17; both pairs total 47,
                // so the port columns still line up while the longer URL gets more room.
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Web URL", this.m_sWebURL, "Port", this.m_shWebPort.ToString() }, new int[] { 10, 37, 5, 5 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "MTAS Host Address", this.m_sMTASHostAddress, "Port", this.m_shMTASHostPort.ToString() }, new int[] { 30, 17, 5, 5 }));
                // Unlike the rows around it, this row prints the ServerName and port chosen above
                // from ServerConfigMaster, not this object's own fields, so it can differ from the
                // MTAS Host Address row just before it.
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "MTAS OVERRIDE Host Address", ServerName, "Port", port.ToString() }, new int[] { 30, 17, 5, 5 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "DownLoad Host Address", this.m_sDownLoadHostAddress, "Port", this.m_shDownLoadHostPort.ToString() }, new int[] { 30, 17, 5, 5 }));
                // Rows with three label/value pairs use widths 22, 8, 20, 8, 18, 8. Numeric fields
                // go through ToString, so an unset short or long prints as "0".
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "ReconnectAttempts", this.m_shReconnectAttempts.ToString(), "ReconnectInterval", this.m_shReconnectInterval.ToString(), "SSLEnable", this.m_sSSLEnable }, new int[] { 22, 8, 20, 8, 18, 8 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Product", this.m_sProduct, "SettlementNo", this.m_lSettlementNo.ToString() }, new int[] { 22, 8, 20, 8 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Price Index Ratio", this.m_shPriceIndexRatio.ToString(), "Price Interval", this.m_lPriceInterval.ToString(), "Price Query Flag", this.m_sPriceQueryFlag }, new int[] { 22, 8, 20, 8, 18, 8 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Notify Interval", this.m_lNotifyInterval.ToString(), "Poll Start Count", this.m_lPollStartCount.ToString(), "Poll End Count", this.m_lPollEndCount.ToString() }, new int[] { 22, 8, 20, 8, 18, 8 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Connect Status", this.m_shConnectStatus.ToString(), "Display Exchange", this.m_sDisplayExhnage, "ExDestinationt", this.m_sExDestination }, new int[] { 22, 8, 20, 8, 18, 8 }));
                // The File Type value gets width 15 instead of 8, which leaves room for the enum
                // member name.
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "File Name Path", this.m_sFileNamePath, "File Type", this.m_sFileType.ToString() }, new int[] { 22, 8, 20, 15 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Instrumentation Type", this.m_sInstrumentationType, "IsFileMaditory", this._isFileMaditory.ToString(), "IndicatorCount", this.m_shIndicatorCount.ToString() }, new int[] { 22, 8, 20, 8, 18, 8 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Market Date", this.m_lMarketDate.ToString(), "Market Phase", this.m_shMarketPhase.ToString(), "Market Time Diff", this.m_lMarketTimeDiff.ToString() }, new int[] { 22, 8, 20, 8, 18, 8 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Master Modify Date", this.m_lMasterModifyDate.ToString(), "Master Modify Time", this.m_lMasterModifyTime.ToString() }, new int[] { 22, 8, 20, 8 }));
                // The second label gets width 28 instead of 20 because "Max Stock Per MarketWatch"
                // is 25 characters long; the next row's "Min Disclose Qty Percent" (24 characters)
                // uses the same width.
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Max MarketWatch", this.m_shMaxMarketWatch.ToString(), "Max Stock Per MarketWatch", this.m_shMaxStockPerMarketWatch.ToString() }, new int[] { 22, 8, 28, 8 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "Order Collect Flag", this.m_sOrderCollectFlag, "Min Disclose Qty Percent", this.m_lMinDiscloseQtyPercent.ToString() }, new int[] { 22, 8, 28, 8 }));
                strPrintContent.AppendLine(CacheManager.CacheManager.FormatText(new string[] { "System Current Time", this.m_lSystemCurrentTime.ToString(), "Version No", this.m_sVersionNo }, new int[] { 22, 8, 20, 8 }));

                // The closing rule uses Append rather than AppendLine, so the report ends without
                // a trailing newline.
                strPrintContent.Append("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
                strPrintText = strPrintContent.ToString();
            }
            catch { }
            // Runs after the try/catch, so it runs on success and on failure; the returned string
            // is already a separate copy made by ToString, so clearing the builder does not affect
            // it.
            strPrintContent.Clear();
            strPrintContent = null;
            return strPrintText;

        }
        /// <summary>
        /// Printed in the report as "IsFileMaditory" through bool.ToString, giving "True" or
        /// "False".
        /// </summary>
        public bool IsFileMaditory
        {
            get { return _isFileMaditory; }
            set { _isFileMaditory = value; }
        }

        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }

        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        public string VersionNo
        {
            get { return m_sVersionNo; }
            set { m_sVersionNo = value; }
        }

        public long MarketDate
        {
            get { return m_lMarketDate; }
            set { m_lMarketDate = value; }
        }

        public long MarketTimeDiff
        {
            get { return m_lMarketTimeDiff; }
            set { m_lMarketTimeDiff = value; }
        }

        public short MarketPhase
        {
            get { return m_shMarketPhase; }
            set { m_shMarketPhase = value; }
        }

        public string OrderCollectFlag
        {
            get { return m_sOrderCollectFlag; }
            set { m_sOrderCollectFlag = value; }
        }

        public long SettlementNo
        {
            get { return m_lSettlementNo; }
            set { m_lSettlementNo = value; }
        }

        public string FileNamePath
        {
            get { return m_sFileNamePath; }
            set { m_sFileNamePath = value; }
        }

        public long MasterModifyDate
        {
            get { return m_lMasterModifyDate; }
            set { m_lMasterModifyDate = value; }
        }

        public long MasterModifyTime
        {
            get { return m_lMasterModifyTime; }
            set { m_lMasterModifyTime = value; }
        }

        public long MinDiscloseQtyPercent
        {
            get { return m_lMinDiscloseQtyPercent; }
            set { m_lMinDiscloseQtyPercent = value; }
        }

        /// <summary>
        /// Reported under the label "Display Exchange"; the property name keeps its own spelling,
        /// and callers must use that spelling.
        /// </summary>
        public string DisplayExhnage
        {
            get { return m_sDisplayExhnage; }
            set { m_sDisplayExhnage = value; }
        }

        public short ConnectStatus
        {
            get { return m_shConnectStatus; }
            set { m_shConnectStatus = value; }
        }

        public string PrimaryHostAddress
        {
            get { return m_sPrimaryHostAddress; }
            set { m_sPrimaryHostAddress = value; }
        }

        public short PrimaryHostPort
        {
            get { return m_shPrimaryHostPort; }
            set { m_shPrimaryHostPort = value; }
        }

        public string BackupHostAddress
        {
            get { return m_sBackupHostAddress; }
            set { m_sBackupHostAddress = value; }
        }

        public short BackupHostPort
        {
            get { return m_shBackupHostPort; }
            set { m_shBackupHostPort = value; }
        }

        public string DownLoadHostAddress
        {
            get { return m_sDownLoadHostAddress; }
            set { m_sDownLoadHostAddress = value; }
        }

        public short DownLoadHostPort
        {
            get { return m_shDownLoadHostPort; }
            set { m_shDownLoadHostPort = value; }
        }

        public string PriceQueryFlag
        {
            get { return m_sPriceQueryFlag; }
            set { m_sPriceQueryFlag = value; }
        }

        public string MultiCastAddress
        {
            get { return m_sMultiCastAddress; }
            set { m_sMultiCastAddress = value; }
        }

        public short MultiCastPort
        {
            get { return m_shMultiCastPort; }
            set { m_shMultiCastPort = value; }
        }

        public string PriceQueryAddress
        {
            get { return m_sPriceQueryAddress; }
            set { m_sPriceQueryAddress = value; }
        }

        public short PriceQueryPort
        {
            get { return m_shPriceQueryPort; }
            set { m_shPriceQueryPort = value; }
        }

        public short ReconnectAttempts
        {
            get { return m_shReconnectAttempts; }
            set { m_shReconnectAttempts = value; }
        }

        public short ReconnectInterval
        {
            get { return m_shReconnectInterval; }
            set { m_shReconnectInterval = value; }
        }

        public short MaxMarketWatch
        {
            get { return m_shMaxMarketWatch; }
            set { m_shMaxMarketWatch = value; }
        }

        public short MaxStockPerMarketWatch
        {
            get { return m_shMaxStockPerMarketWatch; }
            set { m_shMaxStockPerMarketWatch = value; }
        }

        public long NotifyInterval
        {
            get { return m_lNotifyInterval; }
            set { m_lNotifyInterval = value; }
        }

        public long PriceInterval
        {
            get { return m_lPriceInterval; }
            set { m_lPriceInterval = value; }
        }

        public short PriceIndexRatio
        {
            get { return m_shPriceIndexRatio; }
            set { m_shPriceIndexRatio = value; }
        }

        public string WebURL
        {
            get { return m_sWebURL; }
            set { m_sWebURL = value; }
        }

        public short WebPort
        {
            get { return m_shWebPort; }
            set { m_shWebPort = value; }
        }

        public long SystemCurrentTime
        {
            get { return m_lSystemCurrentTime; }
            set { m_lSystemCurrentTime = value; }
        }

        public long PollStartCount
        {
            get { return m_lPollStartCount; }
            set { m_lPollStartCount = value; }
        }

        public long PollEndCount
        {
            get { return m_lPollEndCount; }
            set { m_lPollEndCount = value; }
        }

        public string InstrumentationType
        {
            get { return m_sInstrumentationType; }
            set { m_sInstrumentationType = value; }
        }

        public short IndicatorCount
        {
            get { return m_shIndicatorCount; }
            set { m_shIndicatorCount = value; }
        }

        public string StreamInterHostAddress
        {
            get { return m_sStreamInterHostAddress; }
            set { m_sStreamInterHostAddress = value; }
        }

        public short StreamInterHostPort
        {
            get { return m_shStreamInterHostPort; }
            set { m_shStreamInterHostPort = value; }
        }

        public string SSLEnable
        {
            get { return m_sSSLEnable; }
            set { m_sSSLEnable = value; }
        }

        /// <summary>
        /// Backed by m_sFileType; despite the field's prefix, this stores the enum value itself.
        /// </summary>
        public FileType FileType
        {
            get { return m_sFileType; }
            set { m_sFileType = value; }
        }

        /// <summary>
        /// The stored MTAS address and port are printed on their own row; the override row next to
        /// it comes from ServerConfigMaster instead.
        /// </summary>
        public string MTASHostAddress
        {
            get
            {
                return m_sMTASHostAddress;
            }
            set
            {
                m_sMTASHostAddress = value;
            }
        }

        public short MTASHostPort
        {
            get
            {
                return m_shMTASHostPort;
            }
            set
            {
                m_shMTASHostPort = value;
            }
        }
        /// <summary>
        /// Stored and returned only; this value is not part of the ToString report.
        /// </summary>
        public short NoOfDepthSeqCount { get => m_NoOfDepthSeqCount; set => m_NoOfDepthSeqCount = value; }
    }

    /// <summary>
    /// Describes one server endpoint and is marked [Serializable]. The active-config lookup and
    /// MTASServerDetails entries used by SystemInfo.ToString supply the IPAddress and Port read
    /// from it.
    /// </summary>
    [Serializable]
    public class ServerConfig
    {
        /// <summary>
        /// URL starts as "/" and ServerName starts as an empty string, so both read as non-null
        /// until someone sets them to null; the other fields start at null, 0 or false.
        /// </summary>
        private string m_URL = "/";
        private string _serverName = string.Empty;

        /// <summary>
        /// ServerName is the only public property here without a FieldAttribute; the other seven
        /// each carry one whose name matches the property.
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }

        }
        private string m_IPAddress;
        /// <summary>
        /// FieldAttribute from Dapfor.Net.Data gives the property the field identifier "IPAddress"
        /// for that library's data binding.
        /// </summary>
        [FieldAttribute("IPAddress")]
        public string IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; }
        }

        /// <summary>
        /// Held as int, whereas SystemInfo keeps its ports as short; ToString copies it into an int
        /// local and prints it as text, so there is no narrowing.
        /// </summary>
        private int m_Port;
        [FieldAttribute("Port")]
        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        /// <summary>
        /// Only stored here; SystemInfo's own SSLEnable is a separate string field and is not
        /// derived from this value.
        /// </summary>
        private bool m_SSLEnabled;
        [FieldAttribute("SSLEnabled")]
        public bool SSLEnabled
        {
            get { return m_SSLEnabled; }
            set { m_SSLEnabled = value; }
        }

        [FieldAttribute("URL")]
        public string URL
        {
            get { return m_URL; }
            set { m_URL = value; }
        }

        private string m_DisplayName;
        [FieldAttribute("DisplayName")]
        public string DisplayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }
        /// <summary>
        /// Only stored and returned; nothing here reads BindBCastIP.
        /// </summary>
        private string m_BindBCastIP;
        [FieldAttribute("BindBCastIP")]
        public string BindBCastIP
        {
            get { return m_BindBCastIP; }
            set { m_BindBCastIP = value; }
        }

        /// <summary>
        /// Defaults to false until set; no code here checks it when picking the endpoint.
        /// </summary>
        private bool m_IsEnabled;
        [FieldAttribute("IsEnabled")]
        public bool IsEnabled
        {
            get { return m_IsEnabled; }
            set { m_IsEnabled = value; }
        }
    }
}
