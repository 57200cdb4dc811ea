namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// OrderEntry_Baoard Status
    /// </summary>
    public enum OrderEntry_Board
    {
        /// <summary>
        /// NR Status
        /// </summary>
        [StringValue("NORMAL")]
        NR = 0,

        /// <summary>
        /// Odd Lot Status
        /// </summary>
        [StringValue("ODDLOT")]
        OD = 2,

        /// <summary>
        /// CR Status
        /// </summary>
        [StringValue("BLOCK")]
        CR = 3
    }
}
