/*
 * Builds outgoing request objects, tags each with an APITopic string and pushes them onto
 * objAdaptor.OutGoingObjQueue. Screen queries arrive as UIManagerTransactions. Their DataBinding
 * is stored in m_ObjCache under UniqueRequestID, and the Item itself goes into
 * m_TradeRequestObject or m_RequestObject under a topic key. The download requests start from zero
 * last-modified values. The order-download overload instead continues from a given order's
 * timestamp, and hands over to a trade download when that time is not positive. Order add, modify
 * and cancel pick a topic from Product plus BoardID or the spread flag, push, fill display fields,
 * then call MessageBuilder.MessageConstruction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using FenbeNor;

using FenbeNor.MessageFormatter;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.Adaptor;
using FenbeNor.ClientPlug;
using FenbeNor.BaseControls;
using FenbeNor.Utilities;
using FenbeNor.ThreadSafeQueue;
using System.Collections.Concurrent;
using FenbeNor.CacheManager;
using FenbeNor.BaseUIManager;
using FenbeNor.ObjectFactory.Transactional;
using Transactional = FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.Controller
{
    public static partial class AppController
    {
        #region Function
        /// <summary>
        /// The cache entry for this request ID is replaced, so a repeated query rebinds its results
        /// to the newest DataBinding; the newest request is kept too, as the trade history and the
        /// trades cancellation screen both ask on TRDQRYRQ and the reply is the newest one's.
        /// </summary>
        private static void ProcessTradeQueryBookRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions objUIManagerTransMent = ((UIManagerTransactions)Item);
                if (m_ObjCache.ContainsKey(objUIManagerTransMent.UniqueRequestID))
                {
                    m_ObjCache.Remove(objUIManagerTransMent.UniqueRequestID);
                }
                m_ObjCache.Add(objUIManagerTransMent.UniqueRequestID, objUIManagerTransMent.DataBinding);
                // The indexer stores or overwrites in one step, so this slot always holds the
                // latest Item. The MMTRQRYQ path below instead keeps the first one.
                m_TradeRequestObject["TRDQRYRQ"] = Item;
                // The cache and the request slot are updated before this cast. If RequestObject is
                // not a Transactional.TranscationsQueryRequest, the cast throws and the catch logs
                // it, with both entries already written and nothing queued.
                Transactional.TranscationsQueryRequest objTranscationsQueryRequest = ((Transactional.TranscationsQueryRequest)objUIManagerTransMent.RequestObject);
                objTranscationsQueryRequest.APITopic = "TRDQRYRQ";
                objAdaptor.OutGoingObjQueue.Push(objTranscationsQueryRequest);
            }
            catch (Exception Ex)
            {
                // Every failure in the block ends here. It is only logged and not rethrown, so the
                // caller cannot tell whether the request was queued.
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Handles a query on the MMTRQRYQ topic. The cache handling is the same
        /// replace-by-request-ID as the TRDQRYRQ handler. The request slot differs: it is written
        /// only when empty, not replaced.
        /// </summary>
        private static void ProcessMMTradeQueryBookRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions objUIManagerTransMent = ((UIManagerTransactions)Item);
                if (m_ObjCache.ContainsKey(objUIManagerTransMent.UniqueRequestID))
                {
                    m_ObjCache.Remove(objUIManagerTransMent.UniqueRequestID);
                }
                m_ObjCache.Add(objUIManagerTransMent.UniqueRequestID, objUIManagerTransMent.DataBinding);
                // Only the first Item is kept. A later request is still queued, but
                // m_TradeRequestObject keeps pointing at the first Item under MMTRQRYQ until other
                // code removes that key.
                if (!m_TradeRequestObject.ContainsKey("MMTRQRYQ"))
                {
                    m_TradeRequestObject.Add("MMTRQRYQ", Item);
                }
                // The topic is set on the request object itself, not on the UIManagerTransactions
                // wrapper. The adaptor queue receives only the inner object.
                Transactional.TranscationsQueryRequest objTranscationsQueryRequest = ((Transactional.TranscationsQueryRequest)objUIManagerTransMent.RequestObject);
                objTranscationsQueryRequest.APITopic = "MMTRQRYQ";
                objAdaptor.OutGoingObjQueue.Push(objTranscationsQueryRequest);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Sends a market news query (GMSGDLRQ). The rules are the reverse of the trade query: the
        /// cache keeps the earliest DataBinding for a request ID, while the request slot is
        /// replaced by the newest Item.
        /// </summary>
        private static void ProcessMarketNewsQuery(BaseObject Item)
        {
            try
            {
                UIManagerTransactions objUIManagerTransMent = ((UIManagerTransactions)Item);
                // For a repeated UniqueRequestID the older DataBinding stays and the new one is
                // dropped. A screen that re-sends the same ID keeps its first binding.
                if (!m_ObjCache.ContainsKey(objUIManagerTransMent.UniqueRequestID))
                {
                    m_ObjCache.Add(objUIManagerTransMent.UniqueRequestID, objUIManagerTransMent.DataBinding);
                }
                // Remove-then-Add leaves exactly one Item under GMSGDLRQ: the one from this call.
                if (m_RequestObject.ContainsKey("GMSGDLRQ"))
                {
                    m_RequestObject.Remove("GMSGDLRQ");
                }
                m_RequestObject.Add("GMSGDLRQ", Item);
                // RequestObject must be a MarketDetails.NewsInfo. Any other type throws here,
                // after both maps have been updated, and the failure is only logged.
                FenbeNor.ObjectFactory.MarketDetails.NewsInfo objNews = ((FenbeNor.ObjectFactory.MarketDetails.NewsInfo)objUIManagerTransMent.RequestObject);
                objNews.APITopic = "GMSGDLRQ";
                objAdaptor.OutGoingObjQueue.Push(objNews);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Requests system parameters and carries the primary host address. Unlike the screen query
        /// handlers there is no try/catch, so any exception from the lookup or Trim reaches the
        /// caller.
        /// </summary>
        private static void ProcessSysParamRequest()
        {
            SystemInfoRequest objSysInfo = new SystemInfoRequest();
            Attributes objAttributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.PrimaryHost);
            // Leading and trailing whitespace is stripped from the stored host attribute before it
            // is sent. A null HostAddress throws at this point.
            objSysInfo.PrimaryHostAddress = objAttributes.HostAddress.Trim();
            objSysInfo.APITopic = "SYSPRMRQ";
            objAdaptor.OutGoingObjQueue.Push(objSysInfo);
            // The message-center note is written after the push. It records that the request was
            // queued, not that a reply arrived.
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "SysParam Requested  ");
            return;
        }
        /// <summary>
        /// The request carries no payload, only the SYSINFOQ topic on a bare BaseObject.
        /// </summary>
        private static void ProcessSysInfoRequest()
        {
            BaseObject objSysInfo = new BaseObject();
            objSysInfo.APITopic = "SYSINFOQ";
            objAdaptor.OutGoingObjQueue.Push(objSysInfo);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "SysInfo Requested    ");
            return;
        }

        /// <summary>
        /// Sends TRDLIMRQ with no screen attached: nothing goes into m_ObjCache or m_RequestObject.
        /// The overload below sends the same topic for a screen and records its Item under
        /// UI_TRDLIMRQ.
        /// </summary>
        private static void ProcessTraderLimit()
        {
            BaseObject objSysInfo = new BaseObject();
            objSysInfo.APITopic = "TRDLIMRQ";
            objAdaptor.OutGoingObjQueue.Push(objSysInfo);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "TraderLimit Request");
            return;
        }

        /// <summary>
        /// Screen-driven trader-limit query. Unlike the other screen handlers this one has no
        /// try/catch, so a failed cast of Item or RequestObject throws to the caller.
        /// </summary>
        private static void ProcessTraderLimit(BaseObject Item)
        {
            UIManagerTransactions objUIManagerTransMent = ((UIManagerTransactions)Item);
            // As with the news query, an existing binding for this request ID is kept and the new
            // DataBinding is not stored.
            if (!m_ObjCache.ContainsKey(objUIManagerTransMent.UniqueRequestID))
            {
                m_ObjCache.Add(objUIManagerTransMent.UniqueRequestID, objUIManagerTransMent.DataBinding);
            }
            // A screen opened again is answered in its own list: the newest request is kept.
            m_RequestObject.Remove("UI_TRDLIMRQ");
            m_RequestObject.Add("UI_TRDLIMRQ", Item);
            // The object is cast to TraderLimit, but the topic sent is the plain TRDLIMRQ. Only
            // the m_RequestObject key carries the UI_ prefix.
            TraderLimit objTranscationsQueryRequest = ((TraderLimit)objUIManagerTransMent.RequestObject);
            objTranscationsQueryRequest.APITopic = "TRDLIMRQ";
            objAdaptor.OutGoingObjQueue.Push(objTranscationsQueryRequest);
            return;
        }

        /// <summary>
        /// Full order download. Zero last-modified date and time ask for everything from the start,
        /// in contrast with the overload that continues from a given order.
        /// </summary>
        private static void ProcessOrderDownloadRequest()
        {
            ObjectFactory.TranscationsQueryRequest objOrderDownloadRequest = new ObjectFactory.TranscationsQueryRequest();
            // DownloadType "O" goes with topic ORBDLDRQ. The trade download uses "T" with
            // TRDDLDRQ, and the news download uses "N" with PRNEWDRQ.
            objOrderDownloadRequest.DownloadType = "O";
            objOrderDownloadRequest.LastModifiedDate = 0;
            objOrderDownloadRequest.LastModifiedTime = 0;
            objOrderDownloadRequest.APITopic = "ORBDLDRQ";
            objAdaptor.OutGoingObjQueue.Push(objOrderDownloadRequest);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Order Download Requested  ");
            return;
        }

        /// <summary>
        /// Continues the order download from the date and time of ObjOrders, which is treated as
        /// the last order received. A non-positive time ends the order download and starts the
        /// trade download instead.
        /// </summary>
        private static void ProcessOrderDownloadRequest(Transactional.Orders ObjOrders)
        {
            ObjectFactory.TranscationsQueryRequest objOrderDownloadRequest = new ObjectFactory.TranscationsQueryRequest();
            objOrderDownloadRequest.DownloadType = "O";
            // The date is copied before the time check. On the early-return path the request
            // object is discarded, so this assignment has no effect there.
            objOrderDownloadRequest.LastModifiedDate = ObjOrders.TransactionDate;
            string strLasTradeTime = ObjOrders.TransactionTime.ToString();

            // Example: TransactionTime 0 or -1 takes this branch and no ORBDLDRQ is queued.
            // TransactionTime 93015 skips it, and a request with LastModifiedTime 93015 is pushed.
            if (ObjOrders.TransactionTime <= 0)
            {
                // isOrderDownloadTerminated is shared static state. It is set true here and
                // cleared on every normal continuation, so it reflects only the most recent call.
                isOrderDownloadTerminated = true;
                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Order download partially skipped kindly check your last transaction(s)", Severity.High);
                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Order Download Completed");
                // This call moves straight on to a full trade download from zero. The message
                // center therefore shows the high-severity skip note, then "Order Download
                // Completed", then "Trade Download Requested".
                ProcessTradeDownloadRequest();
                return;
            }
            // This is reached only when TransactionTime is positive. It resets the flag that a
            // previous early return may have set.
            isOrderDownloadTerminated = false;
            objOrderDownloadRequest.LastModifiedTime = ObjOrders.TransactionTime;
            objOrderDownloadRequest.APITopic = "ORBDLDRQ";
            objAdaptor.OutGoingObjQueue.Push(objOrderDownloadRequest);
            return;
        }

        /// <summary>
        /// Full trade download with zero last-modified date and time. It is also the hand-over
        /// target when the order download stops early.
        /// </summary>
        private static void ProcessTradeDownloadRequest()
        {
            ObjectFactory.TranscationsQueryRequest objTradeDownloadRequest = new ObjectFactory.TranscationsQueryRequest();
            objTradeDownloadRequest.DownloadType = "T";
            objTradeDownloadRequest.LastModifiedDate = 0;
            objTradeDownloadRequest.LastModifiedTime = 0;
            objTradeDownloadRequest.APITopic = "TRDDLDRQ";
            objAdaptor.OutGoingObjQueue.Push(objTradeDownloadRequest);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Trade Download Requested ");
            return;
        }

        /// <summary>
        /// Continues the trade download from ObjTrades' date and time. There is no check on the
        /// time here, unlike the order overload, so a zero time is sent as it is.
        /// </summary>
        private static void ProcessTradeDownloadRequest(Transactional.Orders ObjTrades)
        {
            ObjectFactory.TranscationsQueryRequest objTradeDownloadRequest = new ObjectFactory.TranscationsQueryRequest();
            objTradeDownloadRequest.DownloadType = "T";
            objTradeDownloadRequest.LastModifiedDate = ObjTrades.TransactionDate;
            objTradeDownloadRequest.LastModifiedTime = ObjTrades.TransactionTime;
            objTradeDownloadRequest.APITopic = "TRDDLDRQ";
            objAdaptor.OutGoingObjQueue.Push(objTradeDownloadRequest);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Trade Download Requested ");
            return;
        }

        /// <summary>
        /// Requests the CTOD download (CTODDWNQ) for today's date. Symbol, Product and CiffCode are
        /// left empty, and only a fixed exchange destination is set.
        /// </summary>
        private static void ProcessCTODRequest()
        {
            ObjectFactory.TranscationsQueryRequest objCTODRequest = new ObjectFactory.TranscationsQueryRequest();
            objCTODRequest.Symbol = "";
            objCTODRequest.Product = "";
            objCTODRequest.CiffCode = "";
            objCTODRequest.ExDestination = "NSE";
            // The current local time is turned into a string and parsed back before formatting.
            // Only the date part survives "yyyyMMdd", giving an eight-digit integer that orders
            // numerically in calendar order.
            string strCurrentDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
            objCTODRequest.LastModifiedDate = Int64.Parse(strCurrentDate);
            // Time, start date and end date are all zero. Only LastModifiedDate carries a value in
            // this request.
            objCTODRequest.LastModifiedTime = 0;
            objCTODRequest.StartDate = 0;
            objCTODRequest.EndDate = 0;
            objCTODRequest.APITopic = "CTODDWNQ";
            objAdaptor.OutGoingObjQueue.Push(objCTODRequest);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "CTOD Requested ");
            return;
        }

        /// <summary>
        /// The margin group request carries only its topic, on a bare BaseObject.
        /// </summary>
        private static void ProcessMarginGroupRequest()
        {
            BaseObject objMarginRequest = new BaseObject();
            objMarginRequest.APITopic = "MRNGRPQ";
            objAdaptor.OutGoingObjQueue.Push(objMarginRequest);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Margin Group Requested ");
            return;
        }

        /// <summary>
        /// Full news download. It has the same shape as the order download but uses DownloadType
        /// "N" and topic PRNEWDRQ.
        /// </summary>
        private static void ProcessNewsDownloadRequest()
        {
            ObjectFactory.TranscationsQueryRequest objNewsDownloadRequest = new ObjectFactory.TranscationsQueryRequest();
            objNewsDownloadRequest.DownloadType = "N";
            objNewsDownloadRequest.LastModifiedDate = 0;
            objNewsDownloadRequest.LastModifiedTime = 0;
            objNewsDownloadRequest.APITopic = "PRNEWDRQ";
            objAdaptor.OutGoingObjQueue.Push(objNewsDownloadRequest);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "News Download Requested ");
            return;
        }

        /// <summary>
        /// DownloadType is never set here, so the alert request goes out with whatever value the
        /// TranscationsQueryRequest constructor leaves in it.
        /// </summary>
        private static void ProcessAlertDownloadRequest()
        {
            ObjectFactory.TranscationsQueryRequest objAlertDownloadRequest = new ObjectFactory.TranscationsQueryRequest();
            objAlertDownloadRequest.LastModifiedDate = 0;
            objAlertDownloadRequest.LastModifiedTime = 0;
            objAlertDownloadRequest.APITopic = "ALTDLDRQ";
            objAdaptor.OutGoingObjQueue.Push(objAlertDownloadRequest);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Alert Download Requested ");
            return;
        }

        /// <summary>
        /// Sends SUBSCRIB after emptying m_ObjCache. Any DataBinding registered by earlier screen
        /// queries is gone once this runs.
        /// </summary>
        private static void ProcessSubscribeRequest()
        {
            // The clear happens before the push, so the cache is already empty by the time the
            // request is queued.
            m_ObjCache.Clear();
            BaseObject objSubscribeRequest = new BaseObject();
            objSubscribeRequest.APITopic = "SUBSCRIB";
            objAdaptor.OutGoingObjQueue.Push(objSubscribeRequest);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Subscribe Requested");
            return;
        }

        /// <summary>
        /// Builds and sends one equity add order whose field values are all written out literally
        /// below. The topic is set directly, with no Product/BoardID routing.
        /// </summary>
        private static void OrderAddRequest()
        {
            Transactional.Orders objPlaceOrderRequest = new Transactional.Orders();
            objPlaceOrderRequest.ClientOrderID = "Test";
            objPlaceOrderRequest.ClientID = "100000001";
            objPlaceOrderRequest.NoOfOrderLegs = 0;
            objPlaceOrderRequest.OrderLegNo = 0;
            objPlaceOrderRequest.Symbol = "23902";
            objPlaceOrderRequest.Product = "5";
            objPlaceOrderRequest.CiffCode = "ES";
            objPlaceOrderRequest.ExDestination = "NSE";
            objPlaceOrderRequest.CashMargin = "1";
            objPlaceOrderRequest.OrderType = "2";
            objPlaceOrderRequest.Side = "1";
            objPlaceOrderRequest.Price = 500;
            objPlaceOrderRequest.StopPrice = 0;
            objPlaceOrderRequest.MktProtectionPercent = 0;
            objPlaceOrderRequest.OrderQty = 37;
            objPlaceOrderRequest.MaxFloor = 0;
            objPlaceOrderRequest.MinQty = 0;
            objPlaceOrderRequest.ExecInst = "";
            objPlaceOrderRequest.OrderCapacity = "I";
            objPlaceOrderRequest.TimeInForce = "0";
            objPlaceOrderRequest.ExpiryDate = 20120605;
            objPlaceOrderRequest.ApplicationType = "GU";
            objPlaceOrderRequest.PriceViolateOverrideFlag = "N";
            objPlaceOrderRequest.SettlorID = "";
            objPlaceOrderRequest.TransactionDate = 20120531;
            objPlaceOrderRequest.TransactionTime = 0;
            objPlaceOrderRequest.APITopic = "EQORADRQ";
            // The object is pushed first and then passed to MessageBuilder with the batch flag
            // hard-coded to false, whatever m_IsInBatchOrder holds.
            objAdaptor.OutGoingObjQueue.Push(objPlaceOrderRequest);
            MessageBuilder.MessageConstruction(SubjectID.EQORADRQ, MessageType.Request, objPlaceOrderRequest, null, false);
            return;
        }

        /// <summary>
        /// Main add-order path. It chooses a topic when none is set, queues the order, then turns
        /// symbol, product and exchange into display values before building the message-center
        /// entry. All failures are caught and logged.
        /// </summary>
        private static void OrderAddRequest(Transactional.Orders lOrders)
        {
            InstrumentMaster objMasterData = null;
            try
            {
                // The topic is derived only when APITopic is null. A caller can preset it, for
                // example to QTEORDRQ, to bypass routing and reach the quote branch further down.
                if (lOrders.APITopic == null)
                {
                    // BoardID.Equals throws on a null BoardID under products "5" and "9". The
                    // catch logs it before anything is queued.
                    if (lOrders.Product == "5")
                    {
                        if (lOrders.BoardID.Equals("NR")
                            || lOrders.BoardID.Equals("SM")
                            || lOrders.BoardID.Equals("SP")
                            || lOrders.BoardID.Equals("AT"))
                        {
                            lOrders.APITopic = "EQORADRQ";
                        }
                        else if (lOrders.BoardID.Equals("CR"))
                        {
                            lOrders.APITopic = "CRORADRQ";
                        }
                        else if (lOrders.BoardID.Equals("OD"))
                        {
                            // Boards OD, BK, FR and AU all share PMORADRQ. They are listed
                            // separately, and any board not named here leaves APITopic null.
                            lOrders.APITopic = "PMORADRQ";
                        }
                        else if (lOrders.BoardID.Equals("BK"))
                        {
                            lOrders.APITopic = "PMORADRQ";
                        }
                        else if (lOrders.BoardID.Equals("FR"))
                        {
                            lOrders.APITopic = "PMORADRQ";
                        }
                        else if (lOrders.BoardID.Equals("AU"))
                        {
                            lOrders.APITopic = "PMORADRQ";
                        }
                    }
                    else if (lOrders.Product == "9")
                    {
                        if (lOrders.BoardID.Equals("NR"))
                        {
                            lOrders.APITopic = "DTORADRQ";
                        }
                        else if (lOrders.BoardID.Equals("CR"))
                        {
                            lOrders.APITopic = "CRDORDAQ";
                        }
                    }
                    else if (lOrders.Product == "13")
                    {
                        // For products "13" and "4" the topic depends only on IsSpreadContract.
                        // BoardID is not read in these branches.
                        if (lOrders.IsSpreadContract)
                        {
                            lOrders.APITopic = "DRSPADRQ";
                        }
                        else
                        {
                            lOrders.APITopic = "DRORADRQ";
                        }
                    }
                    else if (lOrders.Product == "4")
                    {
                        if (lOrders.IsSpreadContract)
                        {
                            lOrders.APITopic = "CUSPADRQ";
                        }
                        else
                        {
                            lOrders.APITopic = "CUORADRQ";
                        }
                    }
                    else if (lOrders.Product == "2")
                    {
                        // Product "2" maps to CMORADRQ whatever the board or spread flag is.
                        lOrders.APITopic = "CMORADRQ";
                    }
                }


                // The push comes before the enrichment below. If routing left APITopic null the
                // order is still pushed, then Enum.Parse throws and no message-center entry is
                // built.
                objAdaptor.OutGoingObjQueue.Push(lOrders);

                // Product is overwritten from the instrument master after the topic was chosen, so
                // routing always uses the value the caller supplied.
                objMasterData = CacheManager.CacheManager.GetInstrumentMaster[lOrders.UniqueSymbol];
                lOrders.ExchangeSymbol = objMasterData.StockItemData.DisplayName;
                lOrders.Product = objMasterData.StockItemData.Product;
                // When the exchange lookup returns null, ExDestination keeps its API value.
                // Otherwise it is replaced by the display string for the message-center entry.
                FenbenorEnum lExchangeEnum = CacheManager.CacheManager.GetExchangeByAPIValue(lOrders.ExDestination);
                if (lExchangeEnum != null)
                    lOrders.ExDestination = lExchangeEnum.DisplayString;
                // Quote orders with a non-empty MMSide get their own handling. A QTEORDRQ order
                // with an empty MMSide falls through to the generic Enum.Parse path.
                if (lOrders.APITopic == "QTEORDRQ" && !string.IsNullOrEmpty(lOrders.MMSide))
                {
                    // BuySell produces two entries, Buy under QTEORDRQ and then Sell under
                    // QTEORDRQ_SELL. MMSide is left as Sell afterwards. MMSide values other than
                    // BuySell, Buy and Sell produce no entry.
                    if (lOrders.MMSide == OrderVerb.BuySell.ToString())
                    {
                        lOrders.MMSide = OrderVerb.Buy.ToString();
                        MessageBuilder.MessageConstruction(SubjectID.QTEORDRQ, MessageType.Request, lOrders, null, m_IsInBatchOrder);
                        lOrders.MMSide = OrderVerb.Sell.ToString();
                        MessageBuilder.MessageConstruction(SubjectID.QTEORDRQ_SELL, MessageType.Request, lOrders, null, m_IsInBatchOrder);
                    }
                    else if (lOrders.MMSide == OrderVerb.Buy.ToString())
                    {
                        // The assignment rewrites the same value. Only the choice of SubjectID
                        // differs between the Buy and Sell branches.
                        lOrders.MMSide = OrderVerb.Buy.ToString();
                        MessageBuilder.MessageConstruction(SubjectID.QTEORDRQ, MessageType.Request, lOrders, null, m_IsInBatchOrder);
                    }
                    else if (lOrders.MMSide == OrderVerb.Sell.ToString())
                    {
                        lOrders.MMSide = OrderVerb.Sell.ToString();
                        MessageBuilder.MessageConstruction(SubjectID.QTEORDRQ_SELL, MessageType.Request, lOrders, null, m_IsInBatchOrder);
                    }
                }
                else
                {
                    // APITopic must exactly match the name of a SubjectID member, because
                    // Enum.Parse is case-sensitive here. Any other value throws and the catch logs
                    // it.
                    MessageBuilder.MessageConstruction((SubjectID)(Enum.Parse(typeof(SubjectID), lOrders.APITopic)), MessageType.Request, lOrders, null, m_IsInBatchOrder);
                }               
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Strategy orders always go out as SOORARQ, even if APITopic was already set. The rest
        /// follows the add-order enrichment steps, without the quote branch.
        /// </summary>
        private static void StrategyOrderAddRequest(Transactional.Orders lOrders)
        {
            InstrumentMaster objMasterData = null;
            try
            {
                lOrders.APITopic = "SOORARQ";
                objAdaptor.OutGoingObjQueue.Push(lOrders);
                objMasterData = CacheManager.CacheManager.GetInstrumentMaster[lOrders.UniqueSymbol];
                lOrders.ExchangeSymbol = objMasterData.StockItemData.DisplayName;
                lOrders.Product = objMasterData.StockItemData.Product;
                FenbenorEnum lExchangeEnum = CacheManager.CacheManager.GetExchangeByAPIValue(lOrders.ExDestination);
                if (lExchangeEnum != null)
                    lOrders.ExDestination = lExchangeEnum.DisplayString;
                MessageBuilder.MessageConstruction((SubjectID)(Enum.Parse(typeof(SubjectID), lOrders.APITopic)), MessageType.Request, lOrders, null, m_IsInBatchOrder);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Builds one modify request with fixed literal values. It notes the request in the message
        /// center as text instead of going through MessageBuilder.
        /// </summary>
        private static void OrderModifyRequest()
        {
            Transactional.Orders objModifyOrder = new Transactional.Orders();
            objModifyOrder.OrderID = "100000001170871";
            objModifyOrder.OriginalOrderID = "OrigClOrdId";
            objModifyOrder.ClientOrderID = "Test";
            objModifyOrder.ClientID = "100000001";
            objModifyOrder.NoOfOrderLegs = 0;
            objModifyOrder.OrderLegNo = 0;
            objModifyOrder.Symbol = "";
            objModifyOrder.CashMargin = "1";
            objModifyOrder.OrderType = "2";
            objModifyOrder.Side = "1";
            objModifyOrder.Price = 500;
            objModifyOrder.StopPrice = 0;
            objModifyOrder.MktProtectionPercent = 0;
            objModifyOrder.OrderQty = 50;
            objModifyOrder.RemainingQty = 0;
            objModifyOrder.CummulativeQty = 0;
            objModifyOrder.MaxFloor = 48;
            objModifyOrder.MinQty = 0;
            objModifyOrder.ExecInst = "";
            objModifyOrder.OrderCapacity = "I";
            objModifyOrder.TimeInForce = "0";
            objModifyOrder.ExpiryDate = 20120605;
            objModifyOrder.ApplicationType = "GU";
            objModifyOrder.PriceViolateOverrideFlag = "N";
            objModifyOrder.TransactionDate = 20120531;
            objModifyOrder.TransactionTime = 0;
            objModifyOrder.APITopic = "EQORMORQ";
            objAdaptor.OutGoingObjQueue.Push(objModifyOrder);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Order Modification Requested ");
            return;
        }

        /// <summary>
        /// Modify routing has no null check, unlike add. A matching Product/BoardID always rewrites
        /// APITopic, while an unmatched combination keeps whatever topic the object arrived with.
        /// </summary>
        private static void OrderModifyRequest(Transactional.Orders lOrders)
        {
            InstrumentMaster objMasterData = null;
            try
            {
                // The boards and topics mirror the add path, using MORQ topics. BoardID.Equals on
                // a null BoardID throws and is logged.
                if (lOrders.Product == "5")
                {
                    if (lOrders.BoardID.Equals("NR")
                        || lOrders.BoardID.Equals("SM")
                        || lOrders.BoardID.Equals("SP")
                        || lOrders.BoardID.Equals("AT"))
                    {
                        lOrders.APITopic = "EQORMORQ";
                    }
                    else if (lOrders.BoardID.Equals("CR"))
                    {
                        lOrders.APITopic = "CRORMORQ";
                    }
                    else if (lOrders.BoardID.Equals("OD"))
                    {
                        lOrders.APITopic = "PMORMORQ";
                    }
                    else if (lOrders.BoardID.Equals("FR"))
                    {
                        lOrders.APITopic = "PMORMORQ";
                    }
                    else if (lOrders.BoardID.Equals("AU"))
                    {
                        lOrders.APITopic = "PMORMORQ";
                    }
                    else if (lOrders.BoardID.Equals("BK"))
                    {
                        lOrders.APITopic = "PMORMORQ";
                    }
                }
                else if (lOrders.Product == "9")
                {
                    if (lOrders.BoardID.Equals("NR"))
                    {
                        lOrders.APITopic = "DTORMORQ";
                    }
                    else if (lOrders.BoardID.Equals("CR"))
                    {
                        lOrders.APITopic = "CRDORDMQ";
                    }
                }
                else if (lOrders.Product == "13")
                {
                    if (lOrders.IsSpreadContract)
                    {
                        lOrders.APITopic = "DRSPMORQ";
                    }
                    else
                    {
                        lOrders.APITopic = "DRORMORQ";
                    }
                }
                else if (lOrders.Product == "4")
                {
                    if (lOrders.IsSpreadContract)
                    {
                        lOrders.APITopic = "CUSPMORQ";
                    }
                    else
                    {
                        lOrders.APITopic = "CUORMORQ";
                    }
                }
                else if (lOrders.Product == "2")
                {
                    lOrders.APITopic = "CMORMORQ";
                }
                // As with add, the push comes before enrichment. Here ExDestination is not
                // translated, and the message entry always uses batch false.
                objAdaptor.OutGoingObjQueue.Push(lOrders);
                objMasterData = CacheManager.CacheManager.GetInstrumentMaster[lOrders.UniqueSymbol];
                lOrders.ExchangeSymbol = objMasterData.StockItemData.DisplayName;
                lOrders.Product = objMasterData.StockItemData.Product;
                MessageBuilder.MessageConstruction((SubjectID)(Enum.Parse(typeof(SubjectID), lOrders.APITopic)), MessageType.Request, lOrders, null, false);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Cancel routing is coarser than add or modify. Any product "5" board outside the four
        /// named ones maps to PMORCARQ, and product "9" ignores BoardID.
        /// </summary>
        private static void OrderCancelRequest(Transactional.Orders lOrders)
        {
            InstrumentMaster objMasterData = null;
            try
            {
                if (lOrders.Product == "5")
                {
                    if (lOrders.BoardID.Equals("NR")
                        || lOrders.BoardID.Equals("SM")
                        || lOrders.BoardID.Equals("SP")
                        || lOrders.BoardID.Equals("AT"))
                    {
                        lOrders.APITopic = "EQORCARQ";
                    }
                    else
                    {
                        // An empty or unknown BoardID also lands here. A null BoardID still throws
                        // in the condition above.
                        lOrders.APITopic = "PMORCARQ";
                    }
                }
                else if (lOrders.Product == "9")
                {
                    // There is no CR variant on cancel: every product "9" order uses DTORCARQ.
                    lOrders.APITopic = "DTORCARQ";
                }
                else if (lOrders.Product == "13")
                {
                    if (lOrders.IsSpreadContract)
                    {
                        lOrders.APITopic = "DRSPCARQ";
                    }
                    else
                    {
                        lOrders.APITopic = "DRORCARQ";
                    }
                }
                else if (lOrders.Product == "4")
                {
                    if (lOrders.IsSpreadContract)
                    {
                        lOrders.APITopic = "CUSPCARQ";
                    }
                    else
                    {
                        lOrders.APITopic = "CUORCARQ";
                    }
                }
                else if (lOrders.Product == "2")
                {
                    lOrders.APITopic = "CMORCARQ";
                }
                objAdaptor.OutGoingObjQueue.Push(lOrders);
                objMasterData = CacheManager.CacheManager.GetInstrumentMaster[lOrders.UniqueSymbol];
                lOrders.ExchangeSymbol = objMasterData.StockItemData.DisplayName;
                lOrders.Product = objMasterData.StockItemData.Product;
                // Cancel also replaces UniqueSymbol with the master record's value, which add and
                // modify leave alone.
                lOrders.UniqueSymbol = objMasterData.StockItemData.UniqueSymbol;
                MessageBuilder.MessageConstruction((SubjectID)(Enum.Parse(typeof(SubjectID), lOrders.APITopic)), MessageType.Request, lOrders, null, false);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Order history query from a screen. The cache keeps the first DataBinding per ID, and the
        /// request slot under UI_ORDHISRQ holds the newest Item, while the topic sent is ORDHISRQ.
        /// </summary>
        private static void ProcessOrderHistory(BaseObject Item)
        {
            try
            {
                UIManagerTransactions objUIManagerTransMent = ((UIManagerTransactions)Item);
                if (!m_ObjCache.ContainsKey(objUIManagerTransMent.UniqueRequestID))
                {
                    m_ObjCache.Add(objUIManagerTransMent.UniqueRequestID, objUIManagerTransMent.DataBinding);
                }
                if (m_RequestObject.ContainsKey("UI_ORDHISRQ"))
                {
                    m_RequestObject.Remove("UI_ORDHISRQ");
                }
                m_RequestObject.Add("UI_ORDHISRQ", Item);
                FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest objTranscationsQueryRequest = ((FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)objUIManagerTransMent.RequestObject);
                objTranscationsQueryRequest.APITopic = "ORDHISRQ";
                objAdaptor.OutGoingObjQueue.Push(objTranscationsQueryRequest);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Builds one cancel request with fixed literal values and notes it in the message center
        /// as text. No Product/BoardID routing is applied.
        /// </summary>
        private static void OrderCancelRequest()
        {
            Transactional.Orders objCancelOrder = new Transactional.Orders();
            objCancelOrder.OrderID = "100000001170851";
            objCancelOrder.OriginalOrderID = "OrigClOrdId";
            objCancelOrder.ClientOrderID = "Test";
            objCancelOrder.ClientID = "100000001";
            objCancelOrder.NoOfOrderLegs = 0;
            objCancelOrder.OrderLegNo = 0;
            objCancelOrder.ApplicationType = "GU";
            objCancelOrder.TransactionDate = 20120531;
            objCancelOrder.TransactionTime = 0;
            objCancelOrder.APITopic = "EQORCARQ";
            objAdaptor.OutGoingObjQueue.Push(objCancelOrder);
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Order Cancellation Requested ");
            return;
        }

        /// <summary>
        /// Requests index and news data with every last date and time at zero, so nothing is
        /// excluded by time. Unlike most requests here, nothing is written to the message center.
        /// </summary>
        private static void IndexNewsDownloadRequest()
        {
            FenbeNor.ObjectFactory.MarketDetails.IndexInfoRequest objMarketNews = new FenbeNor.ObjectFactory.MarketDetails.IndexInfoRequest();
            objMarketNews.RequestType = "4";
            objMarketNews.LastIndexDate = 0;
            objMarketNews.LastIndexTime = 0;
            objMarketNews.LastNewsDate = 0;
            objMarketNews.LastNewsTime = 0;
            objMarketNews.LastMarketNewsDate = 0;
            objMarketNews.LastMarketNewsTime = 0;
            objMarketNews.APITopic = "IDXNEWSQ";
            objAdaptor.OutGoingObjQueue.Push(objMarketNews);
            return;
        }
        #endregion
    }
}
