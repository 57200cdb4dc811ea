using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.Controller
{
    public static partial class AppController
    {
        #region Investments

        /// <summary>
        /// The requests of the IPO and mutual fund screens (018) that the dispatcher hands here: the
        /// IPO application and its checks, the fund orders, the investor details of the fund order
        /// entry, the queries of the books and their details, histories and holdings.
        /// </summary>
        private static readonly string[] InvestmentRequests =
        {
            "INVESTER_DETAIL_INFO", "Send IPO Order", "Send CheckAPI MF Order", "MF OrderModify", "MF OrderCancel", "MFInvestorDetail",
            "IPO Order History Requested", "IPO Order Detail Requested", "MF Detail Query", "MF Holding Detail Query", "MF Bid History",
            "MFValidateOrderQuery", "MF SysOrderCancel"
        };

        /// <summary>
        /// The books' refreshes come by their book type's name; the fund books' types share their
        /// values with other names (MutualFundHolding is MutualFundTransactionBook), so the name is
        /// read back into the type.
        /// </summary>
        private static readonly BookType[] InvestmentBooks = { BookType.IpoOrderBook, BookType.MfOrderBook, BookType.MfSysOrderBook, BookType.MutualFundHolding };

        private static bool IsInvestmentRequest(string Type)
        {
            BookType Book;
            return InvestmentRequests.Contains(Type)
                || (!string.IsNullOrEmpty(Type) && char.IsLetter(Type[0]) && Enum.TryParse(Type, out Book) && InvestmentBooks.Contains(Book));
        }

        /// <summary>
        /// An IPO application, its modification or cancellation, and the checks before them (the
        /// order entry's Get Details, the book's ISVALIDIPO before a modification) go out as IPOORDQ;
        /// a fund order, its modification and cancellation as MFCKREQ; the fund order entry's
        /// investor details as DTLQRYRQ; every query as IPOQRYRQ, kept under the variant of its
        /// query type until its reply.
        /// </summary>
        private static void ProcessInvestmentRequest(BaseObject Item, string Type)
        {
            try
            {
                UIManagerTransactions ObjTrans = (UIManagerTransactions)Item;
                if (Type == "MFInvestorDetail")
                {
                    ProcessInvestorDetailRequest(Item);
                    return;
                }
                if (ObjTrans.DataBinding != null && ObjTrans.UniqueRequestID != null)
                {
                    m_ObjCache[ObjTrans.UniqueRequestID] = ObjTrans.DataBinding;
                }
                InvestMaster ObjMaster = ObjTrans.RequestObject as InvestMaster;
                if (ObjMaster != null)
                {
                    bool IsApplication = Type == "INVESTER_DETAIL_INFO" || Type == "Send IPO Order";
                    ObjMaster.APITopic = IsApplication ? AppConstants.IPOORDQ : "MFCKREQ";
                    m_RequestObject[ObjMaster.APITopic] = ObjTrans;
                    objAdaptor.OutGoingObjQueue.Push(ObjMaster);
                    return;
                }
                InvOrders ObjQuery = (InvOrders)ObjTrans.RequestObject;
                m_RequestObject[InvestmentQueryKey(ObjQuery.QueryType, ObjQuery.CIFFCode)] = ObjTrans;
                ObjQuery.APITopic = AppConstants.QUERYIPOBOOKREQTOPIC;
                objAdaptor.OutGoingObjQueue.Push(ObjQuery);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The request key of an IPOQRYRQ by the query type and product that its reply repeats: the
        /// IPO and fund books, the systematic book, the details and the histories under their
        /// variants, the holdings and plan queries under their query type.
        /// </summary>
        private static string InvestmentQueryKey(string QueryType, string CIFFCode)
        {
            switch ((QueryType ?? "").Trim())
            {
                case "S":
                    return (CIFFCode ?? "").Trim() == "MF" ? AppConstants.QUERYMFBOOKREQTOPIC : AppConstants.QUERYIPOBOOKREQTOPIC;
                case "G":
                    return AppConstants.QUERYMFSYSBOOKREQTOPIC;
                case "D":
                    return AppConstants.QUERYIPODETBOOKREQTOPIC;
                case "B":
                case "M":
                    return AppConstants.QUERYIPOHISBOOKREQTOPIC;
                default:
                    return AppConstants.QUERYIPOBOOKREQTOPIC + (QueryType ?? "").Trim();
            }
        }

        /// <summary>
        /// The replies of the investment requests. IPOORDP of the book's check before a
        /// modification lets the book ask for the application's details; any other IPOORDP shows
        /// the order entry's application sections. An IPOQRYRP fills the list of the query that it
        /// answers: the bids and applicant of an application, and the transactions of a holding, go
        /// into the application or holding they follow.
        /// </summary>
        private static void ProcessInvestmentResponse(Response ObjResponse, string Topic)
        {
            if (Topic == "IPOQRYRP")
            {
                ProcessInvestmentQueryResponse(ObjResponse);
                return;
            }
            OrdersDetail ObjOrder = ObjResponse.RespList.OfType<OrdersDetail>().FirstOrDefault();
            if (ObjOrder != null)
            {
                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Information, (Topic == "IPOORDP" ? "IPO application " : "Fund order ")
                    + ObjOrder.OrderCode.Trim() + " (" + ObjOrder.Side.Trim() + " " + ObjOrder.FundValue.Trim() + "): " + ObjOrder.IPOStatus.Trim());
            }
            if (Topic != "IPOORDP")
                return;
            UIManagerTransactions ObjTrans = m_RequestObject.ContainsKey(AppConstants.IPOORDQ) ? m_RequestObject[AppConstants.IPOORDQ] as UIManagerTransactions : null;
            InvestMaster ObjMaster = ObjTrans == null ? null : ObjTrans.RequestObject as InvestMaster;
            if (ObjMaster != null && ObjMaster.OrdersInfo.APITopic == AppConstants.ISVALIDIPO)
                CacheManager.CacheManager.FireServerDataRecived(null, Topic, "IPOOPERATIONS");
            else
                CacheManager.CacheManager.FireServerDataRecived(ObjOrder, Topic, ObjTrans == null ? null : ObjTrans.UniqueRequestID);
        }

        private static void ProcessInvestmentQueryResponse(Response ObjResponse)
        {
            OrdersDetailInfo ObjBlock = ObjResponse.RespList.OfType<OrdersDetailInfo>().FirstOrDefault();
            if (ObjBlock == null)
                return;
            string QueryType = (ObjResponse.ResponseType ?? "").Trim();
            List<BaseObject> Rows = new List<BaseObject>();
            OrdersDetail ObjLastOrder = null;
            Holding ObjLastHolding = null;
            foreach (BaseObject Record in ObjBlock.OrdersDetailInfoList)
            {
                Holding ObjHolding = Record as Holding;
                if (Record is OrdersDetail)
                {
                    ObjLastOrder = (OrdersDetail)Record;
                    Rows.Add(Record);
                }
                else if ((Record is LegRecord || Record is FenbeNor.ObjectFactory.InvestorInfo.JointDPDetailInfo || Record is BankTransfer) && ObjLastOrder != null)
                {
                    if (Record is LegRecord)
                        ObjLastOrder.OrdersLegRecordInfoList.Add(Record);
                    else if (Record is BankTransfer)
                        (ObjLastOrder.BankTransfer = ObjLastOrder.BankTransfer ?? new BankTransfer()).AddBankTransferList(Record);
                    else
                        ObjLastOrder.JointDPDetailInfoList.Add(Record);
                }
                else if (ObjHolding != null && !string.IsNullOrWhiteSpace(ObjHolding.TxnType) && ObjLastHolding != null)
                {
                    ObjLastHolding.AddHoldingDetailInfo(ObjHolding);
                }
                else
                {
                    ObjLastHolding = ObjHolding ?? ObjLastHolding;
                    Rows.Add(Record);
                }
            }
            string RequestKey = InvestmentQueryKey(QueryType, ObjBlock.CIFFCode);
            if (QueryType == "P")
            {
                // The fund order entry picks the folio of a scheme already held from these.
                OrdersDetail ObjHoldings = new OrdersDetail();
                foreach (Holding ObjHolding in Rows.OfType<Holding>())
                {
                    ObjHoldings.HoldingInfoList.Add(ObjHolding);
                    InvokeUIManager(() => CacheManager.CacheManager.CurrentHoldings.Add(ObjHolding));
                }
                CacheManager.CacheManager.FireServerDataRecived(ObjHoldings, "CurrentHoldings", null);
            }
            else if (QueryType == "J")
            {
                foreach (SystematicOrders ObjPlan in Rows.OfType<SystematicOrders>())
                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Information, "Systematic plan " + ObjPlan.SystmaticTxnNo.Trim() + " (" + ObjPlan.FundValue.Trim() + ") cancelled");
            }
            else
            {
                InvokeUIManager(() => FillQueryBinding(m_RequestObject, RequestKey, Rows));
            }
            CacheManager.CacheManager.SuccessDownload = true;
            // The book's modification window opens on the details of the application it checked.
            if (QueryType == "D")
                CacheManager.CacheManager.FireServerDataRecived(null, "IPOSHOWMODIFY", "IPOOPERATIONS");
            else if (QueryType == "H")
                CacheManager.CacheManager.FireServerDataRecived(null, "MFHOLDING", "MFHOLDOPERATIONS");
        }

        #endregion
    }
}
