namespace FenbeNor.BaseControls.Enums
{
    /// <summary>
    /// Instrument status codes that the symbol combos filter on (StockInfo.Status): A is active.
    /// </summary>
    public enum EnumSecurityType
    {
        A
    }
}
