/*
 * Serializable holders for menu entries kept in a two-level string-keyed dictionary, and for a
 * group of column names that share one size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class TxMenuMaster
    {
        /// <summary>
        /// The outer dictionary starts empty. An inner dictionary must be created and stored under
        /// a new outer key before any entries can go into it.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<string, FenbeNorMenuMaster>> m_Menu = new SerializableDictionary<string, SerializableDictionary<string, FenbeNorMenuMaster>>();
        public SerializableDictionary<string, SerializableDictionary<string, FenbeNorMenuMaster>> Menu
        {
            get
            {
                return m_Menu;
            }
            set
            {
                m_Menu = value;
            }
        }
    }

    [Serializable]
    public class MergedColums
    {
        /// <summary>
        /// Size.Empty is 0 by 0, and ColumnSize reports it until a size is set.
        /// </summary>
        private Size _columnSize = Size.Empty;
        private List<string> _columns = new List<string>();

        public Size ColumnSize
        {
            get { return _columnSize; }
            set { _columnSize = value; }
        }

        public List<string> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }
    }
}
