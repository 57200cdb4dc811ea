/*
 * Serializable holder for a column panel height and a string-keyed dictionary of MergedColums
 * entries; the dictionary starts empty rather than null.
 */
using System;
using Dapfor.Net.Data;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class MergedColumsWrapper
    {
        /// <summary>
        /// -1 is the value reported before any height is assigned.
        /// </summary>
        private int _columnPanelHeight = -1;

        public int ColumnPanelHeight
        {
            get { return _columnPanelHeight; }
            set { _columnPanelHeight = value; }
        }
        

        private SerializableDictionary<string, MergedColums> _colums = new SerializableDictionary<string, MergedColums>();

        public SerializableDictionary<string, MergedColums> Colums
        {
            get { return _colums; }
            set { _colums = value; }
        }
    }
}
