using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// A saved market watch file: its theme, the internal layout string and the instruments.
    /// ScriptListToSave is what is written; CacheManager.LoadMarketWatchFile rebuilds
    /// ScriptListToLoad from the live instrument master after reading it.
    /// </summary>
    [Serializable]
    public class MarketWatchDataWrapper
    {
        private string m_ThemeName;
        private string m_InternalLayoutFile;
        private BindingList<InstrumentMaster> m_ScriptListToSave = new BindingList<InstrumentMaster>();
        private ThreadSafeBindingList<InstrumentMaster> m_ScriptListToLoad = new ThreadSafeBindingList<InstrumentMaster>();

        public string ThemeName
        {
            get { return m_ThemeName; }
            set { m_ThemeName = value; }
        }

        public string InternalLayoutFile
        {
            get { return m_InternalLayoutFile; }
            set { m_InternalLayoutFile = value; }
        }

        public BindingList<InstrumentMaster> ScriptListToSave
        {
            get { return m_ScriptListToSave; }
            set { m_ScriptListToSave = value; }
        }

        [XmlIgnore]
        public ThreadSafeBindingList<InstrumentMaster> ScriptListToLoad
        {
            get { return m_ScriptListToLoad; }
            set { m_ScriptListToLoad = value; }
        }
    }
}
