using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// Master class for UIParent 
    /// </summary>
    [Serializable]
    public class UIParentMaster
    {
        /// <summary>
        /// Created with the object so a fresh master always has an empty map; the setter can still
        /// replace it with null.
        /// </summary>
        private SerializableDictionary<string, UIParent> m_UIMaster = new SerializableDictionary<string, UIParent>();

        /// <summary>
        /// Gets or sets UIMaster
        /// </summary>
        public SerializableDictionary<String, UIParent> UIMaster
        {
            get { return m_UIMaster; }
            set { m_UIMaster = value; }
        }
    }
}
