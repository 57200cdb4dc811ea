/*
 * Carries one strategy order request: a net value, a list of order detail entries, and string
 * fields for the strategy, its ID, exchange, exchange API, order type, underlying and order date.
 * Properties store values unchanged, with no parsing or validation.
 */
using System.Collections.Generic;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.ObjectFactory
{
    namespace Strategies
    {
        /// <summary>
        /// Declared inside a nested namespace block, so its full name is
        /// FenbeNor.ObjectFactory.Strategies.StrategyOrderRequest.
        /// </summary>
        public class StrategyOrderRequest : BaseObject
        {
            private double _netValue;
            /// <summary>
            /// Created along with the object, so OrderDetails starts as an empty list. The setter
            /// swaps the reference, so a list fetched earlier is no longer the one this request
            /// holds.
            /// </summary>
            private List<StrategyOrderDetails> _orderDetails = new List<StrategyOrderDetails>();
            private string _strategy;
            private string _strategyID;
            private string _exchange;
            private string _exchangeAPI;
            private string _orderType;
            private string _underlying;
            /// <summary>
            /// Kept as text, so the date format is whatever the caller supplies, and it is never
            /// parsed or range-checked here.
            /// </summary>
            private string _orderDate;

            /// <summary>
            /// A double, so sums fed into it can carry binary rounding; for example, 0.1 + 0.2 is
            /// stored as 0.30000000000000004.
            /// </summary>
            public double NetValue
            {
                get { return _netValue; }
                set { _netValue = value; }
            }

            public List<StrategyOrderDetails> OrderDetails
            {
                get { return _orderDetails; }
                set { _orderDetails = value; }
            }

            public string Strategy
            {
                get { return _strategy; }
                set { _strategy = value; }
            }

            public string StrategyID
            {
                get { return _strategyID; }
                set { _strategyID = value; }
            }

            public string Exchange
            {
                get { return _exchange; }
                set { _exchange = value; }
            }

            public string ExchangeAPI
            {
                get { return _exchangeAPI; }
                set { _exchangeAPI = value; }
            }

            public string OrderType
            {
                get { return _orderType; }
                set { _orderType = value; }
            }

            public string Underlying
            {
                get { return _underlying; }
                set { _underlying = value; }
            }

            public string OrderDate
            {
                get { return _orderDate; }
                set { _orderDate = value; }
            }
        }
    }

}
