/*
 * Two serializable data holders: a wrapper around a string-keyed dictionary of MarketWatchTheme,
 * and a name paired with a file path. The dictionary is created empty, so ThemeMaster is non-null
 * until it is reassigned.
 */
using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class MarketWatchThemeWrapper 
    {
        private SerializableDictionary<string, MarketWatchTheme> _themeMaster = new SerializableDictionary<string, MarketWatchTheme>();
        public SerializableDictionary<string, MarketWatchTheme> ThemeMaster
        {
            get {return _themeMaster;}
            set {_themeMaster = value;}
        }
    }

    [Serializable]
    public class MarketwatchDetails
    {
        private string _name;
        private string _filePath;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
    }
}
