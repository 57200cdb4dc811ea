/*
 * Builds outgoing request objects for bulk order actions, position, margin, accounting, transfer,
 * news and market-data queries, fills their fields and pushes each onto
 * objAdaptor.OutGoingObjQueue, which is the only way any of these methods sends anything. Some
 * builders take a UIManagerTransactions item from the UI. Those register its DataBinding in
 * m_ObjCache under UniqueRequestID and keep the item in m_RequestObject under a "UI_" key, then
 * send the request object it carries. The rest are parameterless builders with fixed field values.
 * The remaining members download master files over HTTP, re-arm saved alerts, track subscriptions
 * to other markets, load the API definition file and start polling.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.ObjectFactory.Transfers;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.BaseControls;
using FenbeNor.Adaptor;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.MessageFormatter;
using FenbeNor.CacheManager;
using Dapfor.Net.Data;

namespace FenbeNor.Controller
{
    public static partial class AppController
    {
        #region METHODS FOR BULK OPERATION REQUEST
        /// <summary>
        /// Queues a bulk order message with Action "2" and also hands the same object to
        /// MessageBuilder; SquareOffRequest is identical apart from Action "1".
        /// </summary>
        private static void BulkDeleteRequest()
        {
            try
            {
                // The order is built from fixed values rather than user input, so every call sends
                // the same client and instrument fields.
                Orders objOrders = new Orders();
                objOrders.ClientID = "900T001C";
                // The dealer field depends on the cached login role: investor logins send a single
                // space, and any other login sends a dealer code.
                if (CacheManager.CacheManager.IsInvestor == true)
                {
                    objOrders.DealerID = " ";
                }
                else
                {
                    objOrders.DealerID = "090TRADER";
                }
                objOrders.LocationID = " ";
                objOrders.ExDestination = "NSE";
                objOrders.Product = "5";
                // Product is assigned "5" on the line above, so this test always passes and
                // CiffCode is always "ES"; the else branch only matters if the assignment changes.
                if (objOrders.Product == "5")
                {
                    objOrders.CiffCode = "ES";
                }
                else
                {
                    objOrders.CiffCode = "NA";
                }
                objOrders.Symbol = "";
                objOrders.Side = "1";
                objOrders.CashMargin = "1";
                objOrders.OrderCollectFlag = "Y";
                // Action is the only field that differs between this method and SquareOffRequest,
                // which sends "1".
                objOrders.Action = "2";
                objOrders.BoardID = "";
                objOrders.APITopic = "BULKDLRQ";
                // The push happens before message construction, so the order is already queued
                // even if the Enum.Parse below throws.
                objAdaptor.OutGoingObjQueue.Push(objOrders);

                // Enum.Parse needs SubjectID to have a member spelled exactly like APITopic
                // ("BULKDLRQ"); otherwise it throws ArgumentException, which is caught and logged
                // below.
                MessageBuilder.MessageConstruction((SubjectID)Enum.Parse(typeof(SubjectID), objOrders.APITopic), default(MessageType), objOrders, null, false);
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the same bulk order as BulkDeleteRequest, including the BULKDLRQ topic, but with
        /// Action "1", then queues it and passes it to MessageBuilder.
        /// </summary>
        private static void SquareOffRequest()
        {
            try
            {
                Orders objOrders = new Orders();
                objOrders.ClientID = "900T001C";
                if (CacheManager.CacheManager.IsInvestor == true)
                {
                    objOrders.DealerID = " ";
                }
                else
                {
                    objOrders.DealerID = "090TRADER";
                }
                objOrders.LocationID = " ";
                objOrders.ExDestination = "NSE";
                objOrders.Product = "5";
                if (objOrders.Product == "5")
                {
                    objOrders.CiffCode = "ES";
                }
                else
                {
                    objOrders.CiffCode = "NA";
                }
                objOrders.Symbol = "";
                objOrders.Side = "1";
                objOrders.CashMargin = "1";
                objOrders.OrderCollectFlag = "Y";
                // This Action value is what separates a square-off from the bulk delete, which
                // sends "2" under the same topic.
                objOrders.Action = "1";
                objOrders.BoardID = "";
                objOrders.APITopic = "BULKDLRQ";
                objAdaptor.OutGoingObjQueue.Push(objOrders);

                MessageBuilder.MessageConstruction((SubjectID)Enum.Parse(typeof(SubjectID), objOrders.APITopic), default(MessageType), objOrders, null, false);
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region TESTING
        /// <summary>
        /// Builds a top-ten request that copies its date and time from an earlier MostActiveInfo
        /// response, so the follow-up request is tied to that response's snapshot.
        /// </summary>
        private static void ProcessMostActiveRequest(MostActiveInfo ObjMostActiveResponse)
        {
            try
            {
                MostActiveRequest objMostActive = new MostActiveRequest();
                objMostActive.Product = "EQUITY";
                objMostActive.ExDestination = "NSE";
                objMostActive.RequestType = "VOLUMETOPPERS";
                objMostActive.AllStocks = "1";
                // A null ObjMostActiveResponse throws NullReferenceException here; it is caught
                // and logged, and no request is queued.
                objMostActive.RequestDate = ObjMostActiveResponse.RequestDate;
                objMostActive.RequestTime = ObjMostActiveResponse.RequestTime;
                // ExDestination is fixed to "NSE" above, so this chain always takes the second
                // branch and sets the group to "N".
                if (objMostActive.ExDestination == "BSE")
                {
                    objMostActive.MktWatchGroup = "S";
                }
                else if (objMostActive.ExDestination == "NSE")
                {
                    objMostActive.MktWatchGroup = "N";
                }
                else
                {
                    objMostActive.MktWatchGroup = " ";
                }
                objMostActive.APITopic = "TOPTENRQ";
                objAdaptor.OutGoingObjQueue.Push(objMostActive);
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Builds a top-ten request from caller-supplied exchange and product; RequestType defaults
        /// to "GAINERS" when the caller leaves it out.
        /// </summary>
        private static void ProcessMostActiveRequest(string Exchange, string Product, string RequestType = "GAINERS")
        {
            try
            {
                MostActiveRequest objMostActive = new MostActiveRequest();
                // Both arguments are upper-cased, so "nse" and "NSE" produce the same request; a
                // null argument throws here and is caught, and nothing is queued.
                objMostActive.Product = Product.ToUpper();
                objMostActive.ExDestination = Exchange.ToUpper();
                objMostActive.RequestType = RequestType;
                objMostActive.AllStocks = "1";
                // Zero date and time are sent in place of a snapshot, unlike the overload that
                // copies them from a response.
                objMostActive.RequestDate = 0;
                objMostActive.RequestTime = 0;
                // The watch group comes from the shared TopTenMktWatchGroup value and is not
                // derived from Exchange, so the caller must keep the two consistent.
                objMostActive.MktWatchGroup = TopTenMktWatchGroup;
                objMostActive.APITopic = "TOPTENRQ";
                objAdaptor.OutGoingObjQueue.Push(objMostActive);
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Sends a position query on behalf of a UI item, remembering where the reply should be
        /// bound before the request goes out.
        /// </summary>
        private static void EquityPositionQueryRequest(BaseObject Item)
        {
            try
            {
                // A cast failure, for example when Item is not a UIManagerTransactions, is caught
                // below and logged, and nothing is queued.
                UIManagerTransactions ObjTrans = (UIManagerTransactions)Item;
                // Only the first binding registered for a request ID is kept; a repeated ID leaves
                // the earlier binding in place.
                if (!m_ObjCache.ContainsKey(ObjTrans.UniqueRequestID))
                {
                    m_ObjCache.Add(ObjTrans.UniqueRequestID, ObjTrans.DataBinding);
                }

                // At most one pending UI item is held per topic key: the old entry is removed
                // first so Add does not meet an existing key, and the newest request replaces the
                // old one.
                if (m_RequestObject.ContainsKey("UI_EQPOSIRQ") == true)
                {
                    m_RequestObject.Remove("UI_EQPOSIRQ");
                }
                m_RequestObject.Add("UI_EQPOSIRQ", Item);

                TranscationsQueryRequest objTransactionQueryRequest = (TranscationsQueryRequest)ObjTrans.RequestObject;
                // The topic is written onto the caller's own request object, which is then queued
                // as is.
                objTransactionQueryRequest.APITopic = "EQPOSIRQ";
                objAdaptor.OutGoingObjQueue.Push(objTransactionQueryRequest);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Same flow as the item-based EquityPositionQueryRequest, but for margin, with the UI item
        /// kept under "UI_EQMRGNDQ" while the queued topic is "MRGNDQ".
        /// </summary>
        private static void ProcessEquityMarginQueryRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions ObjTrans = (UIManagerTransactions)Item;
                if (!m_ObjCache.ContainsKey(ObjTrans.UniqueRequestID))
                {
                    m_ObjCache.Add(ObjTrans.UniqueRequestID, ObjTrans.DataBinding);
                }

                // Remove-then-Add keeps exactly one stored item for this key, so only the latest
                // margin request's item is remembered.
                if (m_RequestObject.ContainsKey("UI_EQMRGNDQ") == true)
                {
                    m_RequestObject.Remove("UI_EQMRGNDQ");
                }
                m_RequestObject.Add("UI_EQMRGNDQ", Item);

                TranscationsQueryRequest objTransactionQueryRequest = (TranscationsQueryRequest)ObjTrans.RequestObject;
                objTransactionQueryRequest.APITopic = "MRGNDQ";
                objAdaptor.OutGoingObjQueue.Push(objTransactionQueryRequest);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Parameterless position query with fixed client and product fields; it overloads the
        /// item-based version, which sends the UI's request object instead.
        /// </summary>
        private static void EquityPositionQueryRequest()
        {
            try
            {
                TranscationsQueryRequest objTransactionQueryRequest = new TranscationsQueryRequest();
                objTransactionQueryRequest.ClientID = "900T002C";
                objTransactionQueryRequest.Product = "5";
                objTransactionQueryRequest.MKINumber = 0;
                objTransactionQueryRequest.CashMargin = "2";
                objTransactionQueryRequest.BoardID = "";
                objTransactionQueryRequest.APITopic = "EQPOSIRQ";
                objAdaptor.OutGoingObjQueue.Push(objTransactionQueryRequest);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Fixed-value margin query under topic "MRGNDQ"; unlike the item-based version, it
        /// registers nothing in m_ObjCache or m_RequestObject.
        /// </summary>
        private static void EquityMarginQueryRequest()
        {
            try
            {
                TranscationsQueryRequest objTransactionQueryRequest = new TranscationsQueryRequest();
                objTransactionQueryRequest.ClientID = "900T001C";
                objTransactionQueryRequest.MarginType = "4";
                objTransactionQueryRequest.MKINumber = 0;
                objTransactionQueryRequest.LastSecRecv = "4";
                objTransactionQueryRequest.CashMargin = " ";
                objTransactionQueryRequest.Product = "5";
                objTransactionQueryRequest.BoardID = "";
                objTransactionQueryRequest.APITopic = "MRGNDQ";
                objAdaptor.OutGoingObjQueue.Push(objTransactionQueryRequest);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// The accounting builders from here down have no try/catch, so any exception from the
        /// adaptor queue reaches the caller instead of being logged.
        /// </summary>
        private static void AccountingMarginQueryRequest()
        {
            // This builder, StockStatementRequest, PayInPayOutRequest and CashStatementRequest all
            // send topic "ACCVIEWQ" and differ mainly in AccountQueryType, ViewType,
            // ExDestination, Currency and LastAccountQryReq.
            AccoutingQueryRequest objAccoutingQryRequest = new AccoutingQueryRequest();
            objAccoutingQryRequest.ClientID = "900T001C";
            objAccoutingQryRequest.AccountQueryType = "B";
            objAccoutingQryRequest.ViewType = "D";
            objAccoutingQryRequest.ExDestination = "";
            objAccoutingQryRequest.LastKey = 0;
            objAccoutingQryRequest.LastInsKey = "";
            objAccoutingQryRequest.NoOfRecords = 0;
            objAccoutingQryRequest.Date = 0;
            objAccoutingQryRequest.Currency = "INS";
            objAccoutingQryRequest.LastSettlementType = "6";
            objAccoutingQryRequest.LastAccountingHead = "OPEP";
            objAccoutingQryRequest.LastDate = 0;
            objAccoutingQryRequest.LastExDestination = "";
            objAccoutingQryRequest.LastAccountQryReq = "B";
            objAccoutingQryRequest.MarginGroupNo = 1;
            objAccoutingQryRequest.APITopic = "ACCVIEWQ";
            objAdaptor.OutGoingObjQueue.Push(objAccoutingQryRequest);
        }
        /// <summary>
        /// Same as AccountingMarginQueryRequest apart from AccountQueryType "M" and a blank
        /// LastAccountQryReq.
        /// </summary>
        private static void StockStatementRequest()
        {
            AccoutingQueryRequest objAccoutingQryRequest = new AccoutingQueryRequest();
            objAccoutingQryRequest.ClientID = "900T001C";
            objAccoutingQryRequest.AccountQueryType = "M";
            objAccoutingQryRequest.ViewType = "D";
            objAccoutingQryRequest.ExDestination = "";
            objAccoutingQryRequest.LastKey = 0;
            objAccoutingQryRequest.LastInsKey = "";
            objAccoutingQryRequest.NoOfRecords = 0;
            objAccoutingQryRequest.Date = 0;
            objAccoutingQryRequest.Currency = "INS";
            objAccoutingQryRequest.LastSettlementType = "6";
            objAccoutingQryRequest.LastAccountingHead = "OPEP";
            objAccoutingQryRequest.LastDate = 0;
            objAccoutingQryRequest.LastExDestination = "";
            objAccoutingQryRequest.LastAccountQryReq = " ";
            objAccoutingQryRequest.MarginGroupNo = 1;
            objAccoutingQryRequest.APITopic = "ACCVIEWQ";
            objAdaptor.OutGoingObjQueue.Push(objAccoutingQryRequest);
        }
        /// <summary>
        /// Differs from the other ACCVIEWQ builders by ViewType "S", ExDestination "ALL" and
        /// currency "INR".
        /// </summary>
        private static void PayInPayOutRequest()
        {
            AccoutingQueryRequest objAccoutingQryRequest = new AccoutingQueryRequest();
            objAccoutingQryRequest.ClientID = "900T001C";
            objAccoutingQryRequest.AccountQueryType = "I";
            objAccoutingQryRequest.ViewType = "S";
            objAccoutingQryRequest.ExDestination = "ALL";
            objAccoutingQryRequest.LastKey = 0;
            objAccoutingQryRequest.LastInsKey = "";
            objAccoutingQryRequest.NoOfRecords = 0;
            objAccoutingQryRequest.Date = 0;
            objAccoutingQryRequest.Currency = "INR";
            objAccoutingQryRequest.LastSettlementType = "6";
            objAccoutingQryRequest.LastAccountingHead = "OPEP";
            objAccoutingQryRequest.LastDate = 0;
            objAccoutingQryRequest.LastExDestination = "";
            objAccoutingQryRequest.LastAccountQryReq = " ";
            objAccoutingQryRequest.MarginGroupNo = 1;
            objAccoutingQryRequest.APITopic = "ACCVIEWQ";
            objAdaptor.OutGoingObjQueue.Push(objAccoutingQryRequest);
        }
        /// <summary>
        /// Uses a different client ID from the neighbouring ACCVIEWQ builders, with
        /// AccountQueryType "A" over all destinations.
        /// </summary>
        private static void CashStatementRequest()
        {
            AccoutingQueryRequest objAccoutingQryRequest = new AccoutingQueryRequest();
            objAccoutingQryRequest.ClientID = "900T003C";
            objAccoutingQryRequest.AccountQueryType = "A";
            objAccoutingQryRequest.ViewType = "D";
            objAccoutingQryRequest.ExDestination = "ALL";
            objAccoutingQryRequest.LastKey = 0;
            objAccoutingQryRequest.LastInsKey = "";
            objAccoutingQryRequest.NoOfRecords = 0;
            objAccoutingQryRequest.Date = 0;
            objAccoutingQryRequest.Currency = "INR";
            objAccoutingQryRequest.LastSettlementType = "6";
            objAccoutingQryRequest.LastAccountingHead = "OPEP";
            objAccoutingQryRequest.LastDate = 0;
            objAccoutingQryRequest.LastExDestination = "";
            objAccoutingQryRequest.LastAccountQryReq = " ";
            objAccoutingQryRequest.MarginGroupNo = 1;
            objAccoutingQryRequest.APITopic = "ACCVIEWQ";
            objAdaptor.OutGoingObjQueue.Push(objAccoutingQryRequest);
        }
        /// <summary>
        /// Reuses the accounting request type but sends it under "CASHQRYQ", with the query type,
        /// view type and destination left as single spaces.
        /// </summary>
        private static void CashQueryRequest()
        {
            AccoutingQueryRequest objAccoutingQryRequest = new AccoutingQueryRequest();
            objAccoutingQryRequest.ClientID = "900T003C";
            objAccoutingQryRequest.AccountQueryType = " ";
            objAccoutingQryRequest.ViewType = " ";
            objAccoutingQryRequest.ExDestination = " ";
            objAccoutingQryRequest.LastKey = 0;
            objAccoutingQryRequest.LastInsKey = " ";
            objAccoutingQryRequest.NoOfRecords = 0;
            objAccoutingQryRequest.Date = 0;
            objAccoutingQryRequest.Currency = "INS";
            objAccoutingQryRequest.LastSettlementType = "6";
            objAccoutingQryRequest.LastAccountingHead = "OPEP";
            objAccoutingQryRequest.LastDate = 0;
            objAccoutingQryRequest.LastExDestination = "";
            objAccoutingQryRequest.LastAccountQryReq = " ";
            objAccoutingQryRequest.MarginGroupNo = 1;

            // The topic alone routes this object differently from the ACCVIEWQ requests built from
            // the same type.
            objAccoutingQryRequest.APITopic = "CASHQRYQ";
            objAdaptor.OutGoingObjQueue.Push(objAccoutingQryRequest);
        }
        /// <summary>
        /// Only four fields are set, so every other field keeps whatever default
        /// AccoutingQueryRequest gives it.
        /// </summary>
        private static void StockTransferQueryRequest()
        {
            AccoutingQueryRequest objAccoutingQryRequest = new AccoutingQueryRequest();
            objAccoutingQryRequest.ClientID = "900T001C";
            objAccoutingQryRequest.LastInsKey = " ";
            objAccoutingQryRequest.MarginGroupNo = 1;
            objAccoutingQryRequest.APITopic = "STOCQRYQ";
            objAdaptor.OutGoingObjQueue.Push(objAccoutingQryRequest);
        }
        /// <summary>
        /// Builds a cash transfer with TransactionType "W" and a fixed amount of 1000, then queues
        /// it under "CASHTRQ".
        /// </summary>
        private static void CashTransferRequest()
        {
            Transfers objcashWithdrawRequest = new Transfers();
            objcashWithdrawRequest.ClientID = "900T003C";
            objcashWithdrawRequest.CurrencyCode = "INR";
            objcashWithdrawRequest.TransactionType = "W";
            objcashWithdrawRequest.InvBankAccNo = " ";
            objcashWithdrawRequest.BrokerBankAccNo = " ";
            objcashWithdrawRequest.BankID = " ";
            objcashWithdrawRequest.InFavourOf = " ";
            objcashWithdrawRequest.ClearFlag = "Y";
            objcashWithdrawRequest.Date = 0;
            objcashWithdrawRequest.Amount = 1000;
            objcashWithdrawRequest.CashInstType = "DD";
            objcashWithdrawRequest.CashRefID = "";
            objcashWithdrawRequest.CashSourceID = "";
            objcashWithdrawRequest.BranchName = "";
            objcashWithdrawRequest.TxnReferenceNo = "";
            objcashWithdrawRequest.ResponseCode = 0;
            objcashWithdrawRequest.ResponseMessage = "Cash Withraw Request";
            objcashWithdrawRequest.GroupType = 1;
            objcashWithdrawRequest.APITopic = "CASHTRQ";
            objAdaptor.OutGoingObjQueue.Push(objcashWithdrawRequest);
        }
        /// <summary>
        /// Uses the same Transfers type as the cash transfer but fills the quantity and
        /// trading-code fields and sends under "STOCKTRQ".
        /// </summary>
        private static void StockTransferRequest()
        {
            Transfers ojbStockPotfolioTransferRequest = new Transfers();
            ojbStockPotfolioTransferRequest.ClientID = "900T001C";
            ojbStockPotfolioTransferRequest.TransactionType = "POATOBNTR";
            ojbStockPotfolioTransferRequest.InvBankAccNo = "";
            ojbStockPotfolioTransferRequest.BrokerBankAccNo = " ";
            ojbStockPotfolioTransferRequest.DPID = "";
            ojbStockPotfolioTransferRequest.TradingCode = "3IINFOTECH";
            ojbStockPotfolioTransferRequest.Quantity = 100;
            ojbStockPotfolioTransferRequest.ResponseCode = 0;
            ojbStockPotfolioTransferRequest.ResponseMessage = "";
            ojbStockPotfolioTransferRequest.GroupType = 1;
            ojbStockPotfolioTransferRequest.APITopic = "STOCKTRQ";
            objAdaptor.OutGoingObjQueue.Push(ojbStockPotfolioTransferRequest);
        }
        /// <summary>
        /// Moves a fixed amount from margin group 1 to group 2; only the client, amount and group
        /// numbers are set before queuing.
        /// </summary>
        private static void MarginGroupTransferRequest()
        {
            Transfers objMarginGrpRequest = new Transfers();
            objMarginGrpRequest.ClientID = "900T001C";
            objMarginGrpRequest.Amount = 100000;
            objMarginGrpRequest.FromGroupNo = 1;
            objMarginGrpRequest.ToGroupNo = 2;
            objMarginGrpRequest.APITopic = "MRGTFRRQ";
            objAdaptor.OutGoingObjQueue.Push(objMarginGrpRequest);
        }
        /// <summary>
        /// Queues a circuit-filter request for one exchange and product, with MKINumber 0.
        /// </summary>
        private static void CircuitFilterTrackerRequest()
        {
            CircutFilterTrackerInfo objCircutFilterTrackerInfo = new CircutFilterTrackerInfo();
            objCircutFilterTrackerInfo.ExDestination = "NSE";
            objCircutFilterTrackerInfo.Product = "5";
            objCircutFilterTrackerInfo.MKINumber = 0;
            objCircutFilterTrackerInfo.APITopic = "CFTPRICQ";
            objAdaptor.OutGoingObjQueue.Push(objCircutFilterTrackerInfo);
        }
        /// <summary>
        /// Queues a query under "CTODQRYQ" for one instrument symbol between a fixed start and end
        /// date, with the last-modified date and time sent as zero.
        /// </summary>
        private static void CTODQueryRequest()
        {
            TranscationsQueryRequest objTransactionQueryRequest = new TranscationsQueryRequest();
            objTransactionQueryRequest.ClientID = "900T002C";
            objTransactionQueryRequest.Symbol = "13816";
            objTransactionQueryRequest.Product = "5";
            objTransactionQueryRequest.CiffCode = "ES";
            objTransactionQueryRequest.ExDestination = "NSE";
            objTransactionQueryRequest.LastModifiedDate = 0;
            objTransactionQueryRequest.LastModifiedTime = 0;
            objTransactionQueryRequest.StartDate = 20120923;
            objTransactionQueryRequest.EndDate = 20120927;
            objTransactionQueryRequest.APITopic = "CTODQRYQ";
            objAdaptor.OutGoingObjQueue.Push(objTransactionQueryRequest);
        }
        /// <summary>
        /// Queues a message download request under "MSGDLDRQ" for a fixed participant and routing
        /// type over a single day.
        /// </summary>
        private static void NewsQueryRequest()
        {
            NewsInfo objNewsQueryRequest = new NewsInfo();
            objNewsQueryRequest.ClientID = "091TRADER";
            objNewsQueryRequest.ParticipantId = "PTX";
            objNewsQueryRequest.RoutingType = "5";
            objNewsQueryRequest.StartDate = 20121108;
            objNewsQueryRequest.EndDate = 20121108;
            objNewsQueryRequest.EndTime = 121111000;
            objNewsQueryRequest.APITopic = "MSGDLDRQ";
            objAdaptor.OutGoingObjQueue.Push(objNewsQueryRequest);
        }
        /// <summary>
        /// Queues a conversion request under "CTODACRQ" for 10 units of one instrument, stamped
        /// with the current time.
        /// </summary>
        private static void ConvertToDelivery()
        {
            Orders objctoDelivery = new Orders();
            objctoDelivery.ClientID = "900T002C";
            objctoDelivery.Symbol = "16921";
            objctoDelivery.Product = "5";
            objctoDelivery.CiffCode = "ES";
            objctoDelivery.ExDestination = "NSE";
            objctoDelivery.Side = "1";
            objctoDelivery.ConvertedOrderQty = 10;
            objctoDelivery.ForcedFlag = "N";
            objctoDelivery.LastModifiedDate = 20120928;
            string TimeString;
            // The time is round-tripped through the default string form and parsed back, then
            // formatted as hours, minutes, seconds and six fraction digits.
            TimeString = DateTime.Parse(DateTime.Now.ToString()).ToString("HHmmssffffff");
            // The 12-digit string becomes a long, for example "143005000000" becomes 143005000000;
            // the leading zero of an hour before 10 is lost in the number.
            objctoDelivery.LastModifiedTime = (long.Parse(TimeString));
            objctoDelivery.APITopic = "CTODACRQ";
            objAdaptor.OutGoingObjQueue.Push(objctoDelivery);
        }
        /// <summary>
        /// Queues an investor detail query under "DTLQRYRQ" with fixed values;
        /// ProcessInvestorDetailRequest sends the same topic for a UI item.
        /// </summary>
        private static void TestProcessInvestorDetailInfo()
        {
            InvestorDetailRequest objInvestorDetailRequest = new InvestorDetailRequest();
            objInvestorDetailRequest.ClientID = "900000001";
            objInvestorDetailRequest.DpNo = " ";
            objInvestorDetailRequest.BankId = " ";
            objInvestorDetailRequest.CIFFCode = "I";
            objInvestorDetailRequest.APITopic = "DTLQRYRQ";
            objAdaptor.OutGoingObjQueue.Push(objInvestorDetailRequest);
        }
        /// <summary>
        /// Sends an investor detail query for a UI item after registering its binding and request
        /// item, in the same way as the other item-based builders.
        /// </summary>
        private static void ProcessInvestorDetailRequest(BaseObject Item)
        {
            UIManagerTransactions ObjTrans = null;
            try
            {
                ObjTrans = (UIManagerTransactions)Item;
                // Unlike the other item-based builders, an existing binding for the same request
                // ID is replaced, so the newest DataBinding wins.
                if (m_ObjCache.ContainsKey(ObjTrans.UniqueRequestID))
                {
                    m_ObjCache.Remove(ObjTrans.UniqueRequestID);
                }
                m_ObjCache.Add(ObjTrans.UniqueRequestID, ObjTrans.DataBinding);

                if (m_RequestObject.ContainsKey("UI_DTLQRYRQ"))
                {
                    m_RequestObject.Remove("UI_DTLQRYRQ");
                }
                m_RequestObject.Add("UI_DTLQRYRQ", Item);

                // The UI item must carry an InvestorDetailRequest; any other type throws
                // InvalidCastException here, which is caught and logged after both caches have
                // already been updated.
                InvestorDetailRequest objInvestorDetailRequest = (InvestorDetailRequest)ObjTrans.RequestObject;
                objInvestorDetailRequest.APITopic = "DTLQRYRQ";
                objAdaptor.OutGoingObjQueue.Push(objInvestorDetailRequest);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
       
        /// <summary>
        /// Turns each pair of hex digits into one byte: "0aFF" gives {0x0A, 0xFF}, and upper- and
        /// lower-case digits are both accepted.
        /// </summary>
        public static byte[] ConvertHexStringToByteArray(string hexString)
        {
            // Integer division drops a trailing odd character, so "ABC" yields one byte; an empty
            // string yields an empty array, and a null argument throws.
            byte[] data = new byte[hexString.Length / 2];
            for (int index = 0; index < data.Length; index++)
            {
                string byteValue = hexString.Substring(index * 2, 2);
                // Any pair that is not valid hex makes byte.Parse throw FormatException, which is
                // not caught here.
                data[index] = byte.Parse(byteValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            }

            return data;
        }

        
        /// <summary>
        /// Deletes and re-downloads the investor files and every master file into CFG\MasterFiles
        /// under the startup path, logging the outcome of each file.
        /// </summary>
        private static void DownloadMasterFile()
        {
            try
            {
                // Host and port come from the cached HTTPUser connection attribute and are joined
                // as "host:port" for every download URL.
                Attributes HttpRead = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.HTTPUser);
                string WebInfo = HttpRead.HostAddress + ":" + HttpRead.HostPort;
                // Investor file names are separated by ';'; a trailing ';' yields an empty entry,
                // which still runs the delete checks but skips the download and is logged as
                // failed.
                string[] InvestorFileName = CacheManager.CacheManager.ApplicationCache.InvestorFileName.Trim().Split(';');
                foreach (string strInvestorFile in InvestorFileName)
                {
                    bool Status = false;
                    // Only the text before the first '.' is used for the local names, so
                    // "abc.v1.zip" maps to abc.zip and abc.dat.
                    String[] FileName = strInvestorFile.Split('.');
                    // Old .zip and .dat copies are deleted first, so if the download fails, no
                    // stale copy of that file is left behind.
                    if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + FileName[0] + ".zip"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + FileName[0] + ".zip");
                    }
                    if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + FileName[0] + ".dat"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + FileName[0] + ".dat");
                    }

                    // An empty entry is not downloaded, and Status stays false, so the log line
                    // below reports a failure.
                    if (!string.IsNullOrEmpty(strInvestorFile))
                    {
                        Status = UtilitiesBase.HTTPFileDownload("http://" + WebInfo + "//" + CacheManager.CacheManager.ApplicationCache.FacilityFilePath.Trim() + "//" + strInvestorFile, Application.StartupPath + "\\CFG\\MasterFiles\\", FileName[0] + ".zip", true);

                    }
                    // One line is logged per investor file, with the outcome chosen from Status.
                    Log4FenbeNor.LogInformation("Data File  Investor File : " + FileName[0] + (Status == true ? " Successfully Downloaded" : "File Downloading Failed : ") + "Forced Master Download");
                }

                // Each master entry can name several files joined by '-', and each one is deleted
                // and downloaded in turn.
                List<SystemInfo> MasterFileInfo = CacheManager.CacheManager.MasterFileInfo;
                foreach (SystemInfo ObjMasterInfo in MasterFileInfo)
                {
                    string[] strMasterFileArray = ObjMasterInfo.FileNamePath.Trim().Split('-');
                    foreach (string strFileName in strMasterFileArray)
                    {
                        bool Status = false;
                        String[] FileName = strFileName.Split('.');
                        if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + FileName[0] + ".dat"))
                        {
                            System.IO.File.Delete(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + FileName[0] + ".dat");
                        }
                        if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + FileName[0] + ".zip"))
                        {
                            System.IO.File.Delete(Application.StartupPath + "\\CFG\\MasterFiles\\\\" + FileName[0] + ".zip");
                        }
                        // The remote name is the full entry text and the local name is that text
                        // plus ".zip"; an exception anywhere in the loop ends the whole method
                        // through the outer catch, so later files are not attempted.
                        Status = UtilitiesBase.HTTPFileDownload("http://" + WebInfo + "//" + CacheManager.CacheManager.ApplicationCache.FacilityFilePath.Trim() + "//" + strFileName, Application.StartupPath + "\\CFG\\MasterFiles\\", strFileName + ".zip", true);
                        Log4FenbeNor.LogInformation("Data File " + strFileName + (Status == true ? " Successfully Downloaded" : "File Downloading Failed : ") + "Forced Master Download");
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Re-arms every saved alert and, when price alerts exist, asks for the market feed and
        /// subscribes their instruments for polling.
        /// </summary>
        private static void ProcessBulkAlertReq()
        {
            try
            {
                ThreadSafeBindingList<InstrumentMaster> ObjInstrumentMaster = new ThreadSafeBindingList<InstrumentMaster>();
                foreach (AlertEngine ObjAlert in CacheManager.CacheManager.AlertSettings)
                {
                    // Unsubscribing before subscribing keeps exactly one AlertProcessCompleted
                    // handler per alert, however many times this method runs.
                    ObjAlert.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(AlertProcessCompleted);
                    ObjAlert.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(AlertProcessCompleted);
                    // Only "PRICE" and "INDEX" alert types are re-armed; any other type is left
                    // untouched and gets only the handler.
                    if (ObjAlert.AlertTypes.DisplayString.Equals("PRICE"))
                    {
                        ObjAlert.SetAlert(ObjAlert.Instrument);
                        // A price alert's instrument is added for subscription only if its
                        // UniqueSymbol is found in the instrument master cache; otherwise the
                        // alert is still set but nothing is subscribed for it.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(ObjAlert.Instrument.StockItemData.UniqueSymbol))
                        {
                            ObjInstrumentMaster.Add(CacheManager.CacheManager.GetInstrumentMaster[ObjAlert.Instrument.StockItemData.UniqueSymbol]);
                        }
                    }
                    else if (ObjAlert.AlertTypes.DisplayString.Equals("INDEX"))
                    {
                        ObjAlert.SetAlert(ObjAlert.IndexObject);
                    }

                }
                // With no price instruments collected, no feed connection request is sent and
                // nothing is subscribed.
                if (ObjInstrumentMaster.Count > 0)
                {

                    // A bare BaseObject with topic "CONNECTMARKETFEED" is queued ahead of the
                    // subscription so the feed request goes out before instruments are added.
                    BaseObject ObjReqFeDMessage = new BaseObject();
                    ObjReqFeDMessage.APITopic = "CONNECTMARKETFEED";

                    objAdaptor.OutGoingObjQueue.Push(ObjReqFeDMessage);

                    ObjReqFeDMessage = null;
                    // All collected instruments are passed in one call in add mode rather than one
                    // call per alert.
                    ObjPoll.PopulateMWScrips(ObjInstrumentMaster, SubscriptionMode.Add_Instrument);
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }


        }

        /// <summary>
        /// Registers a UI request for an other-market subscription, creates or updates that
        /// market's cached state, and queues the order under "RECREQ".
        /// </summary>
        private static void ProcessOtherMarketRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions ObjTrans = (UIManagerTransactions)Item;
                // The UI item must carry an OtherMarketOrder; otherwise the cast throws and the
                // exception is caught and logged with nothing queued.
                OtherMarketOrder order = (OtherMarketOrder)(ObjTrans.RequestObject);
                if (!m_ObjCache.ContainsKey(ObjTrans.UniqueRequestID))
                {
                    m_ObjCache.Add(ObjTrans.UniqueRequestID, ObjTrans.DataBinding);
                }

                // The stored item key includes the SubjectId, so each market keeps its own latest
                // pending UI item.
                if (m_RequestObject.ContainsKey("UI_RECREQ"+ order.SubjectId.ToString()) == true)
                {
                    m_RequestObject.Remove("UI_RECREQ" + order.SubjectId.ToString());
                }
                m_RequestObject.Add("UI_RECREQ" + order.SubjectId.ToString(), Item);

                // SubjectId is cast to OtherMarket to key the shared per-market state in
                // CacheManager.OtherMarketRequestInfo.
                if (CacheManager.CacheManager.OtherMarketRequestInfo.ContainsKey((OtherMarket)order.SubjectId))
                {
                    OtherMarketInfo oMktInfo = CacheManager.CacheManager.OtherMarketRequestInfo[(OtherMarket)order.SubjectId];
                    if (oMktInfo == null)
                    {
                        oMktInfo = new OtherMarketInfo();
                        oMktInfo.OtherMarket = (OtherMarket)order.SubjectId;
                        object mode = Enum.Parse(typeof(OtherMarketMode), order.Mode);
                        oMktInfo.OtherMarketMode = (OtherMarketMode)mode;
                        oMktInfo.NoOfSubcribtions = 1;
                        oMktInfo.Subcribed = false;
                        oMktInfo.CacheBuild = false;
                        oMktInfo.IsBookOpened = true;
                        CacheManager.CacheManager.OtherMarketRequestInfo.Add((OtherMarket)order.SubjectId, oMktInfo);
                    }
                    else
                    {
                        // For a market already tracked, the request resumes from the stored
                        // LastSequenceNo, so a reopened book asks only for messages after the last
                        // one received.
                        order.StartSequnceNUM = oMktInfo.LastSequenceNo;
                        oMktInfo.IsBookOpened = true;
                    }
                }
                else
                {
                    // A first-time market starts with one subscription, not yet subscribed or
                    // cached, and its book marked open.
                    OtherMarketInfo oMktInfo = new OtherMarketInfo();
                    oMktInfo = new OtherMarketInfo();
                    oMktInfo.OtherMarket = (OtherMarket)order.SubjectId;
                    // order.Mode must spell an OtherMarketMode member; otherwise Enum.Parse
                    // throws, the exception is logged, and the order is not queued.
                    object mode = Enum.Parse(typeof(OtherMarketMode), order.Mode);
                    oMktInfo.OtherMarketMode = (OtherMarketMode)mode;
                    oMktInfo.NoOfSubcribtions = 1;
                    oMktInfo.Subcribed = false;
                    oMktInfo.CacheBuild = false;
                    oMktInfo.IsBookOpened = true;
                    CacheManager.CacheManager.OtherMarketRequestInfo.Add((OtherMarket)order.SubjectId, oMktInfo);
                }
                // The topic is set on the UI's own order object just before it is queued.
                order.APITopic = "RECREQ";
                objAdaptor.OutGoingObjQueue.Push(order);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Marks a market's book as closed and unsubscribed in the shared cache; no message is
        /// queued, and the entry and its LastSequenceNo stay in place for a later request to resume
        /// from.
        /// </summary>
        private static void ProcessOtherMarketRemoveRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions ObjTrans = (UIManagerTransactions)Item;
                OtherMarketOrder order = (OtherMarketOrder)(ObjTrans.RequestObject);

                // A market that was never requested is ignored without an error.
                if (CacheManager.CacheManager.OtherMarketRequestInfo.ContainsKey((OtherMarket)order.SubjectId))
                {
                    CacheManager.CacheManager.OtherMarketRequestInfo[(OtherMarket)order.SubjectId].IsBookOpened = false;
                    CacheManager.CacheManager.OtherMarketRequestInfo[(OtherMarket)order.SubjectId].Subcribed = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Points the API parser at CFG\DataSource\AppInterface.xml, then loads and parses it; the
        /// file name has to be set before LoadAPIDocument, and loading has to happen before
        /// ParseAPIs.
        /// </summary>
        private static void ProcessAPI()
        {
            ObjAPIParser.APIFilename = Application.StartupPath + "\\CFG\\DataSource\\AppInterface.xml";
            ObjAPIParser.LoadAPIDocument();
            ObjAPIParser.ParseAPIs();


            Log4FenbeNor.LogInformation("LoadAPIDocument Completed...By Interactive Parser");

        }

        /// <summary>
        /// Public entry point that starts the shared poller, the same ObjPoll that
        /// ProcessBulkAlertReq subscribes instruments to.
        /// </summary>
        public static void StartPoll()
        {
            ObjPoll.StartPolling();
        }
    }
}
