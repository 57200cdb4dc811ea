/*
 * Carries a request type string and last-seen date and time pairs for index, news and market news,
 * each value stored as a 64-bit integer. The accessors only copy values in and out, so the
 * encoding of each date and time is left to whoever fills and reads the request.
 */
using System;

namespace FenbeNor.ObjectFactory.MarketDetails
{
   public class IndexInfoRequest : BaseObject
    {

       /// <summary>
       /// The fields are declared long and exposed as Int64, which is the same type, so no
       /// conversion happens between them. Each date has a separate time field, and nothing here
       /// combines the two.
       /// </summary>
       private string m_RequestType;
       private long m_lLastIndexDate;
       private long m_lLastIndexTime;
       private long m_lLastNewsDate;
       private long m_lLastNewsTime;
       private long m_lLastMarketNewsDate;
       private long m_lLastMarketNewsTime;

       
       
        public string RequestType
        {
            get { return m_RequestType; }
            set { m_RequestType = value; }
        }
        public Int64 LastIndexDate
        {
            set { m_lLastIndexDate = value; }
            get { return m_lLastIndexDate; }
        }

        public Int64 LastIndexTime
        {
            set { m_lLastIndexTime = value; }
            get { return m_lLastIndexTime; }
        }


        public Int64 LastNewsDate
        {
            set { m_lLastNewsDate = value; }
            get { return m_lLastNewsDate; }
        }

        public Int64 LastNewsTime
        {
            set { m_lLastNewsTime = value; }
            get { return m_lLastNewsTime; }
        }

        public Int64 LastMarketNewsDate
        {
            set { m_lLastMarketNewsDate = value; }
            get { return m_lLastMarketNewsDate; }
        }

        public Int64 LastMarketNewsTime
        {
            set { m_lLastMarketNewsTime = value; }
            get { return m_lLastMarketNewsTime; }
        }


    }
}
