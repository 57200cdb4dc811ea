/*
 * Holds one pay-in or pay-out summary row: symbols, product, quantity, settlement number,
 * destination and instrument group. The settlement end date is a server-side long, and assigning
 * it also fills a ready-to-display local date string. The two date members therefore stay in step
 * only if callers set SettlementEndDate after any direct write to SettleDateFormatted.
 */
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.Accounting
{
    public class PayInPayOutSummary : BaseObject
    {

        private string m_sDisplaySymbol;
        private string m_sExchangeSymbol;
        private string m_sProduct;
        private long m_lQuantity;
        private long m_lSettlementEndDate;
        private long m_lSettlementNo;
        private string m_sExDestination;
        private string m_sInstrumentGroup;
        /// <summary>
        /// Despite its prefix, this field is a string holding the formatted date. It is not a date
        /// value.
        /// </summary>
        private string m_dSettleDate;

        public string DisplaySymbol { get { return m_sDisplaySymbol; } set { m_sDisplaySymbol = value; } }
        public string ExchangeSymbol { get { return m_sExchangeSymbol; } set { m_sExchangeSymbol = value; } }
        public string Product { get { return m_sProduct; } set { m_sProduct = value; } }
        public long Quantity { get { return m_lQuantity; } set { m_lQuantity = value; } }
        public long SettlementEndDate
        {
            get { return m_lSettlementEndDate; }
            // Converts the server value to local time through CacheManager with a null second
            // argument, then formats it as day/month/year. For example, a value that maps to 5
            // March locally becomes "05/03/yyyy" with the year filled in.
            set { m_lSettlementEndDate = value; SettleDateFormatted = FenbeNor.CacheManager.CacheManager.ConvertServerDateToLocal(value, null).ToString("dd/MM/yyyy"); }
        }
        public long SettlementNo { get { return m_lSettlementNo; } set { m_lSettlementNo = value; } }
        public string ExDestination { get { return m_sExDestination; } set { m_sExDestination = value; } }

        /// <summary>
        /// Writing this directly replaces the text derived from SettlementEndDate until that
        /// property is set again.
        /// </summary>
        public string SettleDateFormatted { get { return m_dSettleDate; } set { m_dSettleDate = value; } }

        public string InstrumentGroup { get { return m_sInstrumentGroup; } set { m_sInstrumentGroup = value; } }
        public PayInPayOutSummary() : base() { }

    }
}
