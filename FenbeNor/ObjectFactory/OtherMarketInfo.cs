/*
 * Holds the state of one other market: its identity, mode and state, the last sequence number
 * seen, subscription and cache flags, a subscription count and a list of mismatched objects. Each
 * property reads and writes its field directly, with no checks or side effects.
 */
using System;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    public class OtherMarketInfo : BaseObject
    {
        private OtherMarket m_OtherMarket;
        private OtherMarketMode m_OtherMarketMode;
        private OtherMarketState m_OtherMarketState;
        /// <summary>
        /// Starts at 0, and the setter accepts any value, so nothing here makes sequence numbers
        /// only increase.
        /// </summary>
        private long m_LastSequenceNo;
        private bool m_Subcribed;
        private bool m_CacheBuild;
        private bool m_StreamSubcribed;
        /// <summary>
        /// A 16-bit count, so it holds values from -32768 to 32767. Nothing here bounds it or links
        /// it to the Subcribed flag.
        /// </summary>
        private Int16 m_NoOfSubcribtions;
        /// <summary>
        /// Created along with the object, so MismatchList starts empty rather than null. The setter
        /// can still replace it with any list, null included.
        /// </summary>
        private List<BaseObject> m_MismatchList = new List<BaseObject>();
        /// <summary>
        /// Starts as false, like the other flags, until a caller sets it.
        /// </summary>
        private bool _isBookOpened;

        public OtherMarketState OtherMarketState
        {
            get { return m_OtherMarketState; }
            set { m_OtherMarketState = value; }
        }

        public OtherMarket OtherMarket
        {
            get { return m_OtherMarket; }
            set { m_OtherMarket = value; }
        }

        public OtherMarketMode OtherMarketMode
        {
            get { return m_OtherMarketMode; }
            set { m_OtherMarketMode = value; }
        }

        public long LastSequenceNo
        {
            get { return m_LastSequenceNo; }
            set { m_LastSequenceNo = value; }
        }

        public bool Subcribed
        {
            get { return m_Subcribed; }
            set { m_Subcribed = value; }
        }

        public bool CacheBuild
        {
            get { return m_CacheBuild; }
            set { m_CacheBuild = value; }
        }

        public bool StreamSubcribed
        {
            get { return m_StreamSubcribed; }
            set { m_StreamSubcribed = value; }
        }

        public Int16 NoOfSubcribtions
        {
            get { return m_NoOfSubcribtions; }
            set { m_NoOfSubcribtions = value; }
        }

        public List<BaseObject> MismatchList
        {
            get { return m_MismatchList; }
            set { m_MismatchList = value; }
        }

        public bool IsBookOpened
        {
            get { return _isBookOpened; }
            set { _isBookOpened = value; }
        }
    }
}
