/*
 * Holds one set of margin figures: thirteen signed 64-bit amounts, from ClosingBalance through
 * MTMNotionalLoss, plus a short section count. Each value sits in a public field behind a property
 * that passes reads and writes straight through. The class stores each amount as given and
 * computes no total, difference or net figure from them.
 */
namespace FenbeNor.ObjectFactory
{
    public class AccountsMarginDetailsInfo : BaseObject
    {
        /// <summary>
        /// The amounts are signed longs, so a negative value is kept as given; nothing here clamps,
        /// rounds or cross-checks them.
        /// </summary>
        public long m_llClosingBalance;
        public long m_llMarginFundAgainstCash;
        public long m_llEQSalesProceeds;
        public long m_llDTSalesProceeds;
        public long m_llOptionPremiumReceived;
        public long m_llCreditAgainstTodaySale;
        public long m_llCreditAgainstCollatorals;
        public long m_llAdditionalCredits; 
        public long m_llAdditioalStockMargins;
        public long m_llEQPurchases; 
        public long m_llDTPurchases; 
        public long m_llOptionPremiumPaid;
        public long m_llMTMNotionalLoss;

        /// <summary>
        /// NoOfSections is a short (at most 32767). It has no link to the amounts, so setting it
        /// changes nothing else.
        /// </summary>
        public short m_shNoOfSections;

        public long ClosingBalance
        {
            get { return m_llClosingBalance; }
            set { m_llClosingBalance = value; }
        }
        public long MarginFundAgainstCash
        {
            get { return m_llMarginFundAgainstCash; }
            set { m_llMarginFundAgainstCash = value; }
        }
        public long EQSalesProceeds
        {
            get { return m_llEQSalesProceeds; }
            set { m_llEQSalesProceeds = value; }
        }
        public long DTSalesProceeds
        {
            get { return m_llDTSalesProceeds; }
            set { m_llDTSalesProceeds = value; }
        }
        public long OptionPremiumReceived
        {
            get { return m_llOptionPremiumReceived; }
            set { m_llOptionPremiumReceived = value; }
        }
        public long CreditAgainstTodaySale
        {
            get { return m_llCreditAgainstTodaySale; }
            set { m_llCreditAgainstTodaySale = value; }
        }
        /// <summary>
        /// The property name keeps the same spelling as its field, CreditAgainstCollatorals. Code
        /// that binds by name must use that exact spelling.
        /// </summary>
        public long CreditAgainstCollatorals
        {
            get { return m_llCreditAgainstCollatorals; }
            set { m_llCreditAgainstCollatorals = value; }
        }
        public long AdditionalCredits
        {
            get { return m_llAdditionalCredits; }
            set { m_llAdditionalCredits = value; }
        }
        /// <summary>
        /// The property name AdditioalStockMargins matches its field letter for letter. Renaming it
        /// would break any binding or reflection that looks it up by that string.
        /// </summary>
        public long AdditioalStockMargins
        {
            get { return m_llAdditioalStockMargins; }
            set { m_llAdditioalStockMargins = value; }
        }
        public long EQPurchases
        {
            get { return m_llEQPurchases; }
            set { m_llEQPurchases = value; }
        }
        public long DTPurchases
        {
            get { return m_llDTPurchases; }
            set { m_llDTPurchases = value; }
        }
        public long OptionPremiumPaid
        {
            get { return m_llOptionPremiumPaid; }
            set { m_llOptionPremiumPaid = value; }
        }
        public long MTMNotionalLoss
        {
            get { return m_llMTMNotionalLoss; }
            set { m_llMTMNotionalLoss = value; }
        }
        public short NoOfSections
        {
            get { return m_shNoOfSections; }
            set { m_shNoOfSections = value; }
        }
    }
}
