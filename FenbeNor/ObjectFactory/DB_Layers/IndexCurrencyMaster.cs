/*
 * Holds two settings for an index: its name, empty by default, and whether a price divisor may be
 * applied, which defaults to true.
 */
using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class IndexCurrencyMaster
    {
        private string _indexName = string.Empty;
        private bool _allowPriceDivisor = true;

        public bool AllowPriceDivisor
        {
            get { return _allowPriceDivisor; }
            set { _allowPriceDivisor = value; }
        }

        public string IndexName
        {
            get { return _indexName; }
            set { _indexName = value; }
        }
    }
}
