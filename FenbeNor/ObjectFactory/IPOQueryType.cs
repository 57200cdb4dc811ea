namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Values follow declaration order from zero, so a member inserted in the middle changes the
    /// value of every later query type, and any stored or transmitted number would then point at
    /// another query.
    /// </summary>
    public enum IPOQueryType
    {
        /// <summary>
        /// Detail
        /// </summary>
        Detail,

        /// <summary>
        /// Summary
        /// </summary>
        Summary,

        /// <summary>
        /// Holdings
        /// </summary>
        Holdings,

        /// <summary>
        /// Accounting
        /// </summary>
        Accounting,

        /// <summary>
        /// BidDetail
        /// </summary>
        BidDetail,

        /// <summary>
        /// HoldPurchase
        /// </summary>
        HoldPurchase,

        /// <summary>
        /// HoldOthers
        /// </summary>
        HoldOthers,

        /// <summary>
        /// FamilyHolding
        /// </summary>
        FamilyHolding,

        /// <summary>
        /// HoldRemapQuery
        /// </summary>
        HoldRemapQuery,

        /// <summary>
        /// HoldRemapProc
        /// </summary> 
        HoldRemapProc,

        /// <summary>
        /// DisCardDup
        /// </summary>
        DisCardDup,

        /// <summary>
        /// ReCalc
        /// </summary>
        ReCalc,

        /// <summary>
        /// DisCardDet
        /// </summary>
        DisCardDet,

        /// <summary>
        /// SIPTxns
        /// </summary>
        SIPTxns,

        /// <summary>
        /// SystOrders
        /// </summary>
        SystOrders,

        /// <summary>
        /// SystCancel
        /// </summary>
        SystCancel,

        /// <summary>
        /// STPTxns
        /// </summary>
        STPTxns,

        /// <summary>
        /// SWPTxns
        /// </summary>
        SWPTxns,

        /// <summary>
        /// Ltiqhist
        /// </summary>
        Ltiqhist,

        /// <summary>
        /// LtiqTNone
        /// </summary>
        LtiqTNone,
    }
}
