/*
 * Adds incoming orders to two in-memory order books, a regular one and a spread one, kept as a
 * dictionary keyed by trimmed OrderID plus a list with the newest order first. Each method accepts
 * either an Orders object or a NotificationHeader, and from a NotificationHeader it takes the
 * order of the first entry. It fills in instrument details from m_ObjInsrumentMaster under an
 * "exchange-product-symbol" key. It then either stores a new order or copies the incoming property
 * values onto the cached object, so the list entry that shares that object changes in place. Only
 * the regular-book method raises the LOCALORDERBOOKCACHEUPDATE notification, and both methods log
 * and swallow any exception.
 */
namespace FenbeNor.CacheManager
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;
    using System.Reflection;
    using FenbeNor.ObjectFactory;
    using FenbeNor.ObjectFactory.Transactional;
    using FenbeNor.Utilities;
    using System.Resources;

    public static partial class CacheManager
    {
        /// <summary>
        /// Merges one order update into m_ObjLocalOrderBookItems and m_LocalOrders, then raises the
        /// update notification. A null item, or any failure inside the try, is logged by the outer
        /// catch, and the notification is then skipped for that call.
        /// </summary>
        public static void AddLocalOrderBookCache(BaseObject item)
        {
            InstrumentMaster objInstrumentMaster = null;
            Orders objOrder = null;
            // Both type branches replace this placeholder, so an item of any other type caches
            // nothing but still raises the notification.
            Orders objTempOrder = new Orders();
            bool blnItemFound = false;
            string product = null;
            string strexchangevalue = null;
            // Stays empty when neither product lookup gives a value, so the instrument-master
            // lookup below finds nothing and the order keeps its raw fields.
            string strkey = "";

            try
            {
                // Compares the full type names exactly, so a subclass of Orders or
                // NotificationHeader matches neither branch.
                if(item.GetType().ToString() == typeof(Orders).ToString())
                {
                    objTempOrder = (Orders)item;
                    product = GetProductEnumAPIValue(objTempOrder.Product);   
                    // The key exchange is the mapped API value only when the master holds a key
                    // built with it; otherwise the raw, trimmed ExDestination is used. For
                    // example, with ExDestination "EX" mapped to "E1", product "P" and symbol
                    // "ABC", the key is "E1-P-ABC" if that entry exists and "EX-P-ABC" if it does
                    // not. A null product joins as an empty text here, giving "E1--ABC".
                    if (ExchangeDictonary.ContainsKey(objTempOrder.ExDestination.Trim()))
                    {
                        strexchangevalue = ExchangeDictonary[objTempOrder.ExDestination.Trim()].APIValue;
                        if (!m_ObjInsrumentMaster.ContainsKey(strexchangevalue + "-" + product + "-" + objTempOrder.Symbol.Trim()))
                            strexchangevalue = objTempOrder.ExDestination.Trim();
                    }
                    else
                        strexchangevalue = objTempOrder.ExDestination.Trim();
                    if (product != null)
                    {
                        strkey = strexchangevalue + "-" + product + "-" + objTempOrder.Symbol.Trim();
                    }
                    else
                    {
                        // Fallback when the product has no API value of its own: GetProduct is
                        // asked using the exchange and the product, and its APIValue goes into the
                        // key.
                        var prod = GetProduct(objTempOrder.ExDestination, objTempOrder.Product);
                        if (prod != null)
                        {
                            strkey = strexchangevalue + "-" + prod.APIValue + "-" + objTempOrder.Symbol.Trim();
                        }
                    }
                    // Enrichment happens only when the built key is present; otherwise the order
                    // is cached with the fields it arrived with.
                    if (m_ObjInsrumentMaster.ContainsKey(strkey))//GTSNAPDOW_1687
                    {
                        objInstrumentMaster = m_ObjInsrumentMaster[strkey];

                        objTempOrder.ExchangeSymbol = objInstrumentMaster.StockItemData.DisplayName;
                        objTempOrder.InstrumentGroup = objInstrumentMaster.StockItemData.InstrumentGroup;
                        objTempOrder.Product = objInstrumentMaster.StockItemData.Product;
                        objTempOrder.IsSpreadContract = objInstrumentMaster.StockItemData.IsSpreadContract;

                        objTempOrder.IsCurrency = objInstrumentMaster.StockItemData.IsCurrency;
                        objTempOrder.UniqueSymbol = objInstrumentMaster.StockItemData.UniqueSymbol;
                        objTempOrder.UniqueSymbolAPI = objInstrumentMaster.StockItemData.UniqueSymbolAPI;
                        // Values are price times quantity, e.g. Price 2.5 and OrderQty 400 give
                        // OrderValue 1000, and TradedQty 100 gives TradeValue 250, before any
                        // currency scaling below.
                        objTempOrder.OrderValue = objTempOrder.Price * objTempOrder.OrderQty;
                        objTempOrder.TradeValue = objTempOrder.Price * objTempOrder.TradedQty;
                        // The raw board type is set first and replaced by the enum's string value
                        // further down when BoardType is not null.
                        objTempOrder.BoardID = objInstrumentMaster.StockItemData.BoardType;
                        if (objInstrumentMaster.StockItemData.SettlementType != null)
                        {
                            Type type = typeof(OrderQrySettlementID);
                            // Enum.Parse throws on a name that OrderQrySettlementID does not
                            // define; the outer catch then drops the whole update, and the
                            // notification is not raised.
                            object enumEntry = Enum.Parse(type, objInstrumentMaster.StockItemData.SettlementType);
                            if (enumEntry != null)
                            {
                                objTempOrder.SettlementType = GetStringValue(enumEntry);
                            }
                        }

                       // Currency instruments have both values multiplied by 1000 unless the
                       // product is BILL, CORPBOND or ZBOND; e.g. OrderValue 1000 becomes
                       // 1,000,000. The check uses Product after it was overwritten from the
                       // instrument master.
                       if (objTempOrder.IsCurrency && objTempOrder.Product != "BILL" && objTempOrder.Product != "CORPBOND" && objTempOrder.Product != "ZBOND")
                        {
                            objTempOrder.OrderValue = objTempOrder.OrderValue * 1000;
                            objTempOrder.TradeValue = objTempOrder.TradeValue * 1000;
                        }
                        if ((objInstrumentMaster.StockItemData.BoardType != null))
                        {
                            Type type = typeof(OrderQryBoardID);
                            // As with the settlement type, a board type that is not a member of
                            // OrderQryBoardID makes Enum.Parse throw and abandons the update.
                            object enumEntry = Enum.Parse(type, objInstrumentMaster.StockItemData.BoardType);
                            if (enumEntry != null)
                            {
                                objTempOrder.BoardID = GetStringValue(enumEntry);
                            }
                        }
                    }
                    // Runs after the key was built, because the key needs the raw ExDestination;
                    // here it is swapped for the display string when GetExchangeByAPIValue finds a
                    // match.
                    FenbenorEnum objOrderEnum = GetExchangeByAPIValue(objTempOrder.ExDestination);//added to filter the onse via sam and comapss exchange
                    if (objOrderEnum != null) { objTempOrder.ExDestination = objOrderEnum.DisplayString; }
                    // Orders already in the book are updated in place rather than replaced, so the
                    // object held in m_LocalOrders keeps reflecting the latest state.
                    if (m_ObjLocalOrderBookItems.ContainsKey(objTempOrder.OrderID.Trim().ToString()))
                    {
                        blnItemFound = m_ObjLocalOrderBookItems.TryGetValue(objTempOrder.OrderID.Trim().ToString(), out objOrder);
                        if (blnItemFound)
                        {
                            bool process = true;
                            // An incoming order is older when its date is earlier, or when the
                            // dates are equal and its time is earlier. For example, a cached order
                            // at 10:05 and an incoming one at 10:03 on the same date is older.
                            // Older updates are logged and left unmerged, but the notification is
                            // still raised.
                            if (objTempOrder.TransactionDate < objOrder.TransactionDate || (objTempOrder.TransactionDate == objOrder.TransactionDate && objTempOrder.TransactionTime < objOrder.TransactionTime))
                            {
                                FenbeNor.Utilities.Log4FenbeNor.LogError(string.Format("AddLocalOrderBookCache Skipped : Received OrderID {0} has EARLIER TransactionDate {1} TransactionTime [{2}] and OrderStatus {3} OrderSubStatus {4}", objTempOrder.OrderID, objTempOrder.TransactionDate, objTempOrder.TransactionTime, objTempOrder.OrderStatus, objTempOrder.OrderSubStatus));
                                FenbeNor.Utilities.Log4FenbeNor.LogError(string.Format("AddLocalOrderBookCache Skipped : Existing OrderID {0} has ....... TransactionDate {1} TransactionTime [{2}] and OrderStatus {3} OrderSubStatus {4}", objOrder.OrderID, objOrder.TransactionDate, objOrder.TransactionTime, objOrder.OrderStatus, objOrder.OrderSubStatus));
                                process = false;
                            }

                            if (process)
                            {
                                // Copies every public property of the incoming order that reads as
                                // non-null and is writable onto the cached object. Value-type
                                // properties such as booleans and numbers are never null, so their
                                // zero or false values overwrite the cached ones too. Only null
                                // references and values whose text is "-9999999999" leave the
                                // cached value unchanged.
                                Type type = ((object)objTempOrder).GetType();
                                PropertyInfo[] properties = type.GetProperties();
                                foreach (var property in properties)
                                {
                                    // A property that fails to read or write is logged by name,
                                    // and the loop goes on with the remaining properties.
                                    try
                                    {
                                    object propValue=null;
                                    propValue= property.GetValue(objTempOrder, null);
                                    if (propValue != null && !propValue.ToString().Equals("-9999999999") && property.CanWrite)
                                    {
                                             property.SetValue(objOrder, propValue, null);
                                    }
                                    }
                                    catch (Exception err)
                                    {
                                        Log4FenbeNor.LogError(err.ToString() + "\n Att::Name :: " + property.Name);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A new order goes into the dictionary and at index 0 of the list, so
                            // the list runs newest first; both hold the same object, which the
                            // later merges rely on.
                            m_ObjLocalOrderBookItems.Add(objTempOrder.OrderID.Trim(), objTempOrder);
                            m_LocalOrders.Insert(0, m_ObjLocalOrderBookItems[objTempOrder.OrderID.Trim()]);

                        }
                    }
                    else
                    {
                        // Same insertion as above for an OrderID seen for the first time; the
                        // earlier ContainsKey check keeps Add from meeting a duplicate key.
                        m_ObjLocalOrderBookItems.Add(objTempOrder.OrderID.Trim(), objTempOrder);
                        m_LocalOrders.Insert(0, m_ObjLocalOrderBookItems[objTempOrder.OrderID.Trim()]);

                    }
                }
                else if (item.GetType().ToString() == typeof(NotificationHeader).ToString())
                {
                    NotificationHeader notify_HeaderTemp = null;
                    notify_HeaderTemp = (NotificationHeader)item;
                    NotificationHeaderEntries notify_HeaderTemp2 = null;
                    // Only the first entry of the notification is used; an empty list makes
                    // ElementAt throw, and the outer catch logs it.
                    notify_HeaderTemp2 = notify_HeaderTemp.m_NotifyHeaderList.ElementAt(0);
                    objTempOrder = notify_HeaderTemp2.Orders;

                    // A notification without a symbol skips enrichment but is still merged or
                    // inserted by OrderID below.
                    if (objTempOrder.Symbol != null)
                    {
                        product = GetProductEnumAPIValue(objTempOrder.Product);                       
                        if (ExchangeDictonary.ContainsKey(objTempOrder.ExDestination.Trim()))
                        {
                            strexchangevalue = ExchangeDictonary[objTempOrder.ExDestination.Trim()].APIValue;
                            if (!m_ObjInsrumentMaster.ContainsKey(strexchangevalue + "-" + product + "-" + objTempOrder.Symbol.Trim()))
                                strexchangevalue = objTempOrder.ExDestination.Trim();
                        }
                        else
                            strexchangevalue = objTempOrder.ExDestination.Trim();
                        // Unlike the Orders path there is no GetProduct fallback, so a null
                        // product leaves strkey at its initial value. This path also sets no
                        // SettlementType and never converts ExDestination to a display string.
                        if (product != null)
                        {
                            strkey = strexchangevalue + "-" + product + "-" + objTempOrder.Symbol.Trim();
                        }
                        if (m_ObjInsrumentMaster.ContainsKey(strkey))//GTSNAPDOW_1687
                        {
                            objInstrumentMaster = m_ObjInsrumentMaster[strkey];

                            objTempOrder.ExchangeSymbol = objInstrumentMaster.StockItemData.DisplayName;
                            objTempOrder.InstrumentGroup = objInstrumentMaster.StockItemData.InstrumentGroup;
                            objTempOrder.Product = objInstrumentMaster.StockItemData.Product;
                            objTempOrder.IsCurrency = objInstrumentMaster.StockItemData.IsCurrency;
                            objTempOrder.UniqueSymbol = objInstrumentMaster.StockItemData.UniqueSymbol;
                            objTempOrder.UniqueSymbolAPI = objInstrumentMaster.StockItemData.UniqueSymbolAPI;
                            objTempOrder.IsSpreadContract = objInstrumentMaster.StockItemData.IsSpreadContract;
                            // Same value rule as the Orders path: price times quantity, with
                            // currency scaling applied next.
                            objTempOrder.OrderValue = objTempOrder.Price * objTempOrder.OrderQty;
                            objTempOrder.TradeValue = objTempOrder.Price * objTempOrder.TradedQty;
                            objTempOrder.BoardID = objInstrumentMaster.StockItemData.BoardType;
                            // As in the Orders path, currency scaling excludes the BILL, CORPBOND
                            // and ZBOND products.
                            if (objTempOrder.IsCurrency && objTempOrder.Product != "BILL" && objTempOrder.Product != "CORPBOND" && objTempOrder.Product != "ZBOND")
                            {
                                objTempOrder.OrderValue = objTempOrder.OrderValue * 1000;
                                objTempOrder.TradeValue = objTempOrder.TradeValue * 1000;
                            }
                            if ((objInstrumentMaster.StockItemData.BoardType != null))
                            {
                                Type type = typeof(OrderQryBoardID);
                                object enumEntry = Enum.Parse(type, objInstrumentMaster.StockItemData.BoardType);
                                if (enumEntry != null)
                                {
                                    objTempOrder.BoardID = GetStringValue(enumEntry);
                                }
                            }
                        }

                    }                  
                    if (m_ObjLocalOrderBookItems.ContainsKey(objTempOrder.OrderID.Trim().ToString()))
                    {
                        blnItemFound = m_ObjLocalOrderBookItems.TryGetValue(objTempOrder.OrderID.Trim().ToString(), out objOrder);
                        if (blnItemFound)
                        {

                            // The time is compared only when the dates are the same. The check only
                            // logs and never skips, so older notifications are still merged.
                            if (objTempOrder.TransactionDate < objOrder.TransactionDate || (objTempOrder.TransactionDate == objOrder.TransactionDate && objTempOrder.TransactionTime < objOrder.TransactionTime))
                            {
                                FenbeNor.Utilities.Log4FenbeNor.LogError(string.Format("AddLocalOrderBookCache NotificationHeader: Received OrderID {0} has EARLIER TransactionDate {1} TransactionTime [{2}] and OrderStatus {3} OrderSubStatus {4}", objTempOrder.OrderID, objTempOrder.TransactionDate, objTempOrder.TransactionTime, objTempOrder.OrderStatus, objTempOrder.OrderSubStatus));
                                FenbeNor.Utilities.Log4FenbeNor.LogError(string.Format("AddLocalOrderBookCache NotificationHeader: Existing OrderID {0} has ....... TransactionDate {1} TransactionTime [{2}] and OrderStatus {3} OrderSubStatus {4}", objOrder.OrderID, objOrder.TransactionDate, objOrder.TransactionTime, objOrder.OrderStatus, objOrder.OrderSubStatus));
                            }

                            // The cached Product is put on the incoming order before copying, so
                            // the merge keeps the existing product and drops the enriched or raw
                            // one.
                            objTempOrder.Product = objOrder.Product;
                            Type type = ((object)objTempOrder).GetType();
                            PropertyInfo[] properties = type.GetProperties();
                            // Uses the same copy rules as the Orders path: nulls and the
                            // "-9999999999" text are skipped, and a failing property is logged on
                            // its own.
                            foreach (var property in properties)
                            {
                                try
                                {
                                    if (!properties.IsReadOnly)
                                    {
                                        object propValue = null;
                                        propValue = property.GetValue(objTempOrder, null);
                                        if (propValue != null && !propValue.ToString().Equals("-9999999999") && property.CanWrite)
                                        {
                                                property.SetValue(objOrder, propValue, null);
                                        }
                                    }
                                }
                                catch (Exception err)
                                {
                                    Log4FenbeNor.LogError(err.ToString() + "\n Att::Name :: " + property.Name);
                                }
                            }
                        }
                        else
                        {
                            // This branch and the one below add a first-seen order at the front of
                            // m_LocalOrders, sharing the object with the dictionary.
                            m_ObjLocalOrderBookItems.Add(objTempOrder.OrderID.Trim(), objTempOrder);
                            m_LocalOrders.Insert(0, m_ObjLocalOrderBookItems[objTempOrder.OrderID.Trim()]);
                        }
                    }
                    else
                    {
                        m_ObjLocalOrderBookItems.Add(objTempOrder.OrderID.Trim(), objTempOrder);
                        m_LocalOrders.Insert(0, m_ObjLocalOrderBookItems[objTempOrder.OrderID.Trim()]);

                    }
                }
                // Raised after either branch completes, including when an older Orders update was
                // skipped or the item matched neither type.
                FireServerDataRecived(null, "LOCALORDERBOOKCACHEUPDATE", null);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Spread-order counterpart that works on m_ObjSpreadLocalOrderBookItems and
        /// m_LocalSpreadOrders. It scales every currency instrument by 1000 with no product
        /// exclusions and makes no timestamp check. It fills in BuyDisplaySymbol and
        /// SellDisplaySymbol from the two leg instruments and raises no notification. Failures are
        /// logged by the outer catch and end that update.
        /// </summary>
        public static void AddLocalSpreadOrderBookCache(BaseObject item)
        {
            InstrumentMaster objInstrumentMaster = null;
            Orders objOrder = null;
            Orders objTempOrder = new Orders();
            bool blnItemFound = false;
            string product = null;
            string strexchangevalue = null;
            string strkey = "";

            try
            {
                if (item.GetType().ToString() == typeof(Orders).ToString())
                {
                    objTempOrder = (Orders)item;
                    product = GetProductEnumAPIValue(objTempOrder.Product);   
                    if (ExchangeDictonary.ContainsKey(objTempOrder.ExDestination.Trim()))
                    {
                        strexchangevalue = ExchangeDictonary[objTempOrder.ExDestination.Trim()].APIValue;
                        if (!m_ObjInsrumentMaster.ContainsKey(strexchangevalue + "-" + product + "-" + objTempOrder.Symbol.Trim()))
                            strexchangevalue = objTempOrder.ExDestination.Trim();
                    }
                    else
                        strexchangevalue = objTempOrder.ExDestination.Trim();
                    // Key building and the GetProduct fallback match AddLocalOrderBookCache, so
                    // the same "exchange-product-symbol" key is used for regular and spread
                    // orders.
                    if (product != null)
                    {
                        strkey = strexchangevalue + "-" + product + "-" + objTempOrder.Symbol.Trim();
                    }
                    else
                    {
                        var prod = GetProduct(objTempOrder.ExDestination, objTempOrder.Product);
                        if (prod != null)
                        {
                            strkey = strexchangevalue + "-" + prod.APIValue + "-" + objTempOrder.Symbol.Trim();
                        }
                    }
                    if (m_ObjInsrumentMaster.ContainsKey(strkey))//GTSNAPDOW_1687
                    {
                        objInstrumentMaster = m_ObjInsrumentMaster[strkey];

                        objTempOrder.ExchangeSymbol = objInstrumentMaster.StockItemData.DisplayName;
                        objTempOrder.InstrumentGroup = objInstrumentMaster.StockItemData.InstrumentGroup;
                        objTempOrder.Product = objInstrumentMaster.StockItemData.Product;
                        objTempOrder.UniqueSymbol= objInstrumentMaster.StockItemData.UniqueSymbol;
                        objTempOrder.UniqueSymbolAPI = objInstrumentMaster.StockItemData.UniqueSymbolAPI;
                        objTempOrder.IsCurrency = objInstrumentMaster.StockItemData.IsCurrency;
                        objTempOrder.OrderValue = objTempOrder.Price * objTempOrder.OrderQty;
                        objTempOrder.TradeValue = objTempOrder.Price * objTempOrder.TradedQty;
                        // Both values are multiplied by 1000 for any currency instrument; e.g.
                        // Price 3 and OrderQty 50 give OrderValue 150, which becomes 150000.
                        if (objTempOrder.IsCurrency)
                        {
                            objTempOrder.OrderValue = objTempOrder.OrderValue * 1000;
                            objTempOrder.TradeValue = objTempOrder.TradeValue * 1000;
                        }
                        objTempOrder.IsSpreadContract = objInstrumentMaster.StockItemData.IsSpreadContract;
                        // Equals is case-sensitive, so only the exact text "BUY" takes this
                        // branch; any other side, or a different casing, swaps the legs. A null
                        // Side throws and is caught by the outer catch.
                        if (objTempOrder.Side.Equals("BUY"))
                        {
                            // In this path the leg values are used directly as master keys. For a
                            // BUY, leg 1 gives the buy display name and leg 2 the sell display
                            // name. Only leg 1 is checked, so a missing leg 2 makes the indexer
                            // throw KeyNotFoundException, and the update is abandoned.
                            if (m_ObjInsrumentMaster.ContainsKey(objInstrumentMaster.StockItemData.UniqSymbolSpread1))
                            {
                                objTempOrder.BuyDisplaySymbol = m_ObjInsrumentMaster[objInstrumentMaster.StockItemData.UniqSymbolSpread1].StockItemData.DisplayName;
                                objTempOrder.SellDisplaySymbol = m_ObjInsrumentMaster[objInstrumentMaster.StockItemData.UniqSymbolSpread2].StockItemData.DisplayName;
                            }
                        }
                        else
                        {
                            // For a non-BUY side the legs are swapped: leg 2 becomes the buy
                            // display name and leg 1 the sell display name.
                            if (m_ObjInsrumentMaster.ContainsKey(objInstrumentMaster.StockItemData.UniqSymbolSpread1))
                            {
                                objTempOrder.BuyDisplaySymbol = m_ObjInsrumentMaster[objInstrumentMaster.StockItemData.UniqSymbolSpread2].StockItemData.DisplayName;
                                objTempOrder.SellDisplaySymbol = m_ObjInsrumentMaster[objInstrumentMaster.StockItemData.UniqSymbolSpread1].StockItemData.DisplayName;
                            }
                        }
                    }
                    // Converted to the display string only after the key was built from the raw
                    // value, as in the regular book.
                    FenbenorEnum objOrderEnum = GetExchangeByAPIValue(objTempOrder.ExDestination);//added to filter the onse via sam and comapss exchange
                    if (objOrderEnum != null) { objTempOrder.ExDestination = objOrderEnum.DisplayString; }
                    if (m_ObjSpreadLocalOrderBookItems.ContainsKey(objTempOrder.OrderID.Trim().ToString()))
                    {
                        blnItemFound = m_ObjSpreadLocalOrderBookItems.TryGetValue(objTempOrder.OrderID.Trim().ToString(), out objOrder);
                        if (blnItemFound)
                        {
                            // Copies the same way as the regular book, but with no per-property
                            // try, so one property that throws stops the merge partway and leaves
                            // the cached order partly updated.
                            Type type = ((object)objTempOrder).GetType();
                            PropertyInfo[] properties = type.GetProperties();
                            foreach (var property in properties)
                            {
                                object propValue = null;
                                propValue = property.GetValue(objTempOrder, null);
                                if (propValue != null && !propValue.ToString().Equals("-9999999999") && property.CanWrite)
                                {
                                            property.SetValue(objOrder, propValue, null);
                                }
                            }
                        }
                        else
                        {

                            // New spread orders are added to the dictionary and at index 0 of
                            // m_LocalSpreadOrders, sharing one object so later merges show in the
                            // list.
                            m_ObjSpreadLocalOrderBookItems.Add(objTempOrder.OrderID.Trim(), objTempOrder);
                            m_LocalSpreadOrders.Insert(0, m_ObjSpreadLocalOrderBookItems[objTempOrder.OrderID.Trim()]);

                        }
                    }
                    else
                    {
                        m_ObjSpreadLocalOrderBookItems.Add(objTempOrder.OrderID.Trim(), objTempOrder);
                        m_LocalSpreadOrders.Insert(0, m_ObjSpreadLocalOrderBookItems[objTempOrder.OrderID.Trim()]);
 
                    }
                }
                else if (item.GetType().ToString() == typeof(NotificationHeader).ToString())
                {
                    NotificationHeader notify_HeaderTemp = null;
                    notify_HeaderTemp = (NotificationHeader)item;
                    NotificationHeaderEntries notify_HeaderTemp2 = null;
                    notify_HeaderTemp2 = notify_HeaderTemp.m_NotifyHeaderList.ElementAt(0);
                    // Only the first notification entry is used; an empty list throws inside
                    // ElementAt and ends the call through the outer catch.
                    objTempOrder = notify_HeaderTemp2.Orders;

                    if (objTempOrder.Symbol != null)
                    {
                            product = GetProductEnumAPIValue(objTempOrder.Product);
                            if (ExchangeDictonary.ContainsKey(objTempOrder.ExDestination.Trim()))
                            {
                                strexchangevalue = ExchangeDictonary[objTempOrder.ExDestination.Trim()].APIValue;
                                if (!m_ObjInsrumentMaster.ContainsKey(strexchangevalue + "-" + product + "-" + objTempOrder.Symbol.Trim()))
                                    strexchangevalue = objTempOrder.ExDestination.Trim();
                            }
                            else
                                strexchangevalue = objTempOrder.ExDestination.Trim();
                            // No GetProduct fallback here either, so a null product leaves strkey
                            // at its initial value, and unless the master holds that key the
                            // enrichment below is skipped.
                            if (product != null)
                            {
                                strkey = strexchangevalue + "-" + product + "-" + objTempOrder.Symbol.Trim();
                            }
                            if (m_ObjInsrumentMaster.ContainsKey(strkey))//GTSNAPDOW_1687
                            {
                                objInstrumentMaster = m_ObjInsrumentMaster[strkey];
                                // Unlike the Orders path, ExchangeSymbol is not set from the
                                // instrument display name here.
                                objTempOrder.InstrumentGroup = objInstrumentMaster.StockItemData.InstrumentGroup;
                                objTempOrder.Product = objInstrumentMaster.StockItemData.Product;
                                objTempOrder.UniqueSymbol = objInstrumentMaster.StockItemData.UniqueSymbol;
                                objTempOrder.UniqueSymbolAPI = objInstrumentMaster.StockItemData.UniqueSymbolAPI;
                                objTempOrder.IsCurrency = objInstrumentMaster.StockItemData.IsCurrency;
                                objTempOrder.OrderValue = objTempOrder.Price * objTempOrder.OrderQty;
                                objTempOrder.TradeValue = objTempOrder.Price * objTempOrder.TradedQty;
                                if (objTempOrder.IsCurrency)
                                {
                                    objTempOrder.OrderValue = objTempOrder.OrderValue * 1000;
                                    objTempOrder.TradeValue = objTempOrder.TradeValue * 1000;
                                }
                                objTempOrder.IsSpreadContract = objInstrumentMaster.StockItemData.IsSpreadContract;
                                // When units remain, OrderQty is rebuilt as remaining plus
                                // executed, e.g. RemainingQty 300 and ExecutedQty 200 give 500;
                                // otherwise the received OrderQty is kept.
                                if (objTempOrder.RemainingQty > 0) { objTempOrder.OrderQty = objTempOrder.RemainingQty + objTempOrder.ExecutedQty; }
                                else { objTempOrder.OrderQty = objTempOrder.OrderQty; }
                                if (objTempOrder.Side.Equals("BUY"))
                                {
                                    // Here each leg key is prefixed with the exchange used for the
                                    // main key, e.g. "E1-" plus the leg value, unlike the Orders
                                    // path, which uses the leg value alone. Only leg 1 is checked
                                    // before leg 2 is read.
                                    if (m_ObjInsrumentMaster.ContainsKey(strexchangevalue + "-" + objInstrumentMaster.StockItemData.UniqSymbolSpread1)) //GTSNAPDOW_1687
                            
                                    {
                                objTempOrder.BuyDisplaySymbol = m_ObjInsrumentMaster[strexchangevalue + "-" + objInstrumentMaster.StockItemData.UniqSymbolSpread1].StockItemData.DisplayName;
                                        objTempOrder.SellDisplaySymbol = m_ObjInsrumentMaster[strexchangevalue + "-" + objInstrumentMaster.StockItemData.UniqSymbolSpread2].StockItemData.DisplayName;
                                    }
                                }
                                else
                                {
                                    // Same as the BUY case with the legs swapped: leg 2 is the buy
                                    // display name and leg 1 the sell display name.
                                    if (m_ObjInsrumentMaster.ContainsKey(strexchangevalue + "-" + objInstrumentMaster.StockItemData.UniqSymbolSpread1))//GTSNAPDOW_1687
                            
                                    {
                                objTempOrder.BuyDisplaySymbol = m_ObjInsrumentMaster[strexchangevalue + "-" + objInstrumentMaster.StockItemData.UniqSymbolSpread2].StockItemData.DisplayName;
                                        objTempOrder.SellDisplaySymbol = m_ObjInsrumentMaster[strexchangevalue + "-" + objInstrumentMaster.StockItemData.UniqSymbolSpread1].StockItemData.DisplayName;
                                    }
                                }
                           }
                    }                  
                    if (m_ObjSpreadLocalOrderBookItems.ContainsKey(objTempOrder.OrderID.Trim().ToString()))
                    {
                        blnItemFound = m_ObjSpreadLocalOrderBookItems.TryGetValue(objTempOrder.OrderID.Trim().ToString(), out objOrder);
                        if (blnItemFound)
                        {
                            // Keeps the cached Product, as in the regular notification path, so
                            // the copy below does not replace it.
                            objTempOrder.Product = objOrder.Product;
                            Type type = ((object)objTempOrder).GetType();
                            PropertyInfo[] properties = type.GetProperties();
                            // Copy with no per-property try: values that are non-null, not the
                            // "-9999999999" text and writable overwrite the cached spread order,
                            // and any exception ends the call.
                            foreach (var property in properties)
                            {
                                object propValue = null;
                                propValue = property.GetValue(objTempOrder, null);
                                if (propValue != null && !propValue.ToString().Equals("-9999999999") && property.CanWrite)
                                {
                                            property.SetValue(objOrder, propValue, null);
                                }
                            }
                            // After the merge, IsCurrency is refreshed from GetInstrumentMaster by
                            // the cached order's UniqueSymbol and written to both objects, so the
                            // flag follows the master entry rather than the copied value.
                            if (objOrder.UniqueSymbol != null && GetInstrumentMaster.ContainsKey(objOrder.UniqueSymbol))//GTSNAPDOW_1687
                            {
                             objTempOrder.IsCurrency = GetInstrumentMaster[objOrder.UniqueSymbol].StockItemData.IsCurrency;
                               objOrder.IsCurrency = objTempOrder.IsCurrency;
                            }
                        }
                        else
                        {
                           // A first-seen spread order from a notification goes into the
                           // dictionary and at the front of m_LocalSpreadOrders.
                           m_ObjSpreadLocalOrderBookItems.Add(objTempOrder.OrderID.Trim(), objTempOrder);
                            m_LocalSpreadOrders.Insert(0, m_ObjSpreadLocalOrderBookItems[objTempOrder.OrderID.Trim()]);
                        }
                    }
                    else
                    {
                        m_ObjSpreadLocalOrderBookItems.Add(objTempOrder.OrderID.Trim(), objTempOrder);
                            m_LocalSpreadOrders.Insert(0, m_ObjSpreadLocalOrderBookItems[objTempOrder.OrderID.Trim()]);

                    }
                }
            }
            catch(Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
