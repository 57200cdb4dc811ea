using System;
using FenbeNor.Interfaces;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// <para>Implements ICurrencyFinder and implementes System.ComponentModel.INotifyPropertyChanged.</para>
    /// </summary>
    public class TotalTradeSummary : INotifyPropertyChanged, ICurrencyFinder 
    {
        /// <summary>
        /// No member here computes the averages, net value or turnover. Whoever fills the totals
        /// must set them and keep them consistent. For example, buying 100 for 25,000 gives a
        /// BuyAverage of 250, and selling 40 for 10,400 gives a SellAverage of 260. NetValue is
        /// then 10,400 − 25,000 = −14,600 and TotalTurnOver is 35,400. With a quantity of zero, a
        /// double division gives Infinity or NaN instead of throwing.
        /// </summary>
        private string _exchange;
        private string _product;
        private long _totalBuyQty;
        private long _totalSellQty;
        private double _totalBuyValue;
        private double _totalSellValue;
        private double _totalTurnOver;
        private double _netValue;
        private double _buyAverage;
        private double _sellAverage;

        /// <summary>
        /// Represents Average of Total Sell Value/Total Sell Qty.
        /// </summary>
        [Field("SellAverage")]
        public double SellAverage
        {
            get { return _sellAverage; }
            set
            {
                _sellAverage = value;
                Notify("SellAverage");
            }
        }
        /// <summary>
        /// Represents Average of Total Buy Value/Total Buy Qty.
        /// </summary>
        [Field("BuyAverage")]
        public double BuyAverage
        {
            get { return _buyAverage; }
            set
            {
                _buyAverage = value;
                Notify("BuyAverage");
            }
        }
        
        /// <summary>
        /// Represents difference between total sell value and Buy Value.
        /// </summary>
        [Field("NetValue")]
        public double NetValue
        {
            get { return _netValue; }
            set
            {
                _netValue = value;
                Notify("NetValue");
            }
        }
        /// <summary>
        /// Represents Total Turnover (Total Buy Value + Total Sell Value)
        /// </summary>
        [Field("TotalTurnover")]
        public double TotalTurnOver
        {
            // The notification uses "TotalTurnover", the Field name, not the property name
            // "TotalTurnOver". Listeners that match on the property name will not see it. Every
            // Notify string should stay equal to its Field name.
            get { return _totalTurnOver; }
            set
            {
                _totalTurnOver = value;
                Notify("TotalTurnover");
            }
        }
        /// <summary>
        /// Represents Total Value traded for Sell in case of Equity.
        /// </summary>
        [Field("TotalSellValue")]
        public double TotalSellValue
        {
            get { return _totalSellValue; }
            set
            {
                _totalSellValue = value;
                Notify("TotalSellValue");
            }
        }

        /// <summary>
        /// Represents Total Value traded for Buy in case of Equity.
        /// </summary>
        [Field("TotalBuyValue")]
        public double TotalBuyValue
        {
            get { return _totalBuyValue; }
            set
            {
                _totalBuyValue = value;
                Notify("TotalBuyValue");
            }
        }

        /// <summary>
        /// Represents Total Quantity traded for Sell in case of Equity.
        /// </summary>
        [Field("TotalSellQty")]
        public long TotalSellQty
        {
            get { return _totalSellQty; }
            set
            {
                _totalSellQty = value;
                Notify("TotalSellQty");
            }
        }

        /// <summary>
        /// Represents Total Quantity traded for Buy in case of Equity.
        /// </summary>
        [Field("TotalBuyQty")]
        public long TotalBuyQty
        {
            get { return _totalBuyQty; }
            set
            {
                _totalBuyQty = value;
                Notify("TotalBuyQty");
            }
        }

        [Field("Product")]
        public string Product
        {
            get { return _product; }
            set
            {
                _product = value;
                Notify("Product");
            }
        }

        [Field("Exchange")]
        public string Exchange
        {
            get { return _exchange; }
            set
            {
                _exchange = value;
                Notify("Exchange");
            }
        }

        #region ICurrencyFinder Members

        /// <summary>
        /// These auto-properties raise no PropertyChanged, so a change to them does not refresh
        /// bound grids.
        /// </summary>
        public bool IsCurrency { get; set; }

        public string UniqueSymbol { get; set; }
        #endregion

        #region Notify

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given property.
        /// </summary>
        /// <param name="Name">Name of Parameter to be Notified..</param>
        private void Notify(string Name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(Name));
        }

        #endregion
       
    }
}
