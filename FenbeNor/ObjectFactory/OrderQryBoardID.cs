namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Values follow declaration order from zero and include the AL member for all boards.
    /// </summary>
    public enum OrderQryBoardID
    {
        /// <summary>
        /// Secondary Market Order Board Period
        /// </summary>
        [StringValue("Normal")]
        NR,
        /// <summary>
        /// Spot Order Board Period
        /// </summary>
        [StringValue("Spot")]
        SP,

        /// <summary>
        /// Odd-Lot Order Board OrderStatus Period
        /// </summary>
        [StringValue("Oddlot")]
        OD,

        /// <summary>
        /// Bulk Order Order Board Period
        /// </summary>
        [StringValue("BULK")]
        BK,

        /// <summary>
        /// Auction Order Order Board Period
        /// </summary>
        [StringValue("AUCTION")]
        AU,

        /// <summary>
        /// Foriegn Negotiated Order Board Period
        /// </summary>
        [StringValue("FRNEG")]
        FR,

        /// <summary>
        /// Block Deal Order Board Period
        /// </summary>
        [StringValue("Block Trade")]
        CR,

        /// <summary>
        /// All Order Board Period
        /// </summary>
        [StringValue("All")]
        AL,

        /// <summary>
        /// Market Order Board Period
        /// </summary>
        [StringValue("Market")]
        M,

        /// <summary>
        /// BigLot Order Board Period
        /// </summary>
        [StringValue("Big Lot")]
        BL,

        /// <summary>
        /// AON Order Board Period
        /// </summary>
        [StringValue("AON")]
        AN,

        /// <summary>
        /// SME Order Board Period
        /// </summary>
        [StringValue("SME")]
        SM,

        /// <summary>
        /// ATB Order Board Period
        /// </summary>
        [StringValue("ATB")]
        AT,
        INX,
        CBLK,
        OM,
        OM_IPO,
        DM,
        DM_IPO,
        CM,
        BOND_OM,
        BOND_DM
    }
}
