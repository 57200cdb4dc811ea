namespace FenbeNor.ObjectFactory
{
    using System;
    using System.Collections.Generic;
    using Perst;

    #region TUICFGHelper

    /// <summary>
    /// TUICFG Persistent Helper Class
    /// </summary>
    public class TUICFGHelper : Persistent
    {
        /// <summary>
        /// Declared but never read in this class, so it sets no rule for lookups here.
        /// </summary>
        const short NOUICFG = -1;
        private Dictionary<String, List<TUICFG>> m_UICFGDictonary;
        private String m_KeyField;

        /// <summary>
        /// TUICFGHelper Constructor
        /// </summary>
        public TUICFGHelper()
        {
            m_UICFGDictonary = new Dictionary<string, List<TUICFG>>();
        }
        /// <summary>
        /// Getter/ Setter for KeyField Property
        /// </summary>
        public String KeyField
        {
            get { return m_KeyField; }
            set { m_KeyField = value; }
        }

        /// <summary>
        /// Adds to Dictionary List
        /// </summary>
        /// <param name="lFormName"></param>
        /// <param name="lUICFG"></param>
        public void AddtoUICFGList(String lFormName, TUICFG lUICFG)
        {
            List<TUICFG> lUICFGList = null;

            // Entries for one form name share a single list, and a repeated entry for that form is
            // added again, never replaced.
            if (m_UICFGDictonary.ContainsKey(lFormName))
            {
                lUICFGList = m_UICFGDictonary[lFormName];
                lUICFGList.Add(lUICFG);
                return;
            }
            else
            {
                lUICFGList = new List<TUICFG>();
                lUICFGList.Add(lUICFG);
                m_UICFGDictonary.Add(lFormName, lUICFGList);
            }
        }

        /// <summary>
        /// Returns the Generic List of TUICFG Objects based on the input Key
        /// (FormName) value
        /// </summary>
        /// <param name="lFormName"></param>
        public List<TUICFG> getEnumList(String lFormName)
        {
            // The indexer throws KeyNotFoundException for a form name that was never added; it
            // never returns null or an empty list.
            return m_UICFGDictonary[lFormName];
        }
    }

    #endregion
}
