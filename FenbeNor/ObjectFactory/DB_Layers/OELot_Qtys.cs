using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// Order entry quantity defaults of the application settings: the equity quantity, the
    /// derivative lot count, the quantity step and whether quantities accumulate.
    /// </summary>
    [Serializable]
    public class OELot_Qtys
    {
        private long m_EquityOrderQty;
        private long m_DerivativeOrderLot;
        private long m_IncrementQty;
        private bool m_CumulativeQty;

        public long EquityOrderQty
        {
            get { return m_EquityOrderQty; }
            set { m_EquityOrderQty = value; }
        }

        public long DerivativeOrderLot
        {
            get { return m_DerivativeOrderLot; }
            set { m_DerivativeOrderLot = value; }
        }

        public long IncrementQty
        {
            get { return m_IncrementQty; }
            set { m_IncrementQty = value; }
        }

        public bool CumulativeQty
        {
            get { return m_CumulativeQty; }
            set { m_CumulativeQty = value; }
        }
    }
}
