using System;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Class TxDateComparer. (Custom Comparer for dates stored in string objects)
    /// </summary>
    public class TxDateComparer : System.Collections.Generic.IComparer<string>
    {
        /// <summary>
        /// Only the format given to the constructor is used; a null format makes every parse fail,
        /// so every comparison falls back to ordinal text order.
        /// </summary>
        private string _format = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="TxDateComparer" /> class.
        /// </summary>
        /// <param name="DateFormat">The date format.</param>
        public TxDateComparer(string DateFormat)
        {
            this._format = DateFormat;
        }

        #region IComparer<string> Members

        /// <summary>
        /// Compares the specified x.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns>System.Int32.</returns>
        public int Compare(string x, string y)
        {
            // An unreadable value sorts before a readable one whatever the argument order; two
            // unreadable values are compared as ordinal text, so Compare("bad","bad") gives 0.
            int output = -1;
            try
            {
                // Parsing uses the invariant culture, so month and day names in the format must be
                // in English regardless of the machine's culture settings.
                DateTime dt, dt1;
                bool okX = DateTime.TryParseExact(x, this._format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt);
                bool okY = DateTime.TryParseExact(y, this._format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt1);
                // Ordering is by parsed date and time, not by the text, so "9/1/2020" sorts before
                // "10/1/2020" under "M/d/yyyy".
                if (okX && okY)
                    output = dt.CompareTo(dt1);
                else if (okX == okY)
                    output = string.CompareOrdinal(x, y);
                else
                    output = okX ? 1 : -1;
            }
            catch
            {
                //Ignore Exception
            }

            return output;
        }

        #endregion
    }

    public class MarginGroupInfo:BaseObject
    {
        public List<MarginGroupDetails> MarginDetails
        {
            get
            {
                return m_MarginDetails;
            }
            set
            {
                m_MarginDetails = value;
            }
        }

        /// <summary>
        /// Starts as an empty list, but the setter accepts null.
        /// </summary>
        private List<MarginGroupDetails> m_MarginDetails = new List<MarginGroupDetails>();
       
        private long m_lMarginGroupNo;
        public long MarginGroupNo
        {
            get
            {
                return m_lMarginGroupNo;
            }
            set
            {
                m_lMarginGroupNo = value;
            }
        }
    }

    public class MarginGroupDetails
    {
        #region Private Variables

        private string m_sExDestination;
        private string m_sProduct;

        #endregion

        #region Public Properties
       
        public string ExDestination
        {
            get
            {
                return m_sExDestination;
            }
            set
            {
                m_sExDestination = value;
            }
        }
        public string Product
        {
            get
            {
                return m_sProduct;
            }
            set
            {
                m_sProduct = value;
            }
        }
        #endregion
    }
}
