/*
 * Pairs a BaseObject with a message size and a sequence number. The class is internal, so only
 * code in the same assembly can use it.
 */
using System;

namespace FenbeNor.ObjectFactory
{
    internal class _MapInfo
    {
        /// <summary>
        /// Null until set, because no constructor assigns it.
        /// </summary>
        private BaseObject m_Object;
        private long m_MessageSize;
        private long m_SequenceNo;

        public BaseObject Object
        {
            get { return m_Object; }
            set { m_Object = value; }
        }

        public long MessageSize
        {
            get { return m_MessageSize; }
            set { m_MessageSize = value; }
        }

        public long SequenceNo
        {
            get { return m_SequenceNo; }
            set { m_SequenceNo = value; }
        }
    }
}
