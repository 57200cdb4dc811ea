/*
 * Describes a product request: a product, an exchange destination, a symbol count and a list of
 * StockRequest items that callers add one at a time or replace whole.
 */
using System;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class ProductRequest : BaseObject
    {
        public ProductRequest()
        {
            // Creating the list here lets AddSymbolList work on a new object without first calling
            // the StockObjects setter.
            SymbolList = new List<StockRequest>() ;
        }

        private String m_Product = null;
        public String Product
        {
            get { return m_Product; }
            set { m_Product = value; }
        }

        private String m_ExDestination = null;
        public String ExDestination
        {
            get { return m_ExDestination; }
            set { m_ExDestination = value; }
        }
        /// <summary>
        /// This count is set on its own, and nothing here keeps it equal to SymbolList.Count.
        /// </summary>
        private Int16 m_NoOfSymbols = 0;
        public Int16 NoOfSymbols
        {
            get { return m_NoOfSymbols; }
            set { m_NoOfSymbols = value; }
        }
        private List<StockRequest> SymbolList ;
        public void AddSymbolList( StockRequest lStockRequest)
        {
            SymbolList.Add(lStockRequest);
        }
        public BaseObject GetObjectFromList(int lIndex)
        {
            // An out-of-range index throws ArgumentOutOfRangeException instead of returning null.
            return SymbolList[lIndex];
        }
        public List<StockRequest> StockObjects
        {
            get { return SymbolList; }
            set { SymbolList = value; }
        }

    }
}
