/*
 * Holds one derivative contract's margin breakdown. It covers open, net and outstanding positions
 * as quantity and value pairs, a price snapshot of the underlying, several separate margin
 * components and their totals. Every property reads and writes its own private field with no
 * calculation. Totals and net figures therefore hold exactly what was assigned, and they stay
 * consistent only if the caller keeps them so.
 */
namespace FenbeNor.ObjectFactory.Transactional
{
    public class DerivativeMarginDetailInfo : BaseObject
    {
        /// <summary>
        /// A new instance starts with null in every string field and 0 in every long and double, so
        /// an unfilled margin reads as zero rather than as missing.
        /// </summary>
        private string m_sContractID;
        private string m_sSegmentType;
        /// <summary>
        /// Each quantity field is a long, and its paired value field is a double despite the shared
        /// m_l prefix. The class never derives one from the other, so setting OpenPosBuyQty leaves
        /// OpenPosBuyValue unchanged.
        /// </summary>
        private long m_lOpenPosBuyQty;
        private double m_lOpenPosBuyValue;
        private long m_lOpenPosSellQty;
        private double m_lOpenPosSellValue; 
        /// <summary>
        /// Nothing here computes the net position from the buy and sell figures; NetPosQty and
        /// NetPosValue are stored as given.
        /// </summary>
        private long m_lNetPosQty;
        private double m_lNetPosValue; 
        /// <summary>
        /// Outstanding figures are kept apart from open-position figures, and no setter here moves
        /// amounts from one group to the other.
        /// </summary>
        private long m_lOutStandingBuyQty;
        private double m_lOutStandingBuyValue;
        private long m_lOutStandingSellQty;
        private double m_lOutStandingSellValue; 
        /// <summary>
        /// MarginHeld and GrossExposureMarginHeld are separate doubles, and changing one never
        /// touches the other.
        /// </summary>
        private double m_lMarginHeld;
        private string m_sExDestination;
        private string m_sUnderlyingSymbol;
        private string m_sUnderlyingDispSymbol;
        private double m_lMarginSubTot;
        private double m_lHedgeMargin;
        /// <summary>
        /// TotMargin is not summed from MarginSubTot, HedgeMargin or the special, additional,
        /// tender and adhoc components; each is an independent stored number.
        /// </summary>
        private double m_lTotMargin;
        /// <summary>
        /// SigmaNetQty and SigmaNetValue are stored as assigned. They are not built up from
        /// NetPosQty or NetPosValue of this or any other instance.
        /// </summary>
        private long m_lSigmaNetQty;
        private double m_lSigmaNetValue;
        private double m_lGrossExposureMarginHeld; 
        private double m_lUnderlyingLTP;
        /// <summary>
        /// The underlying's date and time are two separate longs next to UnderlyingLTP, and setting
        /// the price updates neither of them.
        /// </summary>
        private long m_lUnderlyingDate;
        private long m_lUnderlyingTime;
        private double m_lSpecialMargin;
        private double m_lAdditionalMargin;
        private double m_lTenderMargin;
        private double m_lAdhocMargin;
        /// <summary>
        /// GroupedUnderlying and Margins are plain strings, and this class does not parse or check
        /// any structure inside them.
        /// </summary>
        private string m_sGroupedUnderlying;
        private string m_sMargins;


        public string ContractID
        {
            get { return m_sContractID; }
            set { m_sContractID = value; }
        }

        public string SegmentType
        {
            get { return m_sSegmentType; }
            set { m_sSegmentType = value; }
        }

        public long OpenPosBuyQty
        {
            get { return m_lOpenPosBuyQty; }
            set { m_lOpenPosBuyQty = value; }
        }
        public double OpenPosBuyValue
        {
            get { return m_lOpenPosBuyValue; }
            set { m_lOpenPosBuyValue = value; }
        }
        public long OpenPosSellQty
        {
            get { return m_lOpenPosSellQty; }
            set { m_lOpenPosSellQty = value; }
        }

        public double OpenPosSellValue
        {
            get { return m_lOpenPosSellValue; }
            set { m_lOpenPosSellValue = value; }
        }

        public long NetPosQty
        {
            get { return m_lNetPosQty; }
            set { m_lNetPosQty = value; }
        }

        public double NetPosValue
        {
            get { return m_lNetPosValue; }
            set { m_lNetPosValue = value; }
        }


        public long OutStandingBuyQty
        {
            get { return m_lOutStandingBuyQty; }
            set { m_lOutStandingBuyQty = value; }            
        }

        public double OutStandingBuyValue
        {
            get { return m_lOutStandingBuyValue; }
            set { m_lOutStandingBuyValue = value; }
        }

        public long OutStandingSellQty
        {
            get { return m_lOutStandingSellQty; }
            set { m_lOutStandingSellQty = value; }
        }

        public double OutStandingSellValue
        {
            get { return m_lOutStandingSellValue; }
            set { m_lOutStandingSellValue = value; }
        }

        public double MarginHeld
        {
            get { return m_lMarginHeld; }
            set { m_lMarginHeld = value; }
        }

        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        public string UnderlyingSymbol
        {
            get { return m_sUnderlyingSymbol; }
            set { m_sUnderlyingSymbol = value; }
        }

        public string UnderlyingDispSymbol
        {
            get { return m_sUnderlyingDispSymbol; }
            set { m_sUnderlyingDispSymbol = value; }
        }

        public double MarginSubTot
        {
            get { return m_lMarginSubTot; }
            set { m_lMarginSubTot = value; }
        }

        public double HedgeMargin
        {
            get { return m_lHedgeMargin; }
            set { m_lHedgeMargin = value; }
        }

        public double TotMargin
        {
            get { return m_lTotMargin; }
            set { m_lTotMargin = value; }
        }

        public long SigmaNetQty
        {
            get { return m_lSigmaNetQty; }
            set { m_lSigmaNetQty = value; }
        }

        public double SigmaNetValue
        {
            get { return m_lSigmaNetValue; }
            set { m_lSigmaNetValue = value; }
        }

        public double GrossExposureMarginHeld
        {
            get { return m_lGrossExposureMarginHeld; }
            set { m_lGrossExposureMarginHeld = value; }
        }

        public double UnderlyingLTP
        {
            get { return m_lUnderlyingLTP; }
            set { m_lUnderlyingLTP = value; }
        }

        public long UnderlyingDate
        {
            get { return m_lUnderlyingDate; }
            set { m_lUnderlyingDate = value; }
        }

        public long UnderlyingTime
        {
            get { return m_lUnderlyingTime; }
            set { m_lUnderlyingTime = value; }
        }

        public double SpecialMargin
        {
            get { return m_lSpecialMargin; }
            set { m_lSpecialMargin = value; }
        }

        public double AdditionalMargin
        {
            get { return m_lAdditionalMargin; }
            set { m_lAdditionalMargin = value; }
        }

        public double TenderMargin
        {
            get { return m_lTenderMargin; }
            set { m_lTenderMargin = value; }
        }

        public double AdhocMargin
        {
            get { return m_lAdhocMargin; }
            set { m_lAdhocMargin = value; }
        }

        public string Margins
        {
            get { return m_sMargins; }
            set { m_sMargins = value; }
        }

        public string GroupedUnderlying
        {
            get { return m_sGroupedUnderlying; }
            set { m_sGroupedUnderlying = value; }
        }
    }
}
