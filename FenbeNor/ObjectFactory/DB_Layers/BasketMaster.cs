/*
 * Holds a serializable basket record: a status that starts as "Active", a basket list that starts
 * empty, and a basket type that starts null. Each property reads or writes its field with no
 * checks.
 */
using System;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class BasketMaster
    {
        private string _status = "Active";
        private List<BasketInfo> _basketList = new List<BasketInfo>();
        private string _basketType;

        #region Public Properties

        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public List<BasketInfo> BasketList
        {
            get { return _basketList; }
            // Replaces the list object itself, so a reference taken from the getter earlier keeps
            // pointing at the old list.
            set { _basketList = value; }
        }

        public string BasketType
        {
            get
            {
                return _basketType;
            }
            set
            {
                _basketType = value;
            }
        }
        #endregion
    }
}
