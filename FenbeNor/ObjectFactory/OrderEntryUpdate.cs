/*
 * Carries four order-related values, each stored by its setter and then announced through
 * PropertyChanged under the property's own name. Bound listeners therefore refresh per property,
 * with no batching or change check.
 */
using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory
{
   [Serializable]
    public class OrderEntryUpdate : BaseObject, INotifyPropertyChanged
    {
        private string _uniqueSymbolAPI;
        private double _marketTradePrice;
        private Int64 _availabeHoldings;
        private double _availabeMargins;

        public event PropertyChangedEventHandler PropertyChanged;

        public OrderEntryUpdate()
        {
        }        

        public double MarketTradePrice
        {
            get
            {
                return _marketTradePrice;
            }
            set
            {
                // No equality check is made, so assigning the current value still raises
                // PropertyChanged.
                _marketTradePrice = value;
                Notify("MarketTradePrice");
            }
        }
        public Int64 AvailableHoldings
        {
            get
            {
                return _availabeHoldings;
            }
            set
            {
                _availabeHoldings = value;
                Notify("AvailableHoldings");
            }
        }
        public double AvailabeMargins
        {
            get
            {
                return _availabeMargins;
            }
            set
            {
                _availabeMargins = value;
                // The raised name keeps the property's spelling, AvailabeMargins, so listeners
                // that match by name must use that exact string.
                Notify("AvailabeMargins");
            }
        }
        public string UniqueSymbolAPI
        {
            get
            {
                return _uniqueSymbolAPI;
            }

            set
            {
                _uniqueSymbolAPI = value;
                Notify("UniqueSymbolAPI");
            }
        }

        private void Notify(string property)
        {
            // The local copy means an unsubscribe racing with this call cannot turn the invocation
            // into a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
