/*
 * Holds four values for one entry: a destination, a record count, a transaction-type character
 * kept as a string, and a value kept as text. Each property reads and writes a public field, so
 * both paths see the same data, and nothing is parsed or checked here.
 */
namespace FenbeNor.ObjectFactory.Accounting
{
    public class CashInvestOrDeduct : BaseObject
    {
        public string m_sExDestination;
        /// <summary>
        /// A short, so counts above 32767 cannot be stored.
        /// </summary>
        public short m_shNoOfRecords;
        public string m_sTxnTypeChar;
        public string m_sValue;

        public string ExDestination
        {
            get
            {
                return m_sExDestination;
            }
            set
            {
                m_sExDestination = value;
            }
        }

        public short NoOfRecords
        {
            get
            {
                return m_shNoOfRecords;
            }
            set
            {
                m_shNoOfRecords = value;
            }
        }

        public string TxnTypeChar
        {
            get
            {
                return m_sTxnTypeChar;
            }
            set
            {
                m_sTxnTypeChar = value;
            }
        }

        public string Value
        {
            get
            {
                return m_sValue;
            }
            set
            {
                m_sValue = value;
            }
        }
    }
}
