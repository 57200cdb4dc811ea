/*
 * Holds one margin record: a margin group number, product, segment, client ID and three amounts
 * (margin value, available margin and short-by limit). Each setter stores its value and then
 * raises PropertyChanged with that property's name, so any bound view can re-read it.
 */
using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class BasketMargin : BaseObject, INotifyPropertyChanged
    {
        private long _marginGroupNo;
        public long MarginGroupNo
        {
            get { return _marginGroupNo; }
            set { _marginGroupNo = value; Notify("MarginGroupNo"); }
        }
        private string _product;
        public string Product
        {
            get { return _product; }
            set { _product = value; Notify("Product"); }
        }
        private string _segment;
        public string Segment
        {
            get { return _segment; }
            set { _segment = value; Notify("Segment"); }
        }
        private double _marginValue;
        public double MarginValue
        {
            get { return _marginValue; }
            set { _marginValue = value; Notify("MarginValue"); }
        }
        private double _availableMargin;
        public double AvailableMargin
        {
            get { return _availableMargin; }
            set { _availableMargin = value; Notify("AvailableMargin"); }
        }
        private double _shortbyLimit;
        public double ShortbyLimit
        {
            get { return _shortbyLimit; }
            set { _shortbyLimit = value; Notify("ShortbyLimit"); }
        }
        private string _clientID;
        public string ClientID
        {
            get { return _clientID; }
            set { _clientID = value; Notify("ClientID"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged on every set, even when the new value equals the old one. The
        /// name strings passed by the setters must match the property names exactly, or listeners
        /// will look up a property that does not exist.
        /// </summary>
        private void Notify(string property)
        {
            // With no subscribers the event field is null, and invoking it would throw a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
