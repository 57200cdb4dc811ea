using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FenbeNor.BaseUI.Common
{
    public partial class MarketWatchSplit
    {
        /// <summary>
        /// The one record the details grid shows for the selected instrument. Each property
        /// raises PropertyChanged, so the grid follows the field-by-field updates.
        /// </summary>
        private class RecordDetails : INotifyPropertyChanged
        {
            private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

            public event PropertyChangedEventHandler PropertyChanged;

            private T Get<T>([CallerMemberName] string name = null)
            {
                object value;
                return _values.TryGetValue(name, out value) ? (T)value : default(T);
            }

            private void Set<T>(T value, [CallerMemberName] string name = null)
            {
                _values[name] = value;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs(name));
            }


            public string DisplayName { get { return Get<string>(); } set { Set(value); } }
            public string ExDestination { get { return Get<string>(); } set { Set(value); } }
            public string LastModifiedTime { get { return Get<string>(); } set { Set(value); } }
            public string ExpiryDate { get { return Get<string>(); } set { Set(value); } }
            public string UniqueSymbol { get { return Get<string>(); } set { Set(value); } }
            public string CorporateAction { get { return Get<string>(); } set { Set(value); } }
            public string StockRating { get { return Get<string>(); } set { Set(value); } }
            public string LastTradeTime { get { return Get<string>(); } set { Set(value); } }
            public string Board { get { return Get<string>(); } set { Set(value); } }
            public string InstrumentStatus { get { return Get<string>(); } set { Set(value); } }
            public string SectorName { get { return Get<string>(); } set { Set(value); } }
            public string CompanyName { get { return Get<string>(); } set { Set(value); } }
            public string ForeignBuys { get { return Get<string>(); } set { Set(value); } }
            public string ForeignSells { get { return Get<string>(); } set { Set(value); } }
            public string SectorDescription { get { return Get<string>(); } set { Set(value); } }
            public string SettlementType { get { return Get<string>(); } set { Set(value); } }
            public string InstrumentGroup { get { return Get<string>(); } set { Set(value); } }
            public string Product { get { return Get<string>(); } set { Set(value); } }

            public double BuyEntryPx { get { return Get<double>(); } set { Set(value); } }
            public double BuyEntrySize { get { return Get<double>(); } set { Set(value); } }
            public double SellEntryPx { get { return Get<double>(); } set { Set(value); } }
            public double SellEntrySize { get { return Get<double>(); } set { Set(value); } }
            public double PreviousClosePrice { get { return Get<double>(); } set { Set(value); } }
            public double TotalTrades { get { return Get<double>(); } set { Set(value); } }
            public double TotalTradedValue { get { return Get<double>(); } set { Set(value); } }
            public double TradeValue { get { return Get<double>(); } set { Set(value); } }
            public double TotalBuyQty { get { return Get<double>(); } set { Set(value); } }
            public double TotalSellQty { get { return Get<double>(); } set { Set(value); } }
            public double OpenPrice { get { return Get<double>(); } set { Set(value); } }
            public double HighPrice { get { return Get<double>(); } set { Set(value); } }
            public double LowPrice { get { return Get<double>(); } set { Set(value); } }
            public double ClosePrice { get { return Get<double>(); } set { Set(value); } }
            public double WeekHigh52 { get { return Get<double>(); } set { Set(value); } }
            public double WeekLow52 { get { return Get<double>(); } set { Set(value); } }
            public double CircuitHigh { get { return Get<double>(); } set { Set(value); } }
            public double CircuitLow { get { return Get<double>(); } set { Set(value); } }
            public double LastTradeQty { get { return Get<double>(); } set { Set(value); } }
            public double LastTradePrice { get { return Get<double>(); } set { Set(value); } }
            public double AverageTradePrice { get { return Get<double>(); } set { Set(value); } }
            public double NetChangeValue { get { return Get<double>(); } set { Set(value); } }
            public double NetChangePercentage { get { return Get<double>(); } set { Set(value); } }
            public double HighestBid { get { return Get<double>(); } set { Set(value); } }
            public double LowestOffer { get { return Get<double>(); } set { Set(value); } }
            public double VWAPBuyPrice { get { return Get<double>(); } set { Set(value); } }
            public double VWAPSellPrice { get { return Get<double>(); } set { Set(value); } }
            public double PresentValue { get { return Get<double>(); } set { Set(value); } }
            public double YieldTillMaturity { get { return Get<double>(); } set { Set(value); } }
            public double AccruedInterest { get { return Get<double>(); } set { Set(value); } }

            public long TotalTradeQty { get { return Get<long>(); } set { Set(value); } }
            public long MarketPE { get { return Get<long>(); } set { Set(value); } }
        }
    }
}
