using System.Linq;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// indicator define provides a mechanism for referring the performence of a stock on a periodic basis.
    /// </summary>
    public enum Indicator
    {
        /// <summary>
        /// Up indicates the stock is up from its previous value.
        /// </summary>
        Up,

        /// <summary>
        /// Down indicates the stock is down from its previous value.
        /// </summary>
        Down,

        /// <summary>
        /// Same indicates the stock is at same  from its previous value.
        /// </summary>
        Same,

        /// <summary>
        /// None indicates the stock has no history.
        /// </summary>
        None,
    }
}
