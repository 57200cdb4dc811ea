/*
 * Folds incoming trades into the local trade book, the position list and the per-exchange trade
 * summaries. AddLocalTradeBookCache accepts either an Orders object or a NotificationHeader
 * carrying one. It builds an instrument-master key from exchange, product and symbol, copies
 * display and contract details from the matching instrument, and computes order and trade values.
 * A trade with an unseen TradeID is stored and, through a position clone, passed to
 * UpdateLocalPosition. A stored TradeID is overwritten property by property unless the incoming
 * timestamp is older. UpdateTradeSummary adds a trade's quantity and value into a summary keyed by
 * exchange and product, kept either in the query caches or in the base cache.
 */
using System;
using System.Linq;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using FenbeNor.ResourceManager;

namespace FenbeNor.CacheManager{
    public static partial class CacheManager{
        #region Local
        /// <summary>
        /// Every failure lands in the single catch at the end, where it is logged. That covers a
        /// null ExDestination or Symbol, an empty notification list, and a BoardType or
        /// SettlementType that is not a member of its enum. Steps that already ran stay done, such
        /// as the position clone inserted into m_LocalPositionData.
        /// </summary>
        public static void AddLocalTradeBookCache(BaseObject item)
        {
            InstrumentMaster m_Instrument = null;
            Orders t_Order = null;
            Orders tradeorder = new Orders();
            Orders sellposition = new Orders();
            bool m_TradeCheck = false;
            string TypeCheck = null;
            string SecurityInfoKey = "";
            try
            {
                // Types are compared by full name, so only an exact Orders instance takes this
                // path. A subclass of Orders matches neither branch and is ignored.
                if (item.GetType().ToString() == typeof(Orders).ToString())
                {
                    tradeorder = (Orders)item;

                    // The clone is taken before any enrichment, so it holds the incoming values
                    // until fields are copied onto it below. It goes to the front of
                    // m_LocalPositionData even when the trade itself is later skipped as stale.
                    sellposition = (Orders)ObjectCopier.Clone(item);
                    m_LocalPositionData.Insert(0, sellposition);

                    TypeCheck = GetProductEnumAPIValue(tradeorder.Product);
                    string m_Exchange = "";
                    // The exchange part of the key prefers the dictionary's APIValue, but only if
                    // an instrument exists under that form; otherwise the raw trimmed
                    // ExDestination is used. Example: ExDestination "EX1", mapping to APIValue
                    // "E1", with product "EQ" and symbol "ABC" first tries "E1-EQ-ABC" and falls
                    // back to "EX1-EQ-ABC".
                    if (ExchangeDictonary.ContainsKey(tradeorder.ExDestination.Trim()))
                    {
                        m_Exchange = ExchangeDictonary[tradeorder.ExDestination.Trim()].APIValue;
                        if (!m_ObjInsrumentMaster.ContainsKey(m_Exchange + "-" + TypeCheck + "-" +
                        tradeorder.Symbol.Trim()))
                        {
                            m_Exchange = tradeorder.ExDestination.Trim();
                        }
                    }
                    else
                    {
                        m_Exchange = tradeorder.ExDestination.Trim();
                    }
                    // When the product has no API value of its own, the key's product part comes
                    // from GetProduct for this exchange. If GetProduct also returns null, the key
                    // is left as initialized.
                    if (TypeCheck != null)
                    {
                        SecurityInfoKey = m_Exchange + "-" + TypeCheck + "-" + tradeorder.Symbol.Trim();
                    }
                    else
                    {
                        FenbenorEnum m_Product = GetProduct(tradeorder.ExDestination, tradeorder.Product);
                        if (m_Product != null)
                        {
                            SecurityInfoKey = m_Exchange + "-" + m_Product.APIValue + "-" + tradeorder.Symbol.Trim();
                        }
                    }
                    // Product is overwritten here with the master's value, and the value checks
                    // below read this replaced product. OrderValue and TradeValue start as price ×
                    // ordered quantity and price × traded quantity.
                    if (m_ObjInsrumentMaster.ContainsKey(SecurityInfoKey))
                    {
                        m_Instrument = m_ObjInsrumentMaster[SecurityInfoKey];
                        tradeorder.ExchangeSymbol = m_Instrument.StockItemData.DisplayName;
                        tradeorder.InstrumentGroup = m_Instrument.StockItemData.InstrumentGroup;
                        tradeorder.Product = m_Instrument.StockItemData.Product;
                        tradeorder.UniqueSymbol = m_Instrument.StockItemData.UniqueSymbol;
                        tradeorder.UniqueSymbolAPI = m_Instrument.StockItemData.UniqueSymbolAPI;
                        tradeorder.IsCurrency = m_Instrument.StockItemData.IsCurrency;
                        tradeorder.OrderValue = tradeorder.Price * tradeorder.OrderQty;
                        tradeorder.TradeValue = tradeorder.Price * tradeorder.TradedQty;
                        sellposition.UniqueSymbol = m_Instrument.StockItemData.UniqueSymbol;
                        sellposition.UniqueSymbolAPI = m_Instrument.StockItemData.UniqueSymbolAPI;
                        sellposition.ExchangeSymbol = m_Instrument.StockItemData.DisplayName;
                        sellposition.Product = m_Instrument.StockItemData.Product;

                        // Enum.Parse throws for a BoardType that is not an OrderQryBoardID member.
                        // That exception aborts the whole add through the outer catch, so the
                        // trade is not stored.
                        if (m_Instrument.StockItemData.BoardType != null)
                        {
                            Type EnumQueryCondition = typeof(OrderQryBoardID);
                            object EmunValue = Enum.Parse(EnumQueryCondition, m_Instrument.StockItemData.BoardType);
                            if (EmunValue != null)
                            {
                                tradeorder.BoardID = GetStringValue(EmunValue);
                            }
                        }

                        // The product compared here is the one just taken from the instrument
                        // master, not the incoming one. Debt, like equity, is valued at quantity x
                        // price: its master sets no contract ratios, as the position's update knows.
                        if (tradeorder.Product != "EQUITY" && tradeorder.Product != "BILL" && tradeorder.Product != "ZBOND" && tradeorder.Product != "CORPBOND")
                        {
                            // Scales TradeValue by the contract ratios and the lot size. Example:
                            // price 10 with 5 traded gives 50. With quantity ratio 1/2, price
                            // ratio 1/1 and TradeLot 100, the result is 50 × 0.5 × 1 × 100 = 2500.
                            // The quantity ratio is computed in double, so 1/2 gives 0.5.
                            tradeorder.TradeValue = tradeorder.TradeValue * (((double)m_Instrument.StockItemData.QuantityNumerator / (double)m_Instrument.StockItemData.QuantityDenominator) * (m_Instrument.StockItemData.PriceNumerator / m_Instrument.StockItemData.PriceDenominator)) * m_Instrument.StockItemData.TradeLot;
                        }

                        if ((tradeorder.IsCurrency == true) && (tradeorder.Product != "BILL") && (tradeorder.Product != "CORPBOND") && tradeorder.Product != "ZBOND")
                        {
                            // Only OrderValue is multiplied for currency instruments; TradeValue
                            // is left as computed. Example: price 2.5 × 400 ordered = 1000 becomes
                            // 1,000,000.
                            tradeorder.OrderValue = tradeorder.OrderValue * 1000;
                        }

                        tradeorder.IsSpreadContract = m_Instrument.StockItemData.IsSpreadContract;
                    }

                    // ExDestination becomes the exchange's display string only after the
                    // instrument key has been built from the raw value. Moving this step earlier
                    // would change the lookup key. The position clone is given the same display
                    // string.
                    var objModelCreate = GetExchangeByAPIValue(tradeorder.ExDestination);
                    if (objModelCreate != null)
                    {
                        tradeorder.ExDestination = objModelCreate.DisplayString;
                        sellposition.ExDestination = objModelCreate.DisplayString;
                    }

                    // A known TradeID is treated as an update to the stored trade; an unknown one
                    // is inserted as a new trade.
                    if (m_ObjLocalTradeBookItems.ContainsKey(tradeorder.TradeID.Trim().ToString()))
                    {
                        m_TradeCheck = m_ObjLocalTradeBookItems.TryGetValue(tradeorder.TradeID.Trim().ToString(), out t_Order);
                        if (m_TradeCheck)
                        {

                            bool m_transactionCheck = true;
                            // The update is skipped if the date is earlier than the stored one, or
                            // the date is the same and the time is earlier.
                            if (tradeorder.TransactionDate < t_Order.TransactionDate
                                        || (tradeorder.TransactionDate == t_Order.TransactionDate
                                            && tradeorder.TransactionTime < t_Order.TransactionTime))
                            {
                                // A stale update is only logged. The stored trade, the summary and
                                // the position stay as they were.
                                Log4FenbeNor.LogError(string.Format("AddLocalTradeBookCache Skipped : Received TradeID {0} has EARLIER TransactionDate {1} TransactionTime [{2}] and OrderStatus {3} OrderSubStatus {4}", tradeorder.TradeID, tradeorder.TransactionDate, tradeorder.TransactionTime, tradeorder.OrderStatus, tradeorder.OrderSubStatus));
                                Log4FenbeNor.LogError(string.Format("AddLocalTradeBookCache Skipped : Existing TradeID {0} has ....... TransactionDate {1} TransactionTime [{2}] and OrderStatus {3} OrderSubStatus {4}", t_Order.TradeID, t_Order.TransactionDate, t_Order.TransactionTime, t_Order.OrderStatus, t_Order.OrderSubStatus));
                                m_transactionCheck = false;
                            }
                            if (m_transactionCheck)
                            {
                                //Update
                                Type x = tradeorder.GetType();
                                // Reflection copies each public writable property of the incoming
                                // trade onto the stored object, so the dictionary and
                                // m_LocalTrades keep the same instance. Null values and values
                                // whose text is -9999999999 are not copied, so the stored field
                                // keeps its value. In this Orders path, an update does not touch
                                // the trade summary or the position.
                                PropertyInfo[] propertiesInfo = x.GetProperties();
                                foreach (PropertyInfo propertyInfo in propertiesInfo)
                                {
                                    var finalValue = default(object);
                                    finalValue = propertyInfo.GetValue(tradeorder, null);
                                    if (finalValue != null && !finalValue.ToString().Equals("-9999999999") && propertyInfo.CanWrite)
                                    {
                                        propertyInfo.SetValue(t_Order, finalValue, null);
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_ObjLocalTradeBookItems.Add(tradeorder.TradeID.Trim(), tradeorder);
                            m_LocalTrades.Insert(0, tradeorder);
                            UpdateTradeSummary(tradeorder, false);
                        }
                    }
                    else
                    {
                        // New trades are keyed by trimmed TradeID and inserted at the front of
                        // m_LocalTrades, so the newest trade is listed first. The summary and the
                        // position are then updated from them.
                        m_ObjLocalTradeBookItems.Add(tradeorder.TradeID.Trim(), tradeorder);
                        m_LocalTrades.Insert(0, tradeorder);
                        UpdateTradeSummary(tradeorder, false);
                        UpdateLocalPosition(sellposition);
                    }
                }
                else if (item.GetType().ToString() == typeof(NotificationHeader).ToString()) //for Trade status Notification
                {
                    // For a trade-status notification, the order is taken from the second header
                    // entry when there are several, otherwise from the first. An empty list throws
                    // and is logged by the outer catch.
                    NotificationHeader Noti = null;
                    Noti = item as NotificationHeader;

                    NotificationHeaderEntries NHE = null;
                    if (Noti.m_NotifyHeaderList.Count > 1)
                    {
                        NHE = Noti.m_NotifyHeaderList.ElementAt(1);
                    }
                    else
                    {
                        NHE = Noti.m_NotifyHeaderList.ElementAt(0);
                    }
                    // tradeorder is the notification entry's own Orders object, so the enrichment
                    // below also changes that entry. Only the position copy is cloned.
                    tradeorder = NHE.Orders;
                    sellposition = ObjectCopier.Clone(NHE.Orders);
                    m_LocalPositionData.Insert(0, sellposition);

                    TypeCheck = GetProductEnumAPIValue(tradeorder.Product);
                    string m_Exchange = "";
                    if (ExchangeDictonary.ContainsKey(tradeorder.ExDestination.Trim()))
                    {
                        m_Exchange = ExchangeDictonary[tradeorder.ExDestination.Trim()].APIValue;
                        if (!m_ObjInsrumentMaster.ContainsKey(m_Exchange + "-" + TypeCheck + "-" +
                        tradeorder.Symbol.Trim()))
                        {
                            m_Exchange = tradeorder.ExDestination.Trim();
                        }
                    }
                    else
                    {
                        m_Exchange = tradeorder.ExDestination.Trim();
                    }
                    if (TypeCheck != null)
                    {
                        SecurityInfoKey = m_Exchange + "-" + TypeCheck + "-" + tradeorder.Symbol.Trim();
                    }
                    else
                    {
                        FenbenorEnum m_Product = GetProduct(tradeorder.ExDestination, tradeorder.Product);
                        if (m_Product != null)
                        {
                            SecurityInfoKey = m_Exchange + "-" + m_Product.APIValue + "-" + tradeorder.Symbol.Trim();
                        }
                    }

                    if (m_ObjInsrumentMaster.ContainsKey(SecurityInfoKey))
                    {
                        m_Instrument = m_ObjInsrumentMaster[SecurityInfoKey];
                        tradeorder.ExchangeSymbol = m_Instrument.StockItemData.DisplayName;
                        tradeorder.InstrumentGroup = m_Instrument.StockItemData.InstrumentGroup;
                        tradeorder.Product = m_Instrument.StockItemData.Product;
                        tradeorder.UniqueSymbol = m_Instrument.StockItemData.UniqueSymbol;
                        tradeorder.UniqueSymbolAPI = m_Instrument.StockItemData.UniqueSymbolAPI;
                        tradeorder.IsCurrency = m_Instrument.StockItemData.IsCurrency;
                        tradeorder.OrderValue = tradeorder.Price * tradeorder.OrderQty;
                        tradeorder.TradeValue = tradeorder.Price * tradeorder.TradedQty;

                        // Unlike the Orders path, this path also maps SettlementType through
                        // OrderQrySettlementID. A name that is not in the enum throws and abandons
                        // the add.
                        if (m_Instrument.StockItemData.SettlementType != null)
                        {
                            Type EnumQueryCondition = typeof(OrderQrySettlementID);
                            object EmunValue = Enum.Parse(EnumQueryCondition, m_Instrument.StockItemData.SettlementType);
                            if (EmunValue != null)
                            {
                                tradeorder.SettlementType = GetStringValue(EmunValue);
                            }
                        }

                        if (m_Instrument.StockItemData.BoardType != null)
                        {
                            Type EnumQueryCondition = typeof(OrderQryBoardID);
                            object EmunValue = Enum.Parse(EnumQueryCondition, m_Instrument.StockItemData.BoardType);
                            if (EmunValue != null)
                            {
                                tradeorder.BoardID = GetStringValue(EmunValue);
                            }
                        }

                        if (tradeorder.Product != "EQUITY" && tradeorder.Product != "BILL" && tradeorder.Product != "ZBOND" && tradeorder.Product != "CORPBOND")
                        {
                            tradeorder.TradeValue = tradeorder.TradeValue * (((double)m_Instrument.StockItemData.QuantityNumerator / (double)m_Instrument.StockItemData.QuantityDenominator) * (m_Instrument.StockItemData.PriceNumerator / m_Instrument.StockItemData.PriceDenominator)) * m_Instrument.StockItemData.TradeLot;
                        }

                        // As in the Orders branch, the currency multiplier leaves out BILL,
                        // CORPBOND and ZBOND.
                        if ((tradeorder.IsCurrency == true) && (tradeorder.Product != "BILL") && (tradeorder.Product != "CORPBOND") && tradeorder.Product != "ZBOND")
                        {
                            tradeorder.OrderValue = tradeorder.OrderValue * 1000;
                        }

                        tradeorder.IsSpreadContract = m_Instrument.StockItemData.IsSpreadContract;

                        // The order quantity is rebuilt as remaining plus executed when anything
                        // remains: 40 remaining and 60 executed give 100. Otherwise the received
                        // OrderQty is kept.
                        if (tradeorder.RemainingQty > 0)
                        {
                            tradeorder.OrderQty = tradeorder.RemainingQty + tradeorder.ExecutedQty;
                        }
                        else
                        {
                            tradeorder.OrderQty = tradeorder.OrderQty; ;
                        }
                    }

                    // Applies the same update-or-insert rule as the Orders path, with the same
                    // timestamp check, except that no branch here updates the summary itself.
                    if (m_ObjLocalTradeBookItems.ContainsKey(tradeorder.TradeID.Trim().ToString()))
                    {
                        m_TradeCheck = m_ObjLocalTradeBookItems.TryGetValue(tradeorder.TradeID.Trim().ToString(), out t_Order);
                        if (m_TradeCheck)
                        {
                            // As in the Orders path, the update is skipped if its timestamp is
                            // earlier than the stored one.
                            if (tradeorder.TransactionDate < t_Order.TransactionDate
                                        || (tradeorder.TransactionDate == t_Order.TransactionDate
                                            && tradeorder.TransactionTime < t_Order.TransactionTime))
                            {
                                Log4FenbeNor.LogError(string.Format("AddLocalTradeBookCache Skipped : Received TradeID {0} has EARLIER TransactionDate {1} TransactionTime [{2}] and OrderStatus {3} OrderSubStatus {4}", tradeorder.TradeID, tradeorder.TransactionDate, tradeorder.TransactionTime, tradeorder.OrderStatus, tradeorder.OrderSubStatus));
                                Log4FenbeNor.LogError(string.Format("AddLocalTradeBookCache Skipped : Existing TradeID {0} has ....... TransactionDate {1} TransactionTime [{2}] and OrderStatus {3} OrderSubStatus {4}", t_Order.TradeID, t_Order.TransactionDate, t_Order.TransactionTime, t_Order.OrderStatus, t_Order.OrderSubStatus));
                            }
                            else
                            {
                                // Copies properties as in the Orders path: non-null values other
                                // than -9999999999 overwrite the stored trade's writable
                                // properties.
                                Type x = tradeorder.GetType();
                                PropertyInfo[] propertiesInfo = x.GetProperties();
                                foreach (PropertyInfo propertyInfo in propertiesInfo)
                                {
                                    var finalValue = default(object);
                                    finalValue = propertyInfo.GetValue(tradeorder, null);
                                    if (finalValue != null && !finalValue.ToString().Equals("-9999999999") && propertyInfo.CanWrite)
                                    {
                                        propertyInfo.SetValue(t_Order, finalValue, null);
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_ObjLocalTradeBookItems.Add(tradeorder.TradeID.Trim(), tradeorder);
                            m_LocalTrades.Insert(0, tradeorder);
                            UpdateLocalPosition(sellposition);
                        }
                    }
                    else
                    {
                        // Inserts the trade first in m_LocalTrades and under its trimmed TradeID,
                        // then passes the untouched-by-merge clone to UpdateLocalPosition.
                        m_ObjLocalTradeBookItems.Add(tradeorder.TradeID.Trim(), tradeorder);
                        m_LocalTrades.Insert(0, tradeorder);
                        UpdateLocalPosition(sellposition);
                    }

                    // Runs for every notification trade that gets this far, whether inserted,
                    // merged or skipped as stale. Each call adds the received quantity and value,
                    // so repeated notifications for one TradeID each add to the totals again.
                    UpdateTradeSummary(tradeorder, false);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region Summary
        /// <summary>
        /// Accumulates one trade into a summary keyed by exchange and query product, such as
        /// "E1_Equity". Item itself is changed: a TradedQty or TradeValue of -1, or a NaN
        /// TradeValue, is set to 0 before it is added. If either the product or its query product
        /// cannot be resolved, nothing is recorded. A null Side throws and is logged.
        /// </summary>
        public static void UpdateTradeSummary(Orders Item, bool IsInQueryMode = false)
        {
            try
            {
                TotalTradeSummary tradesummary = null;
                FenbenorEnum m_Product = GetProduct(Item.ExDestination, Item.Product);
                FenbenorEnum m_Exchange = null;
                if (Item.TradedQty == -1)
                {
                    Item.TradedQty = 0;
                }
                if (Item.TradeValue == -1)
                {
                    Item.TradeValue = 0;
                }

                // Math.Abs keeps NaN as NaN, so this test only replaces a NaN TradeValue with 0.
                if (!double.IsNaN(Math.Abs(Item.TradeValue)))
                {
                    Item.TradeValue = Item.TradeValue;
                }
                else
                {
                    Item.TradeValue = 0;
                }

                if (m_Product != null)
                {
                    m_Exchange = GetQueryProductByAPI(Item.ExDestination, m_Product.APIValue);
                }            

                string key = string.Empty;
                                
                if (m_Exchange != null)
                {
                    key = Item.ExDestination + "_" + m_Exchange.DisplayString;
                    if (IsInQueryMode)
                    {
                        #region QueryMode
                        // The trade cancellation screen's query fills its own summary.
                        var querySummaryCache = IsTradeCancelQuerySummaryRequested ? TotalTradeCancelQuerySummaryCache : TotalTradeQuerySummaryCache;
                        // The cache and the data source are chosen by the same flag, so a new
                        // summary always lands in the matching pair.
                        var querySummaryDataSource = IsTradeCancelQuerySummaryRequested ? TotalTradeCancelQuerySummaryDataSource : TotalTradeQuerySummaryDataSource;
                        if (querySummaryCache.ContainsKey(key))
                        {
                            tradesummary = querySummaryCache[key];
                            // Side is upper-cased and compared to BUY; any other value counts as a
                            // sell. After adding, turnover and net are recomputed from the totals.
                            // Example: a summary holding a buy of 100 for 1000, plus a buy of 50
                            // for 600, becomes 150 for 1600, with average 1600 / 150 ≈ 10.67. With
                            // 400 sold, turnover is 2000 and net is 1200.
                            if (Item.Side.ToUpper() == "BUY")
                            {
                                tradesummary.TotalBuyQty = tradesummary.TotalBuyQty + Item.TradedQty;
                                tradesummary.TotalBuyValue = tradesummary.TotalBuyValue + Item.TradeValue;
                                tradesummary.TotalTurnOver = tradesummary.TotalBuyValue + tradesummary.TotalSellValue;
                                tradesummary.NetValue = tradesummary.TotalBuyValue - tradesummary.TotalSellValue;
                                tradesummary.BuyAverage = tradesummary.TotalBuyValue / tradesummary.TotalBuyQty;
                            }

                            else
                            {
                                tradesummary.TotalSellQty = tradesummary.TotalSellQty + Item.TradedQty;
                                tradesummary.TotalSellValue = tradesummary.TotalSellValue + Item.TradeValue;
                                tradesummary.TotalTurnOver = tradesummary.TotalBuyValue + tradesummary.TotalSellValue;
                                tradesummary.NetValue = tradesummary.TotalBuyValue -tradesummary.TotalSellValue;
                                tradesummary.SellAverage = tradesummary.TotalSellValue / tradesummary.TotalSellQty;
                            }
                        }
                        else
                        {
                            // The first trade for a key creates the summary and sets its exchange,
                            // product and currency flag from this trade. The entry stored in the
                            // cache is then also added to the data source.
                            tradesummary = new TotalTradeSummary();
                            if (Item.Side.ToUpper() == "BUY")
                            {
                                tradesummary.TotalBuyQty = Item.TradedQty;
                                tradesummary.TotalBuyValue = Item.TradeValue;
                                tradesummary.TotalTurnOver = tradesummary.TotalBuyValue + tradesummary.TotalSellValue;
                                tradesummary.NetValue = tradesummary.TotalBuyValue - tradesummary.TotalSellValue;
                                tradesummary.BuyAverage = tradesummary.TotalBuyValue / tradesummary.TotalBuyQty;
                            }
                            else
                            {
                                tradesummary.TotalSellQty = Item.TradedQty;
                                tradesummary.TotalSellValue = Item.TradeValue;
                                tradesummary.TotalTurnOver = tradesummary.TotalBuyValue + tradesummary.TotalSellValue;
                                tradesummary.NetValue = tradesummary.TotalBuyValue - tradesummary.TotalSellValue;
                                tradesummary.SellAverage = tradesummary.TotalSellValue / tradesummary.TotalSellQty;
                            }
                            tradesummary.Exchange = Item.ExDestination;
                            tradesummary.Product = m_Exchange.DisplayString;
                            tradesummary.IsCurrency = Item.IsCurrency;
                            querySummaryCache.Add(key, tradesummary);
                            querySummaryDataSource.Add(querySummaryCache[key]);
                        }
                        #endregion
                    }
                    else
                    {
                        #region BaseMode
                        // Base mode uses the same arithmetic as query mode, but on
                        // _totalTradeSummaryCache and _totalTradeSummaryDataSource.
                        if (_totalTradeSummaryCache.ContainsKey(key))
                        {
                            tradesummary = _totalTradeSummaryCache[key];

                            if (Item.Side.ToUpper() == "BUY")
                            {
                                tradesummary.TotalBuyQty = tradesummary.TotalBuyQty + Item.TradedQty;
                                tradesummary.TotalBuyValue += Item.TradeValue;
                                tradesummary.TotalTurnOver = tradesummary.TotalBuyValue + tradesummary.TotalSellValue;
                                tradesummary.NetValue = tradesummary.TotalBuyValue - tradesummary.TotalSellValue;
                                tradesummary.BuyAverage = tradesummary.TotalBuyValue / tradesummary.TotalBuyQty;
                            }
                            else
                            {
                                tradesummary.TotalSellQty = tradesummary.TotalSellQty + Item.TradedQty;
                                tradesummary.TotalSellValue = tradesummary.TotalSellValue + Item.TradeValue;
                                tradesummary.TotalTurnOver = tradesummary.TotalBuyValue + tradesummary.TotalSellValue;
                                tradesummary.NetValue = tradesummary.TotalBuyValue - tradesummary.TotalSellValue;
                                tradesummary.SellAverage = tradesummary.TotalSellValue / tradesummary.TotalSellQty;
                            }
                        }
                        else
                        {
                            // A first trade for the key starts the totals from this trade alone,
                            // so its side's average is simply value divided by quantity, e.g. 600
                            // / 50 = 12.
                            tradesummary = new TotalTradeSummary();

                            if (Item.Side.ToUpper() == "BUY")
                            {
                                tradesummary.TotalBuyQty = Item.TradedQty;
                                tradesummary.TotalBuyValue = Item.TradeValue;
                                tradesummary.TotalTurnOver = tradesummary.TotalBuyValue + tradesummary.TotalSellValue;
                                tradesummary.NetValue = tradesummary.TotalBuyValue - tradesummary.TotalSellValue;
                                tradesummary.BuyAverage = tradesummary.TotalBuyValue / tradesummary.TotalBuyQty; ;
                            }
                            else
                            {
                                tradesummary.TotalSellQty = Item.TradedQty;
                                tradesummary.TotalSellValue = Item.TradeValue;
                                tradesummary.TotalTurnOver = tradesummary.TotalBuyValue + tradesummary.TotalSellValue;
                                tradesummary.NetValue = tradesummary.TotalBuyValue - tradesummary.TotalSellValue;
                                tradesummary.SellAverage = tradesummary.TotalSellValue / tradesummary.TotalSellQty; ;
                            }
                            tradesummary.Exchange = Item.ExDestination;
                            tradesummary.Product = m_Exchange.DisplayString;
                            tradesummary.IsCurrency = Item.IsCurrency;
                            _totalTradeSummaryCache.Add(key, tradesummary);
                            _totalTradeSummaryDataSource.Add(_totalTradeSummaryCache[key]);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
    }
}
