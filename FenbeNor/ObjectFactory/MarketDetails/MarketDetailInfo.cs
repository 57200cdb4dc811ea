/*
 * Holds one market-data message (entry count, entry type, exchange destination and typed payload
 * objects) and turns each incoming payload into updates of the shared CacheManager state.
 * AddIndexDetailInfo dispatches on MDEntryType. Index and index-statistics payloads are resolved
 * to an instrument in the instrument master, and their values are written into its TradeInfo. News
 * payloads become MessageCenter entries and raise a news event, and market statistics are
 * forwarded unchanged. MDEntryType must be set before AddIndexDetailInfo is called, because it
 * decides both the branch taken and the cast applied to the payload. Several setters raise
 * PropertyChanged so bound views refresh.
 */
using System;
using FenbeNor.Interfaces;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class MarketDetailInfo : BaseObject, INotifyPropertyChanged 
    {
        private short m_NoMDEntries;
        private string m_MDEntryType;
        private IndexDetailInfo m_IndexDetailInfo;
        private IndexStatDetailInfo m_IndexStatDetailInfo;
        private PhaseInfo m_PhaseInfo;
        private MktBrdStatsInfo m_MktBrdStatsInfo;
        private NewsInfo m_NewsInfo;
        /// <summary>
        /// Trimmed lazily by the ExDestination getter rather than on assignment.
        /// </summary>
        private string m_sExDestination;
        private BindingList<BaseObject> m_IndexDetailInfoList;

        public string ExDestination
        {
            get
            {
                // The trimmed text is written back to the field, so later reads skip the work and
                // return the same value; a null destination stays null.
                if (m_sExDestination != null)
                    m_sExDestination = m_sExDestination.Trim();
                return m_sExDestination;
            }
            set
            {
                m_sExDestination = value;
            }
        }

        public short RefSeqNoOfRecords
        {
            get { return m_shRefSeqNoOfRecords; }
            set { m_shRefSeqNoOfRecords = value; }
        }
        /// <summary>
        /// A new instance reports one record rather than zero.
        /// </summary>
        private Int16 m_shRefSeqNoOfRecords = 1;

        public short NoMDEntries 
        {
            get 
            { 
                return m_NoMDEntries; 
            }
            set 
            { 
                m_NoMDEntries = value;
                // Notify runs after the assignment, so handlers reading NoMDEntries see the new
                // value.
                Notify("NoMDEntries");
            }
        }

        /// <summary>
        /// Drives AddIndexDetailInfo: "1" index, "2" index statistics, "3" and "8" news, "6" market
        /// statistics; "5" and any other value change nothing.
        /// </summary>
        public string MDEntryType 
        {
            get 
            { 
                return m_MDEntryType; 
            }
            set 
            { 
                m_MDEntryType = value;
                Notify("MDEntryType");
            }
        }

        public NewsInfo NewsInfo
        {
            get
            {
                return m_NewsInfo;
            }
            set
            {
                m_NewsInfo = value;
                Notify("NewsInfo");
            }
        }

        [CompositeField]
        public IndexStatDetailInfo IndexStatDetailInfo
        {
            get
            {
                return m_IndexStatDetailInfo;
            }
            set
            {
                m_IndexStatDetailInfo = value;
                Notify("IndexStatDetailInfo");
            }
        }
        
        [CompositeField]
        public MktBrdStatsInfo MktBrdStatsInfo
        {
            get
            {
                return m_MktBrdStatsInfo;
            }
            set
            {
                m_MktBrdStatsInfo = value;
            }
        }

        [CompositeField]
        public PhaseInfo PhaseInfo 
        {
            get 
            { 
                return m_PhaseInfo; 
            }
            set 
            { 
                m_PhaseInfo = value;
                Notify("PhaseInfo");
            }
        }

        [CompositeField]
        public IndexDetailInfo IndexDetailInfo 
        {
            get 
            { 
                return m_IndexDetailInfo; 
            }
            set 
            { 
                m_IndexDetailInfo = value;
                Notify("IndexDetailInfo");
            }
        }

        /// <summary>
        /// The setter accepts any list, including null, replacing the empty one the constructor
        /// creates.
        /// </summary>
        public BindingList<BaseObject> IndexDetailInfoList 
        {
            get 
            { 
                return m_IndexDetailInfoList; 
            }
            set 
            { 
                m_IndexDetailInfoList = value; 
            }
        }

        public MarketDetailInfo()
        {
            // Created up front so ClearIndexDetailInfo and bindings work on a fresh instance
            // without a null check.
            m_IndexDetailInfoList = new BindingList<BaseObject>();
        }

        /// <summary>
        /// The payload must be the type matching MDEntryType: IndexDetailInfo for "1",
        /// IndexStatDetailInfo for "2", NewsInfo for "3" and "8", MktBrdStatsInfo for "6". A
        /// mismatch makes the cast throw InvalidCastException. Payloads are not added to
        /// IndexDetailInfoList.
        /// </summary>
        public void AddIndexDetailInfo(BaseObject lIndexDetailInfo)
        {
            
            string key = string.Empty;
            if (m_MDEntryType == "1")
            {
                // Throws InvalidCastException if the payload is not an IndexDetailInfo.
                IndexDetailInfo indexDetailInfo = (IndexDetailInfo)lIndexDetailInfo;

                if (indexDetailInfo.IndexName != null)
                {

                    // A sector id is replaced by its sector name on the payload itself, so the
                    // lookups below and UpdateIndexDetailCache both see the translated name.
                    if (CacheManager.CacheManager.SectorIdDetails.ContainsKey(indexDetailInfo.IndexName))
                    {
                        indexDetailInfo.IndexName = CacheManager.CacheManager.SectorIdDetails[indexDetailInfo.IndexName].SectorName;
                    }

                    key = indexDetailInfo.IndexName;

                    // Falls back to a name qualified by destination, e.g. IndexName "ABC" with
                    // ExDestination "1" gives key "ABC_1".
                    if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(key))
                    {
                        key = string.Format("{0}_{1}", indexDetailInfo.IndexName, indexDetailInfo.ExDestination);
                    }

                    // When neither key is known, no TradeInfo is touched, but the payload still
                    // reaches UpdateIndexDetailCache below.
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(key))
                    {
                        MarketInfo instrumentCache = null;
                        instrumentCache = CacheManager.CacheManager.GetInstrumentMaster[key].MarketItemData;
                        if (instrumentCache != null)
                        {
                            // A zero is treated as "no value sent", so the cached price keeps its
                            // previous value instead of being zeroed.
                            if (indexDetailInfo.IndexValue != 0)
                            {
                                // Currency instruments arrive scaled by 100, so an index value of
                                // 5000 is stored as a trade price of 50.
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    instrumentCache.TradeInfo.MarketTradePrice = (indexDetailInfo.IndexValue / 100);
                                }
                                else
                                {
                                    instrumentCache.TradeInfo.MarketTradePrice = indexDetailInfo.IndexValue;
                                }
                            }
                            // Same zero-skip and currency scaling as the index value, applied to
                            // the net change.
                            if (indexDetailInfo.NetChangeValue != 0)
                            {
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    instrumentCache.TradeInfo.MarketNetChangeValue = (indexDetailInfo.NetChangeValue / 100);
                                }
                                else
                                {
                                    instrumentCache.TradeInfo.MarketNetChangeValue = indexDetailInfo.NetChangeValue;
                                }
                            }
                            if (indexDetailInfo.NetChangePercentage != 0)
                            {
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    instrumentCache.TradeInfo.MarketNetChangePercentage = indexDetailInfo.NetChangePercentage / 100;
                                }
                                else
                                {
                                    instrumentCache.TradeInfo.MarketNetChangePercentage = indexDetailInfo.NetChangePercentage;
                                }
                            }
                        }
                    }
                }
                // Runs even when IndexName is null or no instrument matched.
                CacheManager.CacheManager.UpdateIndexDetailCache(indexDetailInfo);
            }
            else if (m_MDEntryType == "2")
            {
                // Throws InvalidCastException if the payload is not an IndexStatDetailInfo.
                IndexStatDetailInfo indexStatInfo = (IndexStatDetailInfo)lIndexDetailInfo;

                if (indexStatInfo.IndexName != null)
                {

                    // Same sector-name translation and two-step key lookup as the "1" branch.
                    if (CacheManager.CacheManager.SectorIdDetails.ContainsKey(indexStatInfo.IndexName))
                    {
                        indexStatInfo.IndexName = CacheManager.CacheManager.SectorIdDetails[indexStatInfo.IndexName].SectorName;
                    }


                    key = indexStatInfo.IndexName;

                    if( !CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(key))
                    {
                        key = string.Format("{0}_{1}", indexStatInfo.IndexName, indexStatInfo.ExDestination);
                    }

                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(key))
                    {
                        MarketInfo instrumentCache = null;
                        instrumentCache = CacheManager.CacheManager.GetInstrumentMaster[key].MarketItemData;
                        if (instrumentCache != null)
                        {
                            if (indexStatInfo.IndexValue != 0)
                            {
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    instrumentCache.TradeInfo.MarketTradePrice = indexStatInfo.IndexValue / 100;
                                }
                                else
                                {
                                    instrumentCache.TradeInfo.MarketTradePrice = indexStatInfo.IndexValue;
                                }
                            }
                            if (indexStatInfo.NetChangeValue != 0)
                            {
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    instrumentCache.TradeInfo.MarketNetChangeValue = indexStatInfo.NetChangeValue / 100;
                                }
                                else
                                {
                                    instrumentCache.TradeInfo.MarketNetChangeValue = indexStatInfo.NetChangeValue;
                                }
                            }
                            if (indexStatInfo.NetChangePercentage != 0)
                            {
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    instrumentCache.TradeInfo.MarketNetChangePercentage = indexStatInfo.NetChangePercentage / 100;
                                }
                                else
                                {
                                    instrumentCache.TradeInfo.MarketNetChangePercentage = indexStatInfo.NetChangePercentage;
                                }
                            }
                            // High, open and low are rescaled on the payload itself, not on
                            // TradeInfo, and only for currency instruments with a nonzero value.
                            // UpdateIndexCache therefore receives them already divided by 100.
                            if (indexStatInfo.HighIndexValue != 0)
                            {
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    indexStatInfo.HighIndexValue = indexStatInfo.HighIndexValue / 100;
                                }
                            }
                            if (indexStatInfo.OpenIndexValue != 0)
                            {
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    indexStatInfo.OpenIndexValue = indexStatInfo.OpenIndexValue / 100;
                                }
                            }
                            if (indexStatInfo.LowIndexValue != 0)
                            {
                                if (instrumentCache.TradeInfo.IsCurrency)
                                {
                                    indexStatInfo.LowIndexValue = indexStatInfo.LowIndexValue / 100;
                                }
                            }
                        }
                    }
                    // Unlike the "1" branch, this cache update sits inside the null-name check, so
                    // a payload without IndexName is dropped.
                    CacheManager.CacheManager.UpdateIndexCache(indexStatInfo);
                }
            }
            else if (m_MDEntryType == "3")
            {
                // Receives null through the as-cast if the payload is not a NewsInfo, before the
                // hard cast on the next line throws.
                CacheManager.CacheManager.UpdateFenbeNorNewsTime(lIndexDetailInfo as NewsInfo);
                NewsInfo objNewsInfo = (NewsInfo)lIndexDetailInfo;
                MessageCenter objMessageCenter = new MessageCenter();
                objMessageCenter.Source = objNewsInfo.ExDestination;
                objMessageCenter.Message = objNewsInfo.Message;
                objMessageCenter.Subject = objNewsInfo.Subject;
                // Server publish time is converted to local time and formatted as HH:mm:ss;
                // LocalTime copies the same string.
                objMessageCenter.ExchangeTime = CacheManager.CacheManager.ConvertServerTimeToLocal(objNewsInfo.PublishTime).ToString("HH:mm:ss");
                objMessageCenter.LocalTime = objMessageCenter.ExchangeTime;
                objMessageCenter.TransactionDate = CacheManager.CacheManager.ConvertServerTimeToLocal(objNewsInfo.StartDate).ToString("dd/MM/yyyy");
                // The entry is handed over before its Source is mapped to a display name below.
                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.MarketNews, objMessageCenter);
                if (!string.IsNullOrEmpty(objMessageCenter.Source))
                {
                    // Source "5" is shown as the application title instead of an exchange name.
                    if(objMessageCenter.Source.Equals("5"))
                    {
                    objMessageCenter.Source = CacheManager.AppConstants.AppTitle;
                    }
                    else
                    {
                    int exchangeIndex=0;
                    // A failed parse leaves 0, so a non-numeric source shows the first exchange
                    // when the list is non-empty. Out-of-range numbers keep the raw text; e.g. "2"
                    // with three exchanges maps to Exchange[2].DisplayString.
                    int.TryParse(objMessageCenter.Source, out exchangeIndex);
                    if (exchangeIndex >= 0 && CacheManager.CacheManager.Exchange.Count > exchangeIndex)
                        objMessageCenter.Source = CacheManager.CacheManager.Exchange[exchangeIndex].DisplayString;
                    }
                }
                else
                {
                    // An empty or null source is shown as the application title.
                    objMessageCenter.Source = CacheManager.AppConstants.AppTitle;
                }
                CacheManager.CacheManager.FireMarketNewsRecived(objNewsInfo);
            }
            else if (m_MDEntryType == "5")
            {
            }
            else if (m_MDEntryType == "6")
            {
                // Throws InvalidCastException if the payload is not a MktBrdStatsInfo.
                CacheManager.CacheManager.UpdateMarketStats((MktBrdStatsInfo)lIndexDetailInfo);
            }
            else if (m_MDEntryType == "8")
            {
                NewsInfo NewsInfo = (NewsInfo)lIndexDetailInfo;
                // Unlike the "3" branch, this updates the market news time rather than the
                // FenbeNor news time.
                CacheManager.CacheManager.UpdateMarketNewsTime((NewsInfo)lIndexDetailInfo);
                MessageCenter objMessageCenter = new MessageCenter();
                objMessageCenter.Source = NewsInfo.ExDestination;
                objMessageCenter.Message = NewsInfo.Message;
                objMessageCenter.Subject = NewsInfo.Subject;
                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.MarketNews, objMessageCenter);
                ((DevExpress.XtraBars.Alerter.AlertControl)CacheManager.CacheManager.MessageCenterAlert).FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.TopRight;
                objMessageCenter.ExchangeTime = CacheManager.CacheManager.ConvertServerTimeToLocal(NewsInfo.PublishTime).ToString("HH:mm:ss");
                objMessageCenter.LocalTime = objMessageCenter.ExchangeTime;
                // The date comes from the application's system date, not from the news StartDate
                // used in the "3" branch.
                objMessageCenter.TransactionDate = CacheManager.CacheManager.ConvertServerTimeToLocal(CacheManager.CacheManager.ApplicationCache.SystemDate).ToString("dd/MM/yyyy");
                ((DevExpress.XtraBars.Alerter.AlertControl)CacheManager.CacheManager.MessageCenterAlert).FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.TopRight;
                ((DevExpress.XtraBars.Alerter.AlertControl)CacheManager.CacheManager.MessageCenterAlert).FormLocation = (DevExpress.XtraBars.Alerter.AlertFormLocation)(CacheManager.CacheManager.ApplicationSettings.AlertSettings.FormStartupLocation);
                CacheManager.CacheManager.FireMarketNewsRecived(NewsInfo);
            }
        }

        /// <summary>
        /// Empties the existing list in place, so controls bound to it see the removal rather than
        /// a new list.
        /// </summary>
        public void ClearIndexDetailInfo()
        {
            this.m_IndexDetailInfoList.Clear();
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Keeps the event's delegate field, and therefore its subscribers, out of binary
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached, using the name passed
        /// in as the property name.
        /// </summary>
        private void Notify(string Name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(Name));
            }
        }
        #endregion 
    }
}
