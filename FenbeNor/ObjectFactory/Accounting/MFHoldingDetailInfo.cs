/*
 * Holds one holding record for a fund or stock position: a symbol, four share quantities, a Nav
 * value with its date, a present value, an instrument number and a length/value pair. Every
 * property reads and writes its backing field directly, with no checks and no derived values. So
 * nothing keeps TotalStockHeld equal to the other three quantities, or PresentVal tied to Nav, and
 * whoever fills the object must set them consistently.
 */
using FenbeNor.CacheManager;

using System.Web.Script.Serialization;

namespace FenbeNor.ObjectFactory.Accounting
{
    public class MFHoldingDetailInfo : BaseObject
    {
        /// <summary>
        /// The empty constructor leaves the strings null and the numeric fields zero until each
        /// property is set.
        /// </summary>
        public MFHoldingDetailInfo()
        {

        }

        #region Private Fields

        private string m_sExchUniqSymbol;
        /// <summary>
        /// The quantity fields are doubles despite their l prefix, so fractional amounts are stored
        /// without rounding.
        /// </summary>
        private double m_lBenStockHeld;
        private double m_lPOAStockHeld;
        private double m_lNonPOAStockHeld;
        private double m_lTotalStockHeld;
        private double m_lNav;
        /// <summary>
        /// NavDate is kept as a raw long here, with no conversion to a displayable date.
        /// </summary>
        private long m_lNavDate;
        private double m_lPresentVal;
        private long m_lMKTInstrNo;
        /// <summary>
        /// FundLength is not derived from FundValue, so changing one leaves the other as it was.
        /// </summary>
        private short m_shFundLength;
        private string m_sFundValue;


        #endregion Private Fields

        #region Public Properties

        public string ExchUniqSymbol
        {
            get { return m_sExchUniqSymbol; }
            set { m_sExchUniqSymbol = value; }
        }

        public double BenStockHeld
        {
            get { return m_lBenStockHeld; }
            set { m_lBenStockHeld = value; }
        }

        public double POAStockHeld
        {
            get { return m_lPOAStockHeld; }
            set { m_lPOAStockHeld = value; }
        }

        public double NonPOAStockHeld
        {
            get { return m_lNonPOAStockHeld; }
            set { m_lNonPOAStockHeld = value; }
        }

        public double TotalStockHeld
        {
            get { return m_lTotalStockHeld; }
            set { m_lTotalStockHeld = value; }
        }

        public double Nav
        {
            get { return m_lNav; }
            set { m_lNav = value; }
        }

        public long NavDate
        {
            get { return m_lNavDate; }
            set { m_lNavDate = value; }
        }

        public double PresentVal
        {
            get { return m_lPresentVal; }
            set { m_lPresentVal = value; }
        }

        public long MKTInstrNo
        {
            get { return m_lMKTInstrNo; }
            set { m_lMKTInstrNo = value; }
        }

        public short FundLength
        {
            get { return m_shFundLength; }
            set { m_shFundLength = value; }
        }

        public string FundValue
        {
            get { return m_sFundValue; }
            set { m_sFundValue = value; }
        }


        #endregion Public Properties

    }
}
