/*
 * Holds two values for a restore: a configuration key that is null until set, and a trade count
 * that starts at zero.
 */
using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class Restore
    {

        string _allTradeEndConfKey;
        int _allTradeCount;

        /// <summary>
        /// Both fields are set explicitly to the defaults the runtime would give them anyway.
        /// </summary>
        public Restore()
        {
            _allTradeEndConfKey = null;
            _allTradeCount = 0;

        }

        public string AllTradeEndConfKey
        {
            get { return _allTradeEndConfKey; }
            set { _allTradeEndConfKey = value; }
        }

        public int AllTradeCount
        {
            get { return _allTradeCount; }
            set { _allTradeCount = value; }
        }
    }
}
