/*
 * Carries one price and quantity row of a market snapshot, together with an end-of-block marker
 * and a record count that frame a block of such rows. Nothing here raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using FenbeNor.Interfaces;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.Transactional
{
    [Serializable]    
    public class SorMarketSnapshotData : BaseObject, INotifyPropertyChanged
    {
        private string _endOfBlock;
        private short _noOfRecords;
        private double _price;
        private double _quantity;
       
        /// <summary>
        /// Numeric fields start at out-of-range values rather than zero, so a field never filled in
        /// is told apart from a real zero.
        /// </summary>
        public SorMarketSnapshotData()
        {
            _endOfBlock = string.Empty;
            _noOfRecords = -9999;
            _price = -9999999999.0;
            _quantity = -9999999999.0;
        }

        public string EndOfBlock
        {
            get { return _endOfBlock; }
            set { _endOfBlock = value; }
        }

        public short NoOfRecords
        {
            get { return _noOfRecords; }
            set { _noOfRecords = value; }
        }

        /// <summary>
        /// Exposes the property to Dapfor.Net.Data under the field id "Price".
        /// </summary>
        [FieldAttribute("Price")]
        public double Price
        {
            get { return _price; }
            set { _price = value; }
        }

        [FieldAttribute("Quantity")]
        public double Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

       #region INotifyPropertyChanged Members
        /// <summary>
        /// Keeps subscribers out of binary serialization of this [Serializable] type.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion 
    }
}
