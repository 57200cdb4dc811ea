namespace FenbeNor.Interfaces
{
    /// <summary>
    /// A grid row that can tell whether its instrument is a currency, so the grid formats its
    /// prices with the active language's currency format (TxCustomDataFormat).
    /// </summary>
    public interface ICurrencyFinder
    {
        bool IsCurrency { get; set; }

        string UniqueSymbol { get; set; }
    }
}
