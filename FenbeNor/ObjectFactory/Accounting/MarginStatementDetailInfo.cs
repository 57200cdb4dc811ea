/*
 * Holds one account's margin statement figures and rebuilds the statement totals each time a
 * segment row is added. AddMarginStatementSegmentInfoList copies a segment's figures into
 * per-product fields, chosen by its product code. It then recomputes funds against cash, margin
 * held, margin sources, cash payables and margin usage from all stored fields. Totals are rebuilt
 * from fields rather than accumulated, so a second segment with the same product code replaces
 * that product's figures instead of adding to them. Values set directly through properties, such
 * as option premiums, credits and MTM notional loss, enter the totals only on the next segment
 * add.
 */
#region "Imports"

using Dapfor.Net.Data;

using System.ComponentModel;
#endregion

namespace FenbeNor.ObjectFactory.Accounting
{
    /// <summary>
    /// An instance can also hold other instances in MarginStatementInfoList, so one object can
    /// serve as a statement header carrying detail rows.
    /// </summary>
    public class MarginStatementDetailInfo : BaseObject
    {
        #region Variables


        /// <summary>
        /// These fields are public as well as wrapped by properties, and neither path recomputes
        /// any total; writing them takes effect only when the next segment is added.
        /// </summary>
        public string m_sViewType;
        public double m_lClosingBalance, m_lMarginFundAgainstCash, m_lEQSalesProceeds, m_lOptionPremiumReceived;
        public double m_lCreditAgainstTodaySale, m_lCreditAgainstCollatorals, m_lAdditionalCredits;
        public double m_lAdditioalStockMargins, m_lEQPurchases, m_lOptionPremiumPaid, m_lMTMNotionalLoss;
        public short m_shNoOfSections, m_shNoOfRecords;
        private string m_sMargins;
        /// <summary>
        /// Per-product gains, losses, sales and purchases, plus the derived totals; MarginSources,
        /// CashPayables and MarginUsage are overwritten on every segment add, so values set through
        /// their setters do not survive one.
        /// </summary>
        private double m_lMarginSources, m_lCashPayables, m_lEquityTradingGains, m_lDebtTradingGains, m_lEquityDerivativeTradingGains, m_lCurrencyDerivativeTradingGains, m_lCommodityDerivativeTradingGains, m_lMarginUsage, m_lEquityTradingLosses, m_lDebtTradingLosses, m_lEquityDerivativeTradingLosses, m_lCurrencyDerivativeTradingLosses, m_lCommodityDerivativeTradingLosses, m_lDebtSalesProceeds, m_lDebtPurchases;
        // set margin heald to details
        private double m_lMarginHeld, m_lEquityMarginHeld, m_lDebtMarginHeld, m_lDerivativeMarginHeld, m_lCurrencyMarginHeld, m_lCommodityMarginHeld;
        private string m_sCashLink;
        private string _showStockMarginDetails;
        public string ShowStockMarginDetails
        {
            get { return _showStockMarginDetails; }
            set { _showStockMarginDetails = value; }
        }

        /// <summary>
        /// Receives every segment passed to AddMarginStatementSegmentInfoList, including duplicates
        /// and segments whose product code matches none of the handled codes.
        /// </summary>
        private BindingList<MarginStatementSegmentInfo> m_MarginStatementSegmentInfoList;

        public BindingList<MarginStatementSegmentInfo> MarginStatementSegmentInfoList
        {
            get { return m_MarginStatementSegmentInfoList; }
            set { m_MarginStatementSegmentInfoList = value; }
        }
        private BindingList<MarginStatementDetailInfo> m_MarginStatementInfoList;

        public BindingList<MarginStatementDetailInfo> MarginStatementInfoList
        {
            get { return m_MarginStatementInfoList; }
            set { m_MarginStatementInfoList = value; }
        }


        #endregion

        #region Constructor
        /// <summary>
        /// Both lists are created here so the add and clear methods have a list to work on, unless
        /// a list property is later set to null.
        /// </summary>
        public MarginStatementDetailInfo()
        {
            m_MarginStatementSegmentInfoList = new BindingList<MarginStatementSegmentInfo>();
            m_MarginStatementInfoList = new BindingList<MarginStatementDetailInfo>();
        }
        #endregion
        #region "Properties"

        public double ClosingBalance
        {
            get { return m_lClosingBalance; }
            set { m_lClosingBalance = value; }
        }

        public double MarginFundAgainstCash
        {
            get { return m_lMarginFundAgainstCash; }
            set { m_lMarginFundAgainstCash = value; }
        }


        public double EquitySalesProceeds
        {
            get { return m_lEQSalesProceeds; }
            set { m_lEQSalesProceeds = value; }
        }
        public double OptionPremiumReceived
        {
            get { return m_lOptionPremiumReceived; }
            set { m_lOptionPremiumReceived = value; }
        }
        public double CreditAgainstTodaySale
        {
            get { return m_lCreditAgainstTodaySale; }
            set { m_lCreditAgainstTodaySale = value; }
        }
        public double CreditAgainstCollatorals
        {
            get { return m_lCreditAgainstCollatorals; }
            set { m_lCreditAgainstCollatorals = value; }
        }
        public double AdditionalCredits
        {
            get { return m_lAdditionalCredits; }
            set { m_lAdditionalCredits = value; }
        }
        public double AdditioalStockMargins
        {
            get { return m_lAdditioalStockMargins; }
            set { m_lAdditioalStockMargins = value; }
        }
        public double EQPurchases
        {
            get { return m_lEQPurchases; }
            set { m_lEQPurchases = value; }
        }
        public double OptionPremiumPaid
        {
            get { return m_lOptionPremiumPaid; }
            set { m_lOptionPremiumPaid = value; }
        }
        /// <summary>
        /// Added straight into MarginUsage on the next segment add, so it should be set before
        /// segments are loaded.
        /// </summary>
        [Field(" MTM Notional Loss Booked")]
        public double MTMNotionalLoss
        {
            get { return m_lMTMNotionalLoss; }
            set { m_lMTMNotionalLoss = value; }
        }

        public short NoOfSections
        {
            get { return m_shNoOfSections; }
            set { m_shNoOfSections = value; }
        }
        public string Margins
        {
            get { return m_sMargins; }
            set { m_sMargins = value; }
        }

        public double EquityTradingGains
        {
            get { return m_lEquityTradingGains; }
            set { m_lEquityTradingGains = value; }
        }
        public double DebtTradingGains
        {
            get { return m_lDebtTradingGains; }
            set { m_lDebtTradingGains = value; }
        }
        public double EquityDerivativeTradingGains
        {
            get { return m_lEquityDerivativeTradingGains; }
            set { m_lEquityDerivativeTradingGains = value; }
        }
        public double CurrencyDerivativeTradingGains
        {
            get { return m_lCurrencyDerivativeTradingGains; }
            set { m_lCurrencyDerivativeTradingGains = value; }
        }
        public double CommodityDerivativeTradingGains
        {
            get { return m_lCommodityDerivativeTradingGains; }
            set { m_lCommodityDerivativeTradingGains = value; }
        }
        public double EquityTradingLosses
        {
            get { return m_lEquityTradingLosses; }
            set { m_lEquityTradingLosses = value; }
        }
        public double DebtTradingLosses
        {
            get { return m_lDebtTradingLosses; }
            set { m_lDebtTradingLosses = value; }
        }
        public double EquityDerivativeTradingLosses
        {
            get { return m_lEquityDerivativeTradingLosses; }
            set { m_lEquityDerivativeTradingLosses = value; }
        }
        public double CurrencyDerivativeTradingLosses
        {
            get { return m_lCurrencyDerivativeTradingLosses; }
            set { m_lCurrencyDerivativeTradingLosses = value; }
        }
        public double CommodityDerivativeTradingLosses
        {
            get { return m_lCommodityDerivativeTradingLosses; }
            set { m_lCommodityDerivativeTradingLosses = value; }
        }
        /// <summary>
        /// Recomputed as funds against cash plus both credit figures whenever a segment is added.
        /// </summary>
        public double MarginSources
        {
            get { return m_lMarginSources; }
            set { m_lMarginSources = value; }
        }
        /// <summary>
        /// Recomputed as margin held plus cash payables plus MTM notional loss whenever a segment
        /// is added.
        /// </summary>
        public double MarginUsage
        {
            get { return m_lMarginUsage; }
            set { m_lMarginUsage = value; }
        }
        public double CashPayables
        {
            get { return m_lCashPayables; }
            set { m_lCashPayables = value; }
        }
        // published margin heald in header details
        public double MarginHeld
        {
            get { return m_lMarginHeld; }
            set { m_lMarginHeld = value; }
        }
        public double DebtSalesProceeds
        {
            get { return m_lDebtSalesProceeds; }
            set { m_lDebtSalesProceeds = value; }
        }
        public double DebtPurchases
        {
            get { return m_lDebtPurchases; }
            set { m_lDebtPurchases = value; }
        }
        public double EquityMarginHeld
        {
            get { return m_lEquityMarginHeld; }
            set { m_lEquityMarginHeld = value; }
        }
        public double DebtMarginHeld
        {
            get { return m_lDebtMarginHeld; }
            set { m_lDebtMarginHeld = value; }
        }
        public double DerivativeMarginHeld
        {
            get { return m_lDerivativeMarginHeld; }
            set { m_lDerivativeMarginHeld = value; }
        }
        public double CurrencyMarginHeld
        {
            get { return m_lCurrencyMarginHeld; }
            set { m_lCurrencyMarginHeld = value; }
        }
        public double CommodityMarginHeld
        {
            get { return m_lCommodityMarginHeld; }
            set { m_lCommodityMarginHeld = value; }
        }
        public string CashLink
        {
            get { return m_sCashLink; }
            set { m_sCashLink = value; }
        }
        public string ViewType
        {
            get { return m_sViewType; }
            set { m_sViewType = value; }
        }

        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }
        /// <summary>
        /// Example with only an equity segment (product "5") carrying sales 1000, purchases 400,
        /// gain 200, loss 50 and margin held 300, with today's-sale credit 100 and all other inputs
        /// zero: funds against cash = 1000 + 200 = 1200, margin sources = 1200 + 100 = 1300, cash
        /// payables = 400 + 50 = 450, margin held = 300, margin usage = 300 + 450 + 0 = 750.
        /// </summary>
        public void AddMarginStatementSegmentInfoList(MarginStatementSegmentInfo lMarginStatementSegmentInfo)
        {

            // Product codes are compared as exact strings. A code matching none of the five
            // branches changes no per-product field, but the totals are still recomputed and the
            // segment is still appended.
            if (lMarginStatementSegmentInfo.Product == "2")// Commodity Derivatives
            {
                m_lCommodityDerivativeTradingGains = lMarginStatementSegmentInfo.TradingGain;
                m_lCommodityDerivativeTradingLosses = lMarginStatementSegmentInfo.TradingLoss;
                m_lCommodityMarginHeld = lMarginStatementSegmentInfo.MarginHeld;
            }

            if (lMarginStatementSegmentInfo.Product == "4")// Currency Derivatives
            {
                m_lCurrencyDerivativeTradingGains = lMarginStatementSegmentInfo.TradingGain;
                m_lCurrencyDerivativeTradingLosses = lMarginStatementSegmentInfo.TradingLoss;
                m_lCurrencyMarginHeld = lMarginStatementSegmentInfo.MarginHeld;
            }

            if (lMarginStatementSegmentInfo.Product == "5")// Equity
            {
                m_lEQSalesProceeds = lMarginStatementSegmentInfo.EquitySalesProceeds;
                m_lEQPurchases = lMarginStatementSegmentInfo.EQPurchases;
                m_lEquityTradingGains = lMarginStatementSegmentInfo.TradingGain;
                m_lEquityTradingLosses = lMarginStatementSegmentInfo.TradingLoss;
                m_lEquityMarginHeld = lMarginStatementSegmentInfo.MarginHeld;
            }
            // Debt rows reuse the segment's EquitySalesProceeds and EQPurchases values as the debt
            // sale and purchase amounts.
            if (lMarginStatementSegmentInfo.Product == "9")//Debt
            {
                m_lDebtSalesProceeds = lMarginStatementSegmentInfo.EquitySalesProceeds;
                m_lDebtPurchases = lMarginStatementSegmentInfo.EQPurchases;
                m_lDebtTradingGains = lMarginStatementSegmentInfo.TradingGain;
                m_lDebtTradingLosses = lMarginStatementSegmentInfo.TradingLoss;
                m_lDebtMarginHeld = lMarginStatementSegmentInfo.MarginHeld;
            }
            // Equity derivative margin lands in DerivativeMarginHeld, the only margin held field
            // without a product word in its name.
            if (lMarginStatementSegmentInfo.Product == "13")// Equity Derivatives
            {
                m_lEquityDerivativeTradingGains = lMarginStatementSegmentInfo.TradingGain;
                m_lEquityDerivativeTradingLosses = lMarginStatementSegmentInfo.TradingLoss;
                m_lDerivativeMarginHeld = lMarginStatementSegmentInfo.MarginHeld;
            }

            // Funds against cash: sales proceeds for equity and debt, option premium received, and
            // trading gains across all five products.
            m_lMarginFundAgainstCash = m_lEQSalesProceeds + m_lDebtSalesProceeds + m_lOptionPremiumReceived + m_lEquityTradingGains + m_lDebtTradingGains + m_lEquityDerivativeTradingGains + m_lCurrencyDerivativeTradingGains + m_lCommodityDerivativeTradingGains;
            m_lMarginHeld = m_lEquityMarginHeld + m_lDebtMarginHeld + m_lDerivativeMarginHeld + m_lCurrencyMarginHeld + m_lCommodityMarginHeld;
            m_lMarginSources = m_lMarginFundAgainstCash + CreditAgainstTodaySale + m_lCreditAgainstCollatorals;
            // Cash payables mirror the funds side: purchases for equity and debt, option premium
            // paid, and trading losses across all five products.
            m_lCashPayables = m_lEQPurchases + m_lDebtPurchases + m_lOptionPremiumPaid + m_lEquityTradingLosses + m_lDebtTradingLosses + m_lEquityDerivativeTradingLosses + m_lCurrencyDerivativeTradingLosses + m_lCommodityDerivativeTradingLosses;
            m_lMarginUsage = (m_lMarginHeld + m_lCashPayables)+m_lMTMNotionalLoss;
            // The segment is appended only after the totals are updated, so the list order is the
            // order in which segments were applied.
            m_MarginStatementSegmentInfoList.Add(lMarginStatementSegmentInfo);
        }

        /// <summary>
        /// Empties the segment list only; per-product fields and totals keep their values and are
        /// still counted by the next segment add.
        /// </summary>
        public void ClearMarginStatementSegmentInfoList()
        {
            m_MarginStatementSegmentInfoList.Clear();
        }
        /// <summary>
        /// Appends a child detail row without touching any figure of this instance.
        /// </summary>
        public void AddMarginStatementInfoList(MarginStatementDetailInfo lMarginStatementDetailInfo)
        {
            MarginStatementInfoList.Add(lMarginStatementDetailInfo);
        }
        public void ClearMarginStatementInfoList()
        {
            MarginStatementInfoList.Clear();
        }


        #endregion
    }
}
