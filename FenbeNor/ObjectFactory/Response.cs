/*
 * Collects response objects in RespList together with header values such as a record count, a
 * board, a response type and a last-modified date and time. GetRespObjectFromList removes each
 * item as it returns it, so the list drains as it is read.
 */
using System;
using System.Collections.Generic;
using FenbeNor.ObjectFactory;


namespace FenbeNor.ObjectFactory
{
    public class Response :BaseObject
    {
        /// <summary>
        /// The public field and RespCollectionList reach the same list.
        /// </summary>
        public List<BaseObject> RespList = new List<BaseObject>();

        public string m_EndOfBlock = null;
        public string EndOfBlock
        {
            get { return m_EndOfBlock; }
            set { m_EndOfBlock = value; }
        }

        /// <summary>
        /// Set on its own; adding or removing items does not change it.
        /// </summary>
        private Int16 m_NoofRecs = 0;
        public Int16 NoofRecs
        {
            get { return m_NoofRecs; }
            set { m_NoofRecs = value; }
        }
        private String m_sBoardID = null;
        public String BoardID
        {
            get { return m_sBoardID; }
            set { m_sBoardID = value; }
        }
        private String m_sResponseType = null;
        public String ResponseType
        {
            get { return m_sResponseType; }
            set { m_sResponseType = value; }
        }
        private Int64 m_lLastModifiedDate = 0;
        public Int64 LastModifiedDate
        {
            get { return m_lLastModifiedDate; }
            set { m_lLastModifiedDate = value; }
        }

        private Int64 m_lLastModifiedTime = 0;
        public Int64 LastModifiedTime
        {
            get { return m_lLastModifiedTime; }
            set { m_lLastModifiedTime = value; }
        }
        public void AddRespObjToList(BaseObject lRespObj)
        {
            RespList.Add(lRespObj);
        }
        public List<BaseObject> RespCollectionList
        {
            get { return RespList; }
            set { RespList = value; }
        }
        public virtual BaseObject GetRespObjectFromList(Int32 lIndex)
        {
            // An index at or past Count returns null, but a negative index passes this test and
            // the indexer throws.
            if (RespList.Count > lIndex)
            {
                BaseObject lObj = RespList[lIndex];
                // Removing shifts later items down. For example, with three items, three calls
                // with index 0 return them first to last.
                RespList.RemoveAt(lIndex);
                return lObj;
            }
            return null;
        }
        public void ClearRespObjectFromList()
        {

            // Removing from the end means no remaining item has to shift.
            for (int i = RespList.Count - 1; i >= 0; i--)
            {
                RespList.RemoveAt(i);
            }

        }
    }
}
