/*
 * Detects gaps in other-market order sequence numbers, queues recovery requests for them and
 * replays the stored out-of-sequence orders; it also handles batch or basket order uploads and
 * market-watch loads from the UI. ProcessSeqenceMisMatch compares an incoming order with the
 * market's LastSequenceNo in CacheManager.OtherMarketRequestInfo. On a gap it stores the order in
 * that market's MismatchList and calls PopulateOtherMarketRequest, which pushes a recovery request
 * onto the adaptor's outgoing queue. ProcessSeqenceMisMatchList later feeds each stored order back
 * through Adaptor_OnInComingBuffer. The batch handler fills the shared m_BatchOrders list, resets
 * m_BatchOrderIndex to 0 and acts only on the first order itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Adaptor;
using FenbeNor.Utilities;
using FenbeNor.BaseUIManager;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.BaseControls;
using FenbeNor.MessageFormatter;


namespace FenbeNor.Controller
{
    public static partial class AppController
    {
        #region OtherMarket Misc

        /// <summary>
        /// Replays the market's stored mismatched orders in list order. One Response is reused and
        /// cleared before each add, so every Adaptor_OnInComingBuffer call carries exactly one
        /// order. MismatchList itself is not cleared here.
        /// </summary>
        private static void ProcessSeqenceMisMatchList(short SubjectId)
        {
            OtherMarketInfo objOtherMarketInfo = null;
            Response objResponse = new Response();
            if (CacheManager.CacheManager.OtherMarketRequestInfo.ContainsKey((OtherMarket)SubjectId))
            {
                objOtherMarketInfo = CacheManager.CacheManager.OtherMarketRequestInfo[(OtherMarket)SubjectId];
                if (objOtherMarketInfo != null)
                {
                    if (objOtherMarketInfo.MismatchList.Count > 0)
                    {
                        Log4FenbeNor.LogInformation(string.Format("OtherMarket ProcessSeqenceMisMatchList started [count {0}]", objOtherMarketInfo.MismatchList.Count));
                    }
                    for (int iCount = 0; iCount < objOtherMarketInfo.MismatchList.Count; iCount++)
                    {
                        objResponse.ClearRespObjectFromList();
                        objResponse.RespCollectionList.Add(objOtherMarketInfo.MismatchList[iCount]);
                        Adaptor_OnInComingBuffer(objResponse, "ODDTCKMM");
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the order is the next one (LastSequenceNo 10, order 11) or when the
        /// market is odt and LastSequenceNo is 0. Returns false for an old or repeated number
        /// (order 9 or 10) and for a market with no entry. For a gap (order 15), a non-odt market
        /// stores the order, requests recovery and returns false, while odt only logs and returns
        /// true.
        /// </summary>
        private static bool ProcessSeqenceMisMatch(OtherMarketOrder CurrentOtherMarketOrder)
        {
            OtherMarketInfo objOtherMarketInfo = null;
            bool IsWaitRequired = false;
            if (CacheManager.CacheManager.OtherMarketRequestInfo.ContainsKey((OtherMarket)CurrentOtherMarketOrder.SubjectId))
            {
                objOtherMarketInfo = CacheManager.CacheManager.OtherMarketRequestInfo[(OtherMarket)CurrentOtherMarketOrder.SubjectId];
                if ((CurrentOtherMarketOrder.LastSequnceNUM == (objOtherMarketInfo.LastSequenceNo + 1)) || ((CurrentOtherMarketOrder.SubjectId == (int)OtherMarket.odt) && (objOtherMarketInfo.LastSequenceNo == 0)))
                {
                    IsWaitRequired = true;
                }
                else if (CurrentOtherMarketOrder.LastSequnceNUM <= objOtherMarketInfo.LastSequenceNo)
                {
                    IsWaitRequired = false;
                }
                else
                {
                    if (CurrentOtherMarketOrder.SubjectId != (int)OtherMarket.odt)
                    {
                        // Copies the current order references into a separate list, so later
                        // changes to OtherMarketOrderList do not alter what is stored for replay.
                        CurrentOtherMarketOrder.OtherMarketOrderMismatchList = new BindingList<BaseObject>(CurrentOtherMarketOrder.OtherMarketOrderList.ToList<BaseObject>());
                        objOtherMarketInfo.MismatchList.Add(CurrentOtherMarketOrder);
                        PopulateOtherMarketRequest(objOtherMarketInfo, CurrentOtherMarketOrder.LastSequnceNUM);
                        IsWaitRequired = false;
                    }
                    else
                    {
                        if (CacheManager.CacheManager.EnableMessageParserLog)
                            Log4FenbeNor.LogInformation("Skipping Ticker recovery request from ProcessSeqenceMisMatch.");
                        IsWaitRequired = true;
                    }
                }
            }
            else
            {
                IsWaitRequired = false;
            }

            return IsWaitRequired;
        }

        /// <summary>
        /// Builds an ExRec recovery request for the missing range. With LastSequenceNo 10 and
        /// lEndSqNo 15, StartSequnceNUM is 10 and EndSequnceNUM is 16. The request is only pushed
        /// here, and its reply is not awaited.
        /// </summary>
        private static void PopulateOtherMarketRequest(OtherMarketInfo _OtherMarketInfo, long lEndSqNo)
        {
            OtherMarketOrder objOtherMarketRequest = new OtherMarketOrder();
            objOtherMarketRequest.SubjectId = (short)_OtherMarketInfo.OtherMarket;
            objOtherMarketRequest.Mode = OtherMarketMode.ExRec.ToString();
            objOtherMarketRequest.StartSequnceNUM = _OtherMarketInfo.LastSequenceNo;
            objOtherMarketRequest.EndSequnceNUM = lEndSqNo + 1;
            objOtherMarketRequest.Date = CacheManager.CacheManager.ApplicationCache.SystemDate;
            objOtherMarketRequest.APITopic = APITopic.RECREQ.ToString();

            Log4FenbeNor.LogInformation(string.Format("OtherMarket Mismatch PopulateOtherMarketRequest Market [{0}], Mode [{1}], LastSequenceNo [{2}], EndSequenceNo [{3}], StartSequnceNUM [{4}], EndSequnceNUM[{5}]",
                _OtherMarketInfo.OtherMarket, objOtherMarketRequest.Mode, _OtherMarketInfo.LastSequenceNo, lEndSqNo, objOtherMarketRequest.StartSequnceNUM, objOtherMarketRequest.EndSequnceNUM));
            objAdaptor.OutGoingObjQueue.Push(objOtherMarketRequest);
        }
        #endregion

        #region BaseUIManager

        /// <summary>
        /// Starts a batch or basket send by rebuilding m_BatchOrders from the uploaded list and
        /// acting on its first entry. Any exception is logged and not rethrown.
        /// </summary>
        private static void BaseUIManager_BatchOrderUploadCompleted(Dapfor.Net.Data.ThreadSafeBindingList<Orders> Item, string Type)
        {
            try
            {
                if (Type.Equals("BatchOrderPlaced") || Type.Equals("BasketOrderPlaced"))
                {
                    m_BatchOrders.Clear();
                    // A basket sends its active orders, as a batch does, and ends with BASKETCOMPLETED.
                    m_IsBasketOrder = Type.Equals("BasketOrderPlaced");

                    foreach (Orders order in Item)
                    {
                        // Inactive basket orders are left out entirely, so m_BatchOrders indexes
                        // can differ from the positions in Item.
                        if (m_IsBasketOrder && !order.Active)
                        {
                            continue;
                        }
                        FenbenorEnum objFenbenorEnum = CacheManager.CacheManager.GetProduct(order.ExDestination, order.DummyProduct);
                        // Only orders with a known product and no ERROR flag are rewritten to the
                        // exchange's API value, client type "1" and zero commission. Other orders
                        // are still added unchanged, so they keep their place in the sequence.
                        if (objFenbenorEnum != null && order.BulkOrderFlag != "ERROR")
                        {
                            order.ExDestination = CacheManager.CacheManager.ExchangeDictonary[order.ExDestination].APIValue;
                            order.BrokerClientType = "1";
                            order.Commission = 0;
                        }

                        m_BatchOrders.Add(order);
                    }

                    // Only index 0 is handled in this method. If no order was added, indexing at 0
                    // throws and the catch below logs the exception.
                    m_IsInBatchOrder = true;
                    m_BatchOrderIndex = 0;

                    if (m_BatchOrders[m_BatchOrderIndex].BulkOrderFlag != "ERROR")
                    {

                        OrderAddRequest(m_BatchOrders[m_BatchOrderIndex]);

                        CacheManager.CacheManager.FireBatchOrderStatusChanged(m_BatchOrderIndex, "PLACED");
                    }
                    else
                    {
                        // An ERROR-flagged first order is reported as SKIPPED and is not sent.
                        // CheckBatchOrderStatus is called in its place.
                        CacheManager.CacheManager.FireBatchOrderStatusChanged(m_BatchOrderIndex, "SKIPPED");
                        CheckBatchOrderStatus();
                    }
                }
                else if (Type.Equals("BatchOrderStopped"))
                {
                    // Stopping clears the flag and the list, but m_IsBasketOrder and
                    // m_BatchOrderIndex keep their last values.
                    m_IsInBatchOrder = false;
                    m_BatchOrders.Clear();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Maps the UI mode string to feed actions. Mode strings that are not listed are ignored.
        /// </summary>
        private static void BaseUIManager_MarketWatchLoad(object sender, ThreadSafeBindingList<InstrumentMaster> source, string Mode)
        {
            try
            {
                if (Mode == "LoadWatch")
                {


                    // The CONNECTMARKETFEED request is queued before the scrips are subscribed, so
                    // the adaptor receives it first.
                    BaseObject objConnectMarketFeed = new BaseObject();
                    objConnectMarketFeed.APITopic = APITopic.CONNECTMARKETFEED.ToString();
                    objAdaptor.OutGoingObjQueue.Push(objConnectMarketFeed);
                    objConnectMarketFeed = null;
                    ObjPoll.PopulateMWScrips(source, SubscriptionMode.Add);

                }
                // Both unload modes remove the same scrips. The checks are separate ifs, but the
                // strings differ, so at most one branch runs.
                if (Mode == "UnloadLoadWatch")
                {
                    ObjPoll.PopulateMWScrips(source, SubscriptionMode.Remove);
                }
                if (Mode == "UnloadLoadWatchDepth")
                {
                    ObjPoll.PopulateMWScrips(source, SubscriptionMode.Remove);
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
