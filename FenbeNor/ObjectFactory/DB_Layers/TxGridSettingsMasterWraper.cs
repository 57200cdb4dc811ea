/*
 * Wraps a string-keyed SerializableDictionary of GridSettingsMaster entries in one serializable
 * object. The dictionary starts empty, and the setter can replace it.
 */
using System;

using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class TxGridSettingsMasterWraper
    {

        public SerializableDictionary<string, GridSettingsMaster> SettingsMaster
        {
            get { return m_GridMaster; }
            set { m_GridMaster = value; }
        }

        private SerializableDictionary<string, GridSettingsMaster> m_GridMaster = new SerializableDictionary<string, GridSettingsMaster>();

    }
}
