/*
 * Holds one product mapping row: exchange, product, board, session, status, type and display
 * strings, plus an integer bit position, a short phase and an active flag. Each property carries a
 * Field attribute naming itself, and every setter stores its value before raising PropertyChanged
 * with that same name, so bound listeners refresh one property at a time. Unlike the custodian
 * record, the class has no base type and no Serializable attribute.
 */
#region Using Directives 

using System;
using System.ComponentModel;
using Dapfor.Net.Data;
#endregion

namespace FenbeNor.ObjectFactory.DB_Layers
{
    public class ProductMap : INotifyPropertyChanged
    {
        #region Private Variables
        /// <summary>
        /// Backing fields for the properties below; assigning them directly bypasses Notify and
        /// leaves listeners showing stale values.
        /// </summary>
        private string _ExchangeProduct;
        private int _BitPosition;
        private short _Phase;
        private bool _Active;
        private string _Exchange;
        private string _Product;
        private string _PhaseImage;
        private string _DisplayName;
        private string _Type;
        private string _Board;
        private string _Session;
        private string _StatusType;
        #endregion

        /// <summary>
        /// The name in Field and the one passed to Notify are separate literals; renaming the
        /// property means updating both, or listeners and field lookups keep the old name.
        /// </summary>
        [Field("Board")]
        public string Board
        {
            get { return _Board; }
            set
            {
                _Board = value;
                Notify("Board");
            }
        }

        [Field("Session")]
        public string Session
        {
            get { return _Session; }
            set
            {
                _Session = value;
                Notify("Session");
            }
        }
        [Field("StatusType")]
        public string StatusType
        {
            get { return _StatusType; }
            set
            {
                _StatusType = value;
                Notify("StatusType");
            }
        }
        [Field("Type")]
        public string Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                Notify("Type");
            }
        }

        [Field("ExchangeProduct")]
        public string ExchangeProduct
        {
            get { return _ExchangeProduct; }
            set
            {
                _ExchangeProduct = value;
                Notify("ExchangeProduct");
            }
        }
        [Field("DisplayName")]
        public string DisplayName
        {
            get { return _DisplayName; }
            set
            {
                _DisplayName = value;
                Notify("DisplayName");
            }
        }

        /// <summary>
        /// Stored as an int with no range check in the setter, so any value, including a negative
        /// one, is kept as given.
        /// </summary>
        [Field("BitPosition")]
        public int BitPosition
        {
            get { return _BitPosition; }
            set
            {
                _BitPosition = value;
                Notify("BitPosition");
            }
        }

        /// <summary>
        /// Declared as short, so a caller holding an int must cast it, and values outside -32768 to
        /// 32767 cannot be stored.
        /// </summary>
        [Field("Phase")]
        public short Phase
        {
            get { return _Phase; }
            set
            {
                _Phase = value;
                Notify("Phase");
            }
        }

        [Field("Active")]
        public bool Active
        {
            get { return _Active; }
            // Notify fires on every assignment, so setting Active to its current value still
            // raises an event.
            set
            {
                _Active = value;
                Notify("Active");
            }
        }

        [Field("Exchange")]
        public string Exchange
        {
            get { return _Exchange; }
            set
            {
                _Exchange = value;
                Notify("Exchange");
            }
        }


        [Field("Product")]
        public string Product
        {
            get { return _Product; }
            set
            {
                _Product = value;
                Notify("Product");
            }
        }

        [Field("PhaseImage")]
        public string PhaseImage
        {
            get { return _PhaseImage; }
            set
            {
                _PhaseImage = value;
                Notify("PhaseImage");
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When nothing has subscribed the event is null and the call does nothing; otherwise each
        /// handler receives this object and the given property name.
        /// </summary>
        private void Notify(string Name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Name));
            }
        }
    }
}
