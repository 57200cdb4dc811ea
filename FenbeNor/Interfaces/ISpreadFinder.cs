namespace FenbeNor.Interfaces
{
    /// <summary>
    /// A grid row that can tell whether its instrument is a spread contract (TxCustomDataFormat).
    /// </summary>
    public interface ISpreadFinder
    {
        bool IsSpread { get; set; }
    }
}
