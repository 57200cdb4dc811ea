using System;

namespace FenbeNor.ObjectFactory.Accounting
{
    /// <summary>
    /// Cash statement summary of an investor; the settlement dates are server date numbers.
    /// </summary>
    [Serializable]
    public class CashStament : BaseObject
    {
        private long m_PreviousSYPDate;
        private long m_CurrentSYPDate;

        public long PreviousSYPDate
        {
            get { return m_PreviousSYPDate; }
            set { m_PreviousSYPDate = value; }
        }

        public long CurrentSYPDate
        {
            get { return m_CurrentSYPDate; }
            set { m_CurrentSYPDate = value; }
        }
    }
}
