namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Layout sizes shared by the tab controls.
    /// </summary>
    public static class TxLayoutConstants
    {
        /// <summary>
        /// Pixels added below the tab headers when a tab strip sizes itself to its headers, so
        /// the header border is not clipped.
        /// </summary>
        public const int TABHEADER = 4;
    }
}
