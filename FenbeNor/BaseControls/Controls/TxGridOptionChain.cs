namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The option chain grid: the application grid TxGrid.
    /// </summary>
    public class TxGridOptionChain : TxGrid
    {
    }
}
