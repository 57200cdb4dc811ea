/*
 * Defines the serializable model for a basket order. BasketOrderInfo pairs one OrderHeader with a
 * list of BasketOrder lines, one per symbol with its exchange, product and weightage. The header
 * carries audit text, a minimum stock limit and amount, and defaults for Status ("Active") and
 * RefPriceType ("LTP"). Each line's Product defaults to "EQUITY". A freshly built BasketOrderInfo
 * already has a header and an empty list, so callers can fill it directly. The public setters
 * still allow either part to be replaced with null.
 */
using System;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class OrderHeader
    {
       
        /// <summary>
        /// Starts as "Active", so a header that is never assigned a status reports this value.
        /// </summary>
        private string _status = "Active";
        private string _effectiveFrom;

        public string EffectiveFrom { get { return _effectiveFrom; } set { _effectiveFrom = value; } }
        /// <summary>
        /// Defaults to "LTP" until a caller sets RefPriceType.
        /// </summary>
        private string _refPriceType = "LTP";

        /// <summary>
        /// Creation time is kept as text, not as a DateTime, so its format is whatever the writer
        /// supplies.
        /// </summary>
        private string _createdOn;
        private string _createdBy;
        private int _minStockLimit;

        public int MinStockLimit
        {
            get { return _minStockLimit; }
            set { _minStockLimit = value; }
        }

        private double _minStockAmount;

        public double MinStockAmount
        {
            get { return _minStockAmount; }
            set { _minStockAmount = value; }
        }
       
        public string CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        public string CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        public String RefPriceType { get { return _refPriceType; } set { _refPriceType = value; } }
        public String Status { get { return _status; } set { _status = value; } }

        public OrderHeader()
        {

        }

    }

    [Serializable]
    public class BasketOrder
    {

        private string _exchange;

        /// <summary>
        /// Every new line starts as "EQUITY" unless Product is set.
        /// </summary>
        private string _product = "EQUITY";
        private string _symbol;
        /// <summary>
        /// Held as a plain double. Nothing here checks its range or that the weights across Orders
        /// add up to any total.
        /// </summary>
        private double _weightage;

        public double Weightage
        {
            get { return _weightage; }
            set { _weightage = value; }
        }

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        public string Product { get { return _product; } set { _product = value; } }
        public string Exchange { get { return _exchange; } set { _exchange = value; } }
        public BasketOrder()
        {

        }

    }

    [Serializable]
    public class BasketOrderInfo
    {
        public OrderHeader Header { get { return _header; } set { _header = value; } }
        public List<BasketOrder> Orders { get { return _orders; } set { _orders = value; } }

        private OrderHeader _header;
        private List<BasketOrder> _orders;

        /// <summary>
        /// Builds both parts up front so Header and Orders are non-null on a new instance.
        /// </summary>
        public BasketOrderInfo()
        {
            _header = new OrderHeader();
            _orders = new List<BasketOrder>();
        }
    }
}
