/*
 * Plain data holder for an index entry: four string fields behind pass-through properties and an
 * empty constructor, so every value starts null until set.
 */
#region Namespace inclusion
using System.Web;
using System.Xml.Serialization;
#endregion
namespace FenbeNor.ObjectFactory
{
    public class IndexMaster
    {
        private string _indexName;
        private string _uniqueSymbol;
        private string _exchange;
        private string _product;

        public string Product
        {
            get { return _product; }
            set { _product = value; }
        }
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }
        public string UniqueSymbol
        {
            get { return _uniqueSymbol; }
            set { _uniqueSymbol = value; }
        }
        public string IndexName
        {
            get { return _indexName; }
            set { _indexName = value; }
        }

        /// <summary>
        /// The explicit parameterless constructor does nothing beyond the default, leaving all four
        /// strings null.
        /// </summary>
        public IndexMaster()
        { }
    }
}
