/*
 * Holds a volume-weighted average price for a market item; every assignment of that price marks
 * the object as updated and raises PropertyChanged so subscribers can refresh.
 */
#region Using directives

using System;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;
using System.ComponentModel;

#endregion

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class VWAPInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        #region Variable Declarations

        private double m_lVWAPPrice;
        private bool _segmentUpdated = false;

        #endregion


        #region Properties

        /// <summary>
        /// Every VWAPPrice assignment sets this to true, even when the value is unchanged; only an
        /// explicit assignment here clears it.
        /// </summary>
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }


        [Dapfor.Net.Data.FieldAttribute("VWAPPrice")]
        public double VWAPPrice
        {
            get { return m_lVWAPPrice; }
            set
            {
                m_lVWAPPrice = value;
                // The flag is set before Notify, so handlers reacting to the event already see
                // SegmentUpdated as true.
                _segmentUpdated = true;
                Notify("VWAPPrice");
            }
        } 
        #endregion

        #region Events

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
