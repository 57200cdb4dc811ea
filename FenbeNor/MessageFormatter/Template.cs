/*
 * Holds one XML template's name, ID and version, together with its top-level FieldList entries in
 * the order they were added. The constructor starts the list empty, and AddToList appends to
 * whichever list FiledList holds at that moment, so a list assigned through the setter is the one
 * that receives later additions.
 */
using System.Collections.Generic;

namespace FenbeNor.MessageFormatter
{
    public class Template
    {
        #region private vaiables
        private string m_templateName;
        private string m_ID;
        private string m_Ver;
        private List<FieldList> m_ObjFieldList;
        #endregion

        #region Constructor

        public Template()
        {
            m_ObjFieldList = new List<FieldList>();
        }
        #endregion

        # region public access properties

        public List<FieldList> FiledList
        {
            get { return m_ObjFieldList; }
            set { m_ObjFieldList = value; }
        }
        public string templateName
        {
            get { return m_templateName;}
            set { m_templateName = value;}
        }
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public string Version
        {
            get { return m_Ver;}
            set { m_Ver = value;}
        }
        #endregion
        #region Methods
        /// <summary>
        /// Adds the passed <c>FieldList</c> object to the parent <c>Template</c> object
        /// </summary>
        public void AddToList(object item)
        {
            FieldList LoFieldList = (FieldList)item;
            // The cast throws InvalidCastException for any object that is not a FieldList, while a
            // null item passes the cast and is stored as a null entry.
            m_ObjFieldList.Add((FieldList)item);
        }
        #endregion
    }
}
