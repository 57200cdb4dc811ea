/*
 * Wraps one serializable string-keyed dictionary of MergedColumsWrapper entries. It starts empty
 * rather than null.
 */
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    public class MergedColumsManager
    {
        public SerializableDictionary<string, MergedColumsWrapper> Colums
        {
            set
            { _colums = value; }
            get
            { return _colums; }
        }
        /// <summary>
        /// Initialized at declaration, so reads are non-null until a caller assigns null.
        /// </summary>
        private SerializableDictionary<string, MergedColumsWrapper> _colums = new SerializableDictionary<string, MergedColumsWrapper>();
    }
}
