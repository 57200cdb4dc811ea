/*
 * Groups seven BindingList collections of FenbenorEnum items, one for each lookup such as market
 * type, exchange, expiry date and strategy status, so each can be bound to a list control.
 */
using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class TxStrategyWraper
    {
        /// <summary>
        /// Every list starts empty rather than null, so callers can add items at once; BindingList
        /// raises ListChanged on each add or removal, which bound controls use to refresh.
        /// </summary>
        BindingList<FenbenorEnum> _marketType = new BindingList<FenbenorEnum>();
        BindingList<FenbenorEnum> _potentials = new BindingList<FenbenorEnum>();
        BindingList<FenbenorEnum> _exchange = new BindingList<FenbenorEnum>();
        BindingList<FenbenorEnum> _activeExchange = new BindingList<FenbenorEnum>();
        BindingList<FenbenorEnum> _expiryDate = new BindingList<FenbenorEnum>();
        BindingList<FenbenorEnum> _StrategyStatus = new BindingList<FenbenorEnum>();
        BindingList<FenbenorEnum> _StrategyOrderStatus = new BindingList<FenbenorEnum>();
        /// <summary>
        /// Each setter replaces the whole list and accepts null; a control still bound to the old
        /// instance keeps showing it until it is rebound.
        /// </summary>
        public BindingList<FenbenorEnum> MarketType
        {
            get { return _marketType; }
            set { _marketType = value; }
        }
        public BindingList<FenbenorEnum> Potentials
        {
            get { return _potentials; }
            set { _potentials = value; }
        }
        public BindingList<FenbenorEnum> Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }
        public BindingList<FenbenorEnum> ActiveExchange
        {
            get { return _activeExchange; }
            set { _activeExchange = value; }
        }
        public BindingList<FenbenorEnum> ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }

        public BindingList<FenbenorEnum> StrategyStatus
        {
            get { return _StrategyStatus; }
            set { _StrategyStatus = value; }
        }
        public BindingList<FenbenorEnum> StrategyOrderStatus
        {
            get { return _StrategyOrderStatus; }
            set { _StrategyOrderStatus = value; }
        }
    }


}
