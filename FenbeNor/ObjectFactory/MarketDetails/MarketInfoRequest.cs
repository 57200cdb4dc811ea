/*
 * Carries a market information request: header values held in plain properties and an ordered list
 * of product requests that callers append to and later read back by position.
 */
using System;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class MarketInfoRequest : BaseObject
    {

        private String m_CIFCode;
        private String m_RequestType;
        /// <summary>
        /// Set on its own; nothing here keeps it equal to the number of products added.
        /// </summary>
        private short m_NoOfProducts;
        private long m_TransDate;
        private long m_TransTime;
        private List<ProductRequest> ProductList;

        public MarketInfoRequest()
        {
            // Created up front so AddProductList works without a separate setup step.
            ProductList = new List<ProductRequest>();
        }

        public String CIFCode
        {
            get { return m_CIFCode; }
            set { m_CIFCode = value; }
        }

        public String RequestType
        {
            get { return m_RequestType; }
            set { m_RequestType = value; }
        }

        public short NoOfProducts
        {
            get { return m_NoOfProducts; }
            set { m_NoOfProducts = value; }
        }

        public long TransDate
        {
            get { return m_TransDate; }
            set { m_TransDate = value; }
        }

        public long TransTime
        {
            get { return m_TransTime; }
            set { m_TransTime = value; }
        }

        public void AddProductList(ProductRequest lproduct)
        {
            // Appends in call order, so the first product added is read back at index 0.
            ProductList.Add(lproduct);
        }

        public BaseObject GetObjectFromList(int lIndex)
        {
            // Indexes the list directly, so an index below 0 or at or past the count of added
            // products throws ArgumentOutOfRangeException.
            return ProductList[lIndex];
        }
    }
}
