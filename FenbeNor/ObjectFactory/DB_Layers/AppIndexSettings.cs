/*
 * Holds serializable settings for two indexes, each paired with an exchange, plus a flag for a
 * classic index. Every property reads and writes its backing field with no checks.
 */
using System;


namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// Marked Serializable so formatters that require the attribute can write instances.
    /// </summary>
    [Serializable]
    public class AppIndexSettings
    {
        private string _indexOne;
        private string _indexOneExchange;
        private string _indexTwo;
        private string _indexTwoExchange;
        private bool _enableClassicIndex;


        public bool EnableClassicIndex
        {
            get { return _enableClassicIndex; }
            set { _enableClassicIndex = value; }
        }

        public string IndexTwo
        {
            get { return _indexTwo; }
            set { _indexTwo = value; }
        }   

        public string IndexOne
        {
            get { return _indexOne; }
            set { _indexOne = value; }
        }
       

        public string IndexOneExchange
        {
            get { return _indexOneExchange; }
            set { _indexOneExchange = value; }
        }

        public string IndexTwoExchange
        {
            get { return _indexTwoExchange; }
            set { _indexTwoExchange = value; }
        }

    }
}
