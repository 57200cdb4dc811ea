namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// One sample row of the market watch settings' preview grid.
    /// </summary>
    public class DummyData
    {
        public string Symbol { get; set; }
        public double BuyPrice { get; set; }
        public long BuyQty { get; set; }
    }
}
