/*
 * Callback signature whose single object argument defaults to null.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate  void MarketStatsChanged(object Data = null);
}
