/*
 * Builds a trade cancellation request as a list of items, each pairing a trade ID with an action
 * string, and reports the item count as a short. Items are appended through AddTradeItem or
 * supplied by replacing the list, then read back by position. An empty response type sits
 * alongside.
 */
using System;
using System.Collections.Generic;


namespace FenbeNor.ObjectFactory.Transactional
{
    public class TradesCancellationTradeItem : BaseObject
    {
        private string _tradeID;
        private string _action;

        public TradesCancellationTradeItem() { }

    public string TradeID { get { return _tradeID; } set { _tradeID = value; } }
    public string Action { get { return _action; } set { _action = value; } }

    }

    public class TradesCancellationRequest : BaseObject
    {
        private short _noOfOrderLegs;
        List<TradesCancellationTradeItem> _items;

        public TradesCancellationRequest()
        {
            _items = new List<TradesCancellationTradeItem>();
        }

        public short NoOfOrderLegs
        {
            get
            {
                // The count is turned into a string and passed to Int16.TryParse, so any count
                // above 32767 fails to parse and the result falls back to 0. For example, 3 items
                // gives 3, but 40000 items gives 0.
                short _noOfOrderLegs = 0;
                Int16.TryParse(_items.Count.ToString(), out _noOfOrderLegs);
                return _noOfOrderLegs;
            }
        }

        public List<TradesCancellationTradeItem> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public void AddTradeItem(TradesCancellationTradeItem item)
        {
            Items.Add(item);
        }

        /// <summary>
        /// An index outside 0 to Items.Count - 1 makes the list indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public BaseObject GetObjectFromList(int index)
        {
            return (BaseObject)(Items[index]);
        }
    }

    public class TradesCancellationResponse : BaseObject
    {
    }
}
