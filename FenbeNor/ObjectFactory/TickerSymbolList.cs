using System;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// One symbol of the ticker filter lists (CacheManager.NormalTickerSymbolList and
    /// RollingTickerSymbolList, saved to TickerSymbolList.xml). Like IndexTickerSymbolList, two
    /// entries are equal when their UniqueSymbol matches, so a new entry built from a trade is found
    /// in the saved list.
    /// </summary>
    [Serializable]
    public class TickerSymbolList : IEquatable<TickerSymbolList>
    {
        string _symbol;
        string _uniqueSymbol;

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        public string UniqueSymbol
        {
            get { return _uniqueSymbol; }
            set { _uniqueSymbol = value; }
        }

        public bool Equals(TickerSymbolList other)
        {
            if (other != null && _uniqueSymbol == other._uniqueSymbol)
            {
                return true;
            }
            return false;
        }
    }
}
