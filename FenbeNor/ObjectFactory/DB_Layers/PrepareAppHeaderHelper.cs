/*
 * Carries three strings for building an application header: a facility, a class type, and the name
 * of a source field.
 */
using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class PrepareAppHeaderHelper
    {
        private string _faciltiy;
        private string _classType;
        private string _sourceField;

        /// <summary>
        /// The facility and class type start empty, and the source field defaults to ClientID until
        /// a caller sets another name.
        /// </summary>
        public PrepareAppHeaderHelper()
        {
            _faciltiy = string.Empty;
            _classType = string.Empty;
            _sourceField = "ClientID";
        }

        public string Faciltiy
        {
            get { return _faciltiy; }
            set { _faciltiy = value; }
        }

        public string ClassType
        {
            get { return _classType; }
            set { _classType = value; }
        }

        public string SourceField
        {
            get { return _sourceField; }
            set { _sourceField = value; }
        }
    }
}
