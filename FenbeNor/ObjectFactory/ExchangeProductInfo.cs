/*
 * Holds one exchange product record as a plain data object derived from BaseObject. Each public
 * property reads and writes only its own private field, with no validation, conversion or side
 * effects, so whatever a caller assigns is returned unchanged by the matching getter.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    public class ExchangeProductInfo : BaseObject
    {
        /// <summary>
        /// String fields start as null and numeric fields start as 0 until a caller assigns them,
        /// because the class has no constructor that sets defaults.
        /// </summary>
        private string m_sProduct;
        private string m_sExDestination;
        private string m_sVersionNo;
        /// <summary>
        /// MarketDate, MarketTimeDiff, MasterModifyDate and MasterModifyTime are kept as long
        /// values, and this class imposes no date or time format on them; callers must agree on the
        /// encoding between themselves.
        /// </summary>
        private long m_lMarketDate;
        private long m_lMarketTimeDiff;
        /// <summary>
        /// MarketPhase is an Int16, so a caller holding an int must cast explicitly, and values
        /// outside -32768 to 32767 cannot be stored.
        /// </summary>
        private Int16 m_shMarketPhase;
        private string m_sOrderCollectFlag;
        private long m_lSettlementNo;
        private string m_sFileNamePath;
        private long m_lMasterModifyDate;
        private long m_lMasterModifyTime;
        private long m_lMinDiscloseQtyPercent;
        private string m_sDisplayExhnage;
        private string m_sTraderId;

        public string Product
        {
            get{return m_sProduct;}
            set{m_sProduct = value;}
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
        public Int16 MarketPhase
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
        /// The property name DisplayExhnage is spelled as it stands, and renaming it changes the
        /// public member that callers compile against.
        /// </summary>
        public string DisplayExhnage
        {
            get { return m_sDisplayExhnage; }
            set { m_sDisplayExhnage = value; }
        }
        public string TraderId
        {
            get { return m_sTraderId; }
            set { m_sTraderId = value; }
        }
    }
}
