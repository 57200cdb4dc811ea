/*
 * Holds one stock row for a symbol: a description, several long balances and limits, and a
 * short-sell flag kept as a string. Twelve of its thirteen public fields have a property that
 * reads and writes the field directly. StockAuctionStmtInfo declares the same fields under the
 * same names, so a change to this layout should be weighed against that class.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FenbeNor.ObjectFactory
{
    public class AccountsStockDetailsInfo : BaseObject
    {
        public string m_sSymbol;
        public string m_sDescription;
        public long m_lUserDPAccNO;
        public long m_lBalPOA;
        public long m_lDPQty;
        public long m_lBalanceUnderStlBought;
        public long m_lBalanceUnderStlSold;
        public long m_lBalNetQty;
        /// <summary>
        /// This field is prefixed ll while its neighbours use l, but all of them are long.
        /// BalMktValue is the property that reads and writes it.
        /// </summary>
        public long m_llBalMktValue;
        public long m_lLmtNetAvailOrBlkUnderStl;
        public long m_lLmtFreeStkMargin;
        /// <summary>
        /// The flag is a string, so any text or null is accepted as is.
        /// </summary>
        public string m_sShortSellFlag;
        public short m_shNoOfSections;

        public string Symbol
        { get { return m_sSymbol; } set { m_sSymbol = value; } }
        public string Description
        { get { return m_sDescription; } set { m_sDescription = value; } }
        public long UserDPAccNO
        { get { return m_lUserDPAccNO; } set { m_lUserDPAccNO = value; } }
        public long BalPOA
        { get { return m_lBalPOA; } set { m_lBalPOA = value; } }
        public long DPQty
        { get { return m_lDPQty; } set { m_lDPQty = value; } }
        public long BalanceUnderStlBought
        { get { return m_lBalanceUnderStlBought; } set { m_lBalanceUnderStlBought = value; } }
        public long BalanceUnderStlSold 
        { get { return m_lBalanceUnderStlSold; } set { m_lBalanceUnderStlSold = value; } }
        /// <summary>
        /// BalNetQty is stored as given; it is not derived here from the bought and sold balances.
        /// </summary>
        public long BalNetQty 
        { get { return m_lBalNetQty; } set { m_lBalNetQty = value; } }
        public long BalMktValue 
        { get { return m_llBalMktValue; } set { m_llBalMktValue = value; } }
        public long LmtNetAvailOrBlkUnderStl 
        { get { return m_lLmtNetAvailOrBlkUnderStl; } set { m_lLmtNetAvailOrBlkUnderStl = value; } }
        public long LmtFreeStkMargin 
        { get { return m_lLmtFreeStkMargin; } set { m_lLmtFreeStkMargin = value; } }
        public string ShortSellFlag 
        { get { return m_sShortSellFlag; } set { m_sShortSellFlag = value; } }
    }
}
