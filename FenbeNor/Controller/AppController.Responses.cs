using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenbeNor.Adaptor;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;
using AccountingInfo = FenbeNor.ObjectFactory.Accounting.AccountingInfo;

namespace FenbeNor.Controller
{
    public static partial class AppController
    {
        #region Member Variables
        /// <summary>
        /// Set by a logon reply and cleared when the trade download of that logon ends, so a logon
        /// that the Adaptor repeats after a reconnect only subscribes again.
        /// </summary>
        private static bool m_IsLogonInProgress = false;
        #endregion

        #region Adaptor Incoming Buffer

        /// <summary>
        /// The one handler of everything the Adaptor receives: the unpacked reply (a Response whose
        /// ParamObject is its AppHeader, a Responsecode for "ERROR", or a plain BaseObject for the
        /// connection states) and its topic.
        /// </summary>
        private static void Adaptor_OnInComingBuffer(BaseObject sender, string Topic)
        {
            try
            {
                if (Topic == null)
                    return;
                Response ObjResponse = sender as Response;

                if (Topic == "LOGONP")
                {
                    ProcessLogonResponse(ObjResponse);
                }
                else if (Topic == "OTPASSRP" || Topic == "2FAAUTRP" || Topic == "2LVLOTPP")
                {
                    // Code 0 passes the second factor and the logon goes on; any other code comes
                    // here under its own topic, and the OTP is asked again.
                    AppHeader ObjAppHeader = sender.ParamObject as AppHeader;
                    if (ObjAppHeader != null && ObjAppHeader.ResponseCode == 0)
                        ProcessLogonSequence();
                    else
                        InvokeUIManager(m_BaseUIManager.ActivateOTP);
                }
                else if (Topic == "OTPGENP")
                {
                    InvokeUIManager(ShowOtpSentMessage);
                }
                else if (Topic == "INVMAPRP")
                {
                    FillQueryBinding(m_RequestObject, "UI_INVMAPRQ", ObjResponse.RespList);
                    // The header may refresh again once its reply is in.
                    CacheManager.CacheManager.SuccessDownload = true;
                }
                else if (Topic == "2LVLOTCP")
                {
                    // The second level password is set or changed; its window closes.
                    CacheManager.CacheManager.FireServerDataRecived(ObjResponse, Topic, null);
                }
                else if (Topic == "ERROR")
                {
                    ProcessErrorResponse(sender);
                }
                else if (Topic == "UNABLETOCONNECT")
                {
                    logonTimer.Stop();
                    if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
                        InvokeUIManager(m_BaseUIManager.ActivateLogon);
                    else
                        CacheManager.CacheManager.FireServerDataRecived(true, "PRIMARY", "MENUOPERATION");
                }
                else if (Topic == "SYSINFOP" || Topic == "SYSPRMRP")
                {
                    ProcessSystemInformation(ObjResponse, Topic == "SYSINFOP");
                }
                else if (Topic == "SUBSCRIB")
                {
                    CacheManager.CacheManager.FireServerDataRecived(null, "STARTTIMER", null);
                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Subscribed");
                    if (m_IsLogonInProgress)
                        ProcessOrderDownloadRequest();
                }
                else if (Topic == "ORBDLDRP")
                {
                    ProcessOrderDownloadResponse(ObjResponse);
                }
                else if (Topic == "TRDDLDRP")
                {
                    ProcessTradeDownloadResponse(ObjResponse);
                }
                else if (Topic == "MRNGPRP")
                {
                    // The statements pick the groups by name from the application cache, the basket's margin check
                    // by the products they cover.
                    foreach (BaseObject Item in ObjResponse.RespList)
                    {
                        CacheManager.CacheManager.AddMarginGroupCache(Item);
                        MarginGroup Group = Item as MarginGroup;
                        if (Group != null)
                            CacheManager.CacheManager.ApplicationCache.AddMarginInfoCache(Group.MarginGroupName.Trim(), new MarginGroupInfo { MarginGroupNo = Group.MarginGroupNo,
                                MarginDetails = Group.MarginGroupDetailInfoList.Select(Detail => new MarginGroupDetails { ExDestination = Detail.ExDestination.Trim(), Product = Detail.Product.Trim() }).ToList() });
                    }
                }
                else if (Topic == "NOTIFREP" || Topic == "NOTIFRCP")
                {
                    ProcessNotification(ObjResponse, Topic);
                }
                else if (IsOrderReply(Topic))
                {
                    ProcessOrderResponse(ObjResponse, Topic);
                }
                else if (Topic == "PRICQRYP")
                {
                    if (ObjPoll != null)
                        ObjPoll.MarketProcessCompleted = true;
                }
                else if (Topic == "IDXNEWSP")
                {
                    ProcessIndexNewsResponse(ObjResponse);
                }
                else if (Topic == "TOPTENRP")
                {
                    // The rows are in the cache's top lists already (MostActiveInfo adds them as the
                    // reply is read); the lists' screens redraw, headed by the server's compute time,
                    // and may ask again.
                    MostActiveInfo ObjTopTen = ObjResponse.RespList.OfType<MostActiveInfo>().FirstOrDefault();
                    CacheManager.CacheManager.SuccessDownload = true;
                    InvokeUIManager(() => m_BaseUIManager.TopTenDataDownloaded(ObjTopTen == null ? null : (object)ObjTopTen.LastComputeTime));
                }
                else if (Topic == "USERNAMP")
                {
                    ProcessUserNameResponse(ObjResponse);
                }
                else if (Topic == "LOGOFFP")
                {
                    ProcessLogOffResponse();
                }
                else if (Topic == "CHGPWDP")
                {
                    PasswordChangeNotifier ObjNotifier = new PasswordChangeNotifier();
                    ObjNotifier._control = UIManagerForm;
                    InvokeUIManager(ObjNotifier.ShowPasswordChangedAndLogOff);
                }
                else if (Topic == "ORBQRYRP" || Topic == "MMORQRYP" || Topic == "DORBQYRP" || Topic == "SPORQYRP")
                {
                    // The books' cancel and modify take the board and product by their names, as the local book's
                    // orders carry them (the product of the instrument); the reply names them by their codes.
                    foreach (Orders Item in ObjResponse.RespList.OfType<Orders>())
                    {
                        InstrumentMaster Instrument;
                        if (Item.UniqueSymbol != null && CacheManager.CacheManager.GetInstrumentMaster.TryGetValue(Item.UniqueSymbol, out Instrument))
                            Item.Product = Instrument.StockItemData.Product;
                        if (Item.BoardID != null)
                            Item.BoardID = CacheManager.CacheManager.GetBoardEnumStringValue(Item.BoardID.Trim()) ?? Item.BoardID;
                    }
                    string UID = FillQueryBinding(m_RequestObject, Topic == "MMORQRYP" ? "MMORQRYQ" : Topic.Substring(0, 6) + "RQ", ObjResponse.RespList);
                    // The book headers refresh again once their reply is in.
                    CacheManager.CacheManager.SuccessDownload = true;
                    CacheManager.CacheManager.FireServerDataRecived(null, AppConstants.ORBQRYDOWNLOADCOMPLET, UID);
                }
                else if (Topic == "TRDQRYRP" || Topic == "MMTRQRYP")
                {
                    // The query trade book shows the summary of what the query returned; the
                    // summary names products as the local trades do (EQUITY), the reply by code.
                    foreach (Orders Item in ObjResponse.RespList.OfType<Orders>())
                    {
                        FenbenorEnum Product = CacheManager.CacheManager.GetProductByAPI(Item.ExDestination, Item.Product);
                        if (Product != null)
                            Item.Product = Product.DisplayString;
                        CacheManager.CacheManager.UpdateTradeSummary(Item, true);
                    }
                    string UID = FillQueryBinding(m_TradeRequestObject, Topic == "TRDQRYRP" ? "TRDQRYRQ" : "MMTRQRYQ", ObjResponse.RespList);
                    CacheManager.CacheManager.SuccessDownload = true;
                    CacheManager.CacheManager.FireServerDataRecived(null, Topic, UID);
                }
                else if (Topic == "MRGNDP")
                {
                    ProcessMarginResponse(ObjResponse);
                }
                else if (Topic == "ACCVIEWP")
                {
                    // Cash, stock, pay-in/pay-out and margin statements all ask on ACCVIEWQ; the
                    // reply's entries name the query type whose statement they carry, else the
                    // reply belongs to the one asked last.
                    List<AccountingInfo> ObjAccounts = ObjResponse.RespList.OfType<AccountingInfo>().ToList();
                    string RequestKey = ObjAccounts.Count > 0 && AccountViewKeys.ContainsKey(ObjAccounts[0].AccountQueryType ?? "") ? AccountViewKeys[ObjAccounts[0].AccountQueryType] : new string[] { "UI_CASTMTACCVIEWQ", "UI_STMTACCVIEWQ", "UI_STKPIPOACCVIEWQ", "ACCVIEWQ" }
                        .Where(Key => m_RequestObject.ContainsKey(Key) && m_RequestObject[Key] is UIManagerTransactions)
                        .OrderBy(Key => ((UIManagerTransactions)m_RequestObject[Key]).UniqueRequestID).LastOrDefault();
                    // The order entry's query (type P) is answered with the buying power and the symbol's holdings.
                    if (ObjAccounts.Count > 0 && ObjAccounts[0].OrderEntryUpdate != null)
                        InvokeUIManager(() => CacheManager.CacheManager.FireServerDataRecived(ObjAccounts[0].OrderEntryUpdate, "OEBUYPWR"));
                    else if (RequestKey != null)
                    {
                        string UID = FillQueryBinding(m_RequestObject, RequestKey, ObjAccounts.Count > 0 ? ObjAccounts.SelectMany(AccountDetails) : ObjResponse.RespList, RequestKey == "ACCVIEWQ");
                        CacheManager.CacheManager.FireServerDataRecived(null, RequestKey == "UI_STMTACCVIEWQ" ? "STOCKSTMT" : Topic, UID);
                    }
                    // The statement headers refresh again once their reply is in.
                    CacheManager.CacheManager.SuccessDownload = true;
                }
                else if (Topic == "DSTKSTRP")
                {
                    string UID = FillQueryBinding(m_RequestObject, "UI_STMTACCVIEWQ", ObjResponse.RespList);
                    CacheManager.CacheManager.SuccessDownload = true;
                    CacheManager.CacheManager.FireServerDataRecived(null, "STOCKSTMT", UID);
                }
                else if (Topic == "STKTRDRP")
                {
                    string UID = FillQueryBinding(m_RequestObject, "UI_STKTRDRQ", ObjResponse.RespList);
                    CacheManager.CacheManager.FireServerDataRecived(null, "TIMEINSALESCOMPLETED", UID);
                }
                else if (Topic == "GRPTRDRP")
                {
                    FillQueryBinding(m_RequestObject, "UI_GRPTRDRQ", ObjResponse.RespList);
                    CacheManager.CacheManager.SuccessDownload = true;
                    RequestPriceGraphInitData();
                }
                else if (Topic == "EQPOSIRP")
                {
                    string UID = FillQueryBinding(m_RequestObject, "UI_EQPOSIRQ", ObjResponse.RespList);
                    CacheManager.CacheManager.SuccessDownload = true;
                    CacheManager.CacheManager.FireServerDataRecived(null, Topic, UID);
                }
                else if (Topic == "GMSGDLRP" || Topic == "TRDLIMRP" || Topic == "ORDHISRP" || Topic == "SOBQRYRP" || Topic == "INSINFOP"
                    || Topic == "CFTPRICP" || Topic == "CTODQRYP" || Topic == "CASHQRYP" || Topic == "CASHTRP" || Topic == "STOCQRYP" || Topic == "STOCKTRP")
                {
                    // The query screens' replies: each fills the list of the request that its
                    // request helper kept.
                    string RequestKey;
                    if (Topic == "GMSGDLRP" || Topic == "SOBQRYRP")
                        RequestKey = Topic.Substring(0, 6) + "RQ";
                    else
                        RequestKey = "UI_" + Topic.Substring(0, Topic.Length - 1) + "Q";
                    string UID = FillQueryBinding(m_RequestObject, RequestKey, ObjResponse.RespList, Topic == "CASHQRYP");
                    // A cash withdrawal or stock transfer is answered with the server's message,
                    // shown as a refusal is.
                    if (Topic == "CASHTRP" || Topic == "STOCKTRP")
                    {
                        foreach (FenbeNor.ObjectFactory.Transfers.Transfers Item in ObjResponse.RespList.OfType<FenbeNor.ObjectFactory.Transfers.Transfers>())
                        {
                            string Message = CacheManager.CacheManager.LanguageResource.GetString(Topic) + "; " + Item.ResponseMessage + "; " + Item.TxnReferenceNo;
                            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, Message);
                            CacheManager.CacheManager.ShowAlertMessage("Notification", Message, false);
                        }
                    }
                    // The strategy order book sends no list of its own: it shows the strategies'
                    // shared list, which it clears before it asks.
                    if (Topic == "SOBQRYRP")
                        foreach (Orders Item in ObjResponse.RespList.OfType<Orders>())
                            Strategies.CacheManager.CacheManager.StrategyOrderBookDataBinding.Add(Item);
                    CacheManager.CacheManager.SuccessDownload = true;
                    CacheManager.CacheManager.FireServerDataRecived(null, Topic, UID);
                }
                else if (Topic == "DTLQRYRP" || Topic == "CMPYLDRP")
                {
                    string UID = null;
                    if (m_RequestObject.ContainsKey("UI_DTLQRYRQ") && Topic == "DTLQRYRP")
                        UID = ((UIManagerTransactions)m_RequestObject["UI_DTLQRYRQ"]).UniqueRequestID;
                    foreach (BaseObject Item in ObjResponse.RespList)
                        CacheManager.CacheManager.FireServerDataRecived(Item, Topic, UID);
                }
                else if (Topic == "BULKDLRP")
                {
                    ProcessNextBulkDelete();
                }
                else if (Topic == "IPOORDP" || Topic == "MFCKREP" || Topic == "IPOQRYRP")
                {
                    ProcessInvestmentResponse(ObjResponse, Topic);
                }
                else if (Topic == "MRGCHKP")
                {
                    BasketMargin Answer = ObjResponse.RespList.OfType<BasketMargin>().FirstOrDefault();
                    BasketMargin Asked = m_RequestObject.ContainsKey("UI_MRGCHKQ") ? ((UIManagerTransactions)m_RequestObject["UI_MRGCHKQ"]).RequestObject as BasketMargin : null;
                    if (Answer != null && Asked != null)
                    {
                        InvokeUIManager(delegate
                        {
                            Asked.AvailableMargin = Answer.AvailableMargin;
                            Asked.ShortbyLimit = Answer.ShortbyLimit;
                        });
                    }
                }
                else if (Topic == "ALGOPORP" || Topic == "ALGOPTRP" || Topic == "ALMKTSSP")
                {
                    // The routed books' and the market snapshot's replies fill the lists of their requests.
                    string UID = FillQueryBinding(m_RequestObject, Topic.Substring(0, 7) + "Q", ObjResponse.RespList);
                    CacheManager.CacheManager.SuccessDownload = true;
                    CacheManager.CacheManager.FireServerDataRecived(null, AppConstants.ORBQRYDOWNLOADCOMPLET, UID);
                }
                else if (Topic == "SORORDRP" || Topic == "SORORDCP")
                {
                    // The routed order as the server took it; its child orders follow as orders.
                    foreach (SorOrders Item in ObjResponse.RespList.OfType<SorOrders>())
                        CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Information, CacheManager.CacheManager.LanguageResource.GetString(Topic) + " " + Item.ParentOrderID + " " + Item.OrderStatus);
                }
                else if (Topic == "CTODACRP")
                {
                    // The conversion is taken; the carry-forward query lists it.
                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Information, AppConstants.CTODCOMPLETED);
                }
                else if (Topic == "TRDCANRP")
                {
                    // The trades cancellation screen asks its trades again.
                    CacheManager.CacheManager.FireServerDataRecived(null, AppConstants.UI_TRDCANRQ, null);
                }
                else if (Topic == "ODDTCKM" || Topic == "ODDTCKMM")
                {
                    ProcessOtherMarketResponse(ObjResponse);
                }
                else if (Topic == "INTRACTIVERECONNSTAT")
                {
                    CacheManager.CacheManager.FireServerDataRecived(sender.APIVersion != "SUCEESS", "PRIMARY", "MENUOPERATION");
                }
                else if (Topic == "INTERACTIVERECONNECT" || Topic == "RECONNECTDONE")
                {
                    CacheManager.CacheManager.FireServerDataRecived(false, "PRIMARY", "MENUOPERATION");
                }
                else if (Topic == "PRICEFEEDRECONNSTAT" || Topic == "STREAMRECONNECT")
                {
                    CacheManager.CacheManager.FireServerDataRecived(false, "PRICEFEED", "MENUOPERATION");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the call on the main window's thread when it is called from another one.
        /// </summary>
        private static void InvokeUIManager(MethodInvoker Method)
        {
            if (UIManagerForm != null && UIManagerForm.InvokeRequired)
            {
                UIManagerForm.Invoke(Method);
            }
            else
            {
                Method();
            }
        }
        #endregion

        #region Logon
        /// <summary>
        /// A logon reply of code 0: the user as the server knows it goes into the shared
        /// UserContext, whose product map then enables the exchanges and products, and the logon
        /// goes on with the system information. A repeated logon after a reconnect subscribes again
        /// and lets the polls go on. A refused logon comes as "ERROR" instead.
        /// </summary>
        private static void ProcessLogonResponse(Response ObjResponse)
        {
            logonTimer.Stop();
            UserContext ObjLogonUser = ObjResponse == null ? null : ObjResponse.GetRespObjectFromList(0) as UserContext;
            if (ObjLogonUser == null)
                return;

            UserContext ObjUserContext = CacheManager.CacheManager.UserContext;
            bool IsReLogon = ObjUserContext.UserLoggedOnStatus == "1";

            ObjUserContext.UserCode = ObjLogonUser.UserCode;
            ObjUserContext.ParticipantID = ObjLogonUser.ParticipantID;
            ObjUserContext.ParticipantName = ObjLogonUser.ParticipantName;
            ObjUserContext.UserType = ObjLogonUser.UserType;
            ObjUserContext.UserStatus = ObjLogonUser.UserStatus;
            ObjUserContext.LogonAllowed = ObjLogonUser.LogonAllowed;
            ObjUserContext.ProductMap = ObjLogonUser.ProductMap;
            ObjUserContext.OfficeID = ObjLogonUser.OfficeID;
            ObjUserContext.IsMTASAllowed = ObjLogonUser.IsMTASAllowed;
            ObjUserContext.IsSORAllowed = ObjLogonUser.IsSORAllowed;
            ObjUserContext.PasswordExpiry = ObjLogonUser.PasswordExpiry;
            ObjUserContext.AvailableAttempts = ObjLogonUser.AvailableAttempts;
            ObjUserContext.LastLogonDate = ObjLogonUser.LastLogonDate;
            ObjUserContext.LastLogonTime = ObjLogonUser.LastLogonTime;
            ObjUserContext.OTPResponseStatus = ObjLogonUser.OTPResponseStatus;
            ObjUserContext.UserLoggedOnStatus = ObjLogonUser.UserLoggedOnStatus;

            if (ObjUserContext.UserLoggedOnStatus != "1")
                return;

            if (IsReLogon)
            {
                CacheManager.CacheManager.FireServerDataRecived(false, "PRIMARY", "MENUOPERATION");
                ProcessSubscribeRequest();
                // The queries sent on the lost connection get no reply: the watches' instruments are
                // asked again, whose reply lets the price poll go on, and the index poll goes on.
                if (ObjPoll != null)
                {
                    ObjPoll.IndexProcessCompleted = true;
                    ObjPoll.SendReconnectRequest();
                }
                return;
            }

            ApplyProductMap();
            ApplyStrategyProductMap();
            CacheManager.CacheManager.EnbaledProductList();
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Logged on as " + ObjUserContext.UserCode);
            CacheManager.CacheManager.FireServerDataRecived(null, "ENABLETIMER", null);

            // An expired password is changed before anything else; the change ends the session.
            if (ObjUserContext.PasswordExpiry <= 0)
            {
                CacheManager.CacheManager.IsPasswordExpired = true;
                InvokeUIManager(ShowPasswordExpiredChangePrompt);
                return;
            }
            // A second factor (card, text message or PIN) is asked before the logon goes on.
            if (ObjUserContext.OTPResponseStatus == "P" || ObjUserContext.OTPResponseStatus == "S" || ObjUserContext.OTPResponseStatus == "T")
            {
                InvokeUIManager(CreateOtpForm);
                return;
            }
            ProcessLogonSequence();
        }

        private static void ProcessLogonSequence()
        {
            m_IsLogonInProgress = true;
            ProcessSysInfoRequest();
        }

        /// <summary>
        /// The end of a logon, once the orders and trades are down: the other downloads are asked,
        /// the logon screen closes and the main window builds itself for the user; then the index
        /// and news are asked once and the price polling starts.
        /// </summary>
        private static void ProcessLogonCompleted()
        {
            if (!m_IsLogonInProgress)
                return;
            m_IsLogonInProgress = false;

            ProcessAlertDownloadRequest();
            ProcessNewsDownloadRequest();
            ProcessMarginGroupRequest();
            ProcessCTODRequest();
            CacheManager.CacheManager.SuccessDownload = true;

            if (m_ObjSplash != null)
                InvokeUIManager(CloseSplashWaitFormIfVisible);
            InvokeUIManager(CloseLogonForm);
            ShowPasswordExpiresInformation();
            m_BaseUIManager.IsPasswordAuthenticated();

            IndexNewsDownloadRequest();
            if (ObjPoll != null && CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag != PriceFeedMode.LANBroadcast)
                StartPoll();
        }

        /// <summary>
        /// A log off reply: the main window saves and closes the session and shows the logon
        /// screen, and the session's user and caches are let go. A reply that comes while the
        /// program closes (the user is already logged off) changes nothing.
        /// </summary>
        private static void ProcessLogOffResponse()
        {
            if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == "LogggedOff")
                return;
            m_IsLogonInProgress = false;
            // The watches the main window closes give their instruments back to the poll first.
            InvokeUIManager(HandleLogOff);
            if (ObjPoll != null)
            {
                ObjPoll.StopPolling();
                ObjPoll = null;
            }
            CacheManager.CacheManager.UserContext = new UserContext();
            CacheManager.CacheManager.UserContext.UserLoggedOnStatus = "LogggedOff";
            // The investor's password check ends with his session; the next user is asked again.
            CacheManager.CacheManager.IsAuthenticated = false;
            m_ObjCache.Clear();
            m_RequestObject.Clear();
            m_TradeRequestObject.Clear();
            CacheManager.CacheManager.ClearCaches();
        }

        /// <summary>
        /// The Adaptor has already shown the error's text (for a refused logon with its attempts
        /// left); what follows depends on the reply that failed.
        /// </summary>
        private static void ProcessErrorResponse(BaseObject sender)
        {
            Responsecode ObjResponseCode = sender as Responsecode;
            AppHeader ObjAppHeader = sender.ParamObject as AppHeader;
            string ErrorTopic = ObjAppHeader != null ? ObjAppHeader.AppMsgType : sender.APITopic;

            if (ErrorTopic == "LOGONP")
            {
                logonTimer.Stop();
                InvokeUIManager(m_BaseUIManager.ActivateLogon);
            }
            else if (ErrorTopic == "OTPASSRP" || ErrorTopic == "2FAAUTRP" || ErrorTopic == "2LVLOTPP")
            {
                InvokeUIManager(m_BaseUIManager.ActivateOTP);
            }
            else if (ErrorTopic == "BULKDLRP")
            {
                ProcessNextBulkDelete();
            }
            else if (ErrorTopic == "PRICQRYP")
            {
                if (ObjPoll != null)
                    ObjPoll.MarketProcessCompleted = true;
            }
            else if (ErrorTopic == "IDXNEWSP")
            {
                if (ObjPoll != null)
                    ObjPoll.IndexProcessCompleted = true;
            }
            else if (ErrorTopic != null && IsOrderAddReply(ErrorTopic))
            {
                // A refused order of a batch moves the batch on as an accepted one does.
                CheckBatchOrderStatus();
            }

            if (ObjResponseCode != null && ObjResponseCode.ResponseCode == -9999)
                CacheManager.CacheManager.FireServerDataRecived(true, "PRIMARY", "MENUOPERATION");
            else if (ObjResponseCode != null && ObjResponseCode.ResponseCode == -9998)
                CacheManager.CacheManager.FireServerDataRecived(true, "PRICEFEED", "MENUOPERATION");
        }
        #endregion

        #region System Information and Master Files
        /// <summary>
        /// The day and, per market, its master files, phase and endpoints. On the logon's system
        /// information the master files are then downloaded and read, the price polling is
        /// created and the notifications are subscribed.
        /// </summary>
        private static void ProcessSystemInformation(Response ObjResponse, bool IsLogonStep)
        {
            SystemInfoHead ObjSysInfo = ObjResponse == null ? null : ObjResponse.GetRespObjectFromList(0) as SystemInfoHead;
            if (ObjSysInfo == null)
                return;

            ApplicationCache ObjAppCache = CacheManager.CacheManager.ApplicationCache;
            ObjAppCache.SystemDate = ObjSysInfo.SystemDate;
            ObjAppCache.FacilityFilePath = ObjSysInfo.FacilityFilePath;
            ObjAppCache.InvestorFileName = ObjSysInfo.InvestorFileName;
            ObjAppCache.MaxOrderQty = ObjSysInfo.MaxOrderQty;
            ObjAppCache.MaxOrderValue = ObjSysInfo.MaxOrderValue;
            ObjAppCache.NoOfMarkets = ObjSysInfo.NoOfMarkets;
            ObjAppCache.InstrumentInterval = ObjSysInfo.InstrumentInterval;
            ObjAppCache.BCastLossCount = ObjSysInfo.BCastLossCount;
            ObjAppCache.SessionType = ObjSysInfo.SessionType;

            List<SystemInfo> ObjMasterFiles = new List<SystemInfo>();
            foreach (SystemInfo ObjInfo in ObjSysInfo.SystemInfoList)
            {
                ExchangeProductInfo ObjExchangeProduct = new ExchangeProductInfo();
                ObjExchangeProduct.ExDestination = ObjInfo.ExDestination;
                ObjExchangeProduct.Product = ObjInfo.Product;
                ObjExchangeProduct.DisplayExhnage = ObjInfo.DisplayExhnage;
                ObjExchangeProduct.VersionNo = ObjInfo.VersionNo;
                ObjExchangeProduct.MarketDate = ObjInfo.MarketDate;
                ObjExchangeProduct.MarketTimeDiff = ObjInfo.MarketTimeDiff;
                ObjExchangeProduct.MarketPhase = ObjInfo.MarketPhase;
                ObjExchangeProduct.OrderCollectFlag = ObjInfo.OrderCollectFlag;
                ObjExchangeProduct.SettlementNo = ObjInfo.SettlementNo;
                ObjExchangeProduct.FileNamePath = ObjInfo.FileNamePath;
                ObjExchangeProduct.MasterModifyDate = ObjInfo.MasterModifyDate;
                ObjExchangeProduct.MasterModifyTime = ObjInfo.MasterModifyTime;
                ObjExchangeProduct.MinDiscloseQtyPercent = ObjInfo.MinDiscloseQtyPercent;
                // The order entries look a market up as "<exchange display>_<product API value>".
                FenbenorEnum ObjExchange = CacheManager.CacheManager.GetExchangeByAPIValue(ObjInfo.ExDestination);
                ObjAppCache.AddSysInfoCache((ObjExchange != null ? ObjExchange.DisplayString : ObjInfo.ExDestination) + "_" + ObjInfo.Product, ObjExchangeProduct);
                ApplyPhase(ObjExchangeProduct);
                PopulateSystemConnectionAttributes(ObjInfo);

                if (!string.IsNullOrWhiteSpace(ObjInfo.FileNamePath))
                {
                    ObjInfo.FileType = FileType.InstrumentMaster;
                    ObjInfo.IsFileMaditory = true;
                    ObjMasterFiles.Add(ObjInfo);
                }
            }
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "SysInfo Received");

            if (!IsLogonStep || !m_IsLogonInProgress)
                return;

            ObjMasterFiles = ObjMasterFiles.Distinct(new SystemInfoDataComparer()).ToList();
            ForceFullFileDownload(ObjMasterFiles, ObjSysInfo);
            CacheManager.CacheManager.MasterFileInfo = ObjMasterFiles;
            ProcessMasterFiles(ObjMasterFiles);

            ObjPoll = new PollingController(objAdaptor);
            ProcessSubscribeRequest();
        }

        /// <summary>
        /// The endpoints that a market's system information names, under the names the Adaptor and
        /// the downloads read them by; the timing of the price polling.
        /// </summary>
        private static void PopulateSystemConnectionAttributes(SystemInfo ObjInfo)
        {
            ConnectionAttributes ObjAttributes = CacheManager.CacheManager.ConnectionAttributes;
            bool SSLEnable = ObjInfo.SSLEnable == "Y";
            AddConnectionAttribute(ConnectionAttributesType.PrimaryHost, ObjInfo.PrimaryHostAddress, ObjInfo.PrimaryHostPort, SSLEnable);
            AddConnectionAttribute(ConnectionAttributesType.InteractiveBackup, ObjInfo.BackupHostAddress, ObjInfo.BackupHostPort, SSLEnable);
            AddConnectionAttribute(ConnectionAttributesType.HTTPUser, ObjInfo.DownLoadHostAddress, ObjInfo.DownLoadHostPort, false);
            AddConnectionAttribute(ConnectionAttributesType.PriceFeed, ObjInfo.PriceQueryAddress, ObjInfo.PriceQueryPort, SSLEnable);
            AddConnectionAttribute(ConnectionAttributesType.BroadCast, ObjInfo.MultiCastAddress, ObjInfo.MultiCastPort, false);
            AddConnectionAttribute(ConnectionAttributesType.HttpStreaming, ObjInfo.StreamInterHostAddress, ObjInfo.StreamInterHostPort, SSLEnable);
            if (!string.IsNullOrWhiteSpace(ObjInfo.WebURL))
            {
                Attributes ObjWeb = new Attributes();
                ObjWeb.URL = ObjInfo.WebURL.Trim();
                ObjWeb.WebPort = ObjInfo.WebPort.ToString();
                ObjAttributes.AddConnectionAttribute(ConnectionAttributesType.Web, ObjWeb);
            }

            PriceFeedMode ObjPriceFeedMode;
            if (ObjInfo.PriceQueryFlag != null && Enum.TryParse(ObjInfo.PriceQueryFlag.Trim(), true, out ObjPriceFeedMode))
                ObjAttributes.PriceQueryFlag = ObjPriceFeedMode;
            ObjAttributes.NotifyInterval = ObjInfo.NotifyInterval;
            ObjAttributes.PriceInterval = ObjInfo.PriceInterval;
            ObjAttributes.PriceIndexRatio = ObjInfo.PriceIndexRatio;
            ObjAttributes.SystemCurrentTime = ObjInfo.SystemCurrentTime;
            ObjAttributes.PollStartCount = ObjInfo.PollStartCount;
            ObjAttributes.PollEndCount = ObjInfo.PollEndCount;
            ObjAttributes.ConnectStatus = ObjInfo.ConnectStatus;
            ObjAttributes.ReconnectAttempts = ObjInfo.ReconnectAttempts;
            ObjAttributes.ReconnectInterval = ObjInfo.ReconnectInterval;
            ObjAttributes.Initialised = true;
            if (ObjInfo.MaxStockPerMarketWatch > 0)
                CacheManager.CacheManager.MarketwatchScriptCount = ObjInfo.MaxStockPerMarketWatch;
            // The analytics (MTAS) server's HTTP parameters, in the order the MTAS handler reads them: host, port,
            // stream host, stream port, proxy ip, proxy port, proxy on, SSL. The main window puts the active
            // proxy in slots 4 and 5; with none, slot 4 holds the host, as the handler parses it.
            if (!string.IsNullOrWhiteSpace(ObjInfo.MTASHostAddress))
                CacheManager.CacheManager.MtasHttpParams = new[] { ObjInfo.MTASHostAddress.Trim(), ObjInfo.MTASHostPort.ToString(),
                    ObjInfo.MTASHostAddress.Trim(), ObjInfo.MTASHostPort.ToString(), ObjInfo.MTASHostAddress.Trim(), "0", "false",
                    SSLEnable ? "true" : "false" };
        }

        private static void AddConnectionAttribute(ConnectionAttributesType Type, string HostAddress, short HostPort, bool SSLEnable)
        {
            if (string.IsNullOrWhiteSpace(HostAddress))
                return;
            Attributes ObjAttribute = new Attributes();
            ObjAttribute.HostAddress = HostAddress.Trim();
            ObjAttribute.HostPort = HostPort;
            ObjAttribute.SSLEnable = SSLEnable;
            CacheManager.CacheManager.ConnectionAttributes.AddConnectionAttribute(Type, ObjAttribute);
        }

        /// <summary>
        /// Downloads each master file that is not already there for the day from the download host
        /// (http://host:port//FacilityFilePath//file, zipped), then reads it; the investor files
        /// likewise. A master file that is neither downloaded nor there is reported.
        /// </summary>
        private static void ProcessMasterFiles(List<SystemInfo> ObjMasterFiles)
        {
            string MasterPath = Application.StartupPath + "\\CFG\\MasterFiles\\";
            Attributes HttpRead = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.HTTPUser);
            string WebInfo = HttpRead == null ? null : HttpRead.HostAddress + ":" + HttpRead.HostPort;
            string SystemDate = CacheManager.CacheManager.ApplicationCache.SystemDate.ToString();
            string FacilityFilePath = (CacheManager.CacheManager.ApplicationCache.FacilityFilePath ?? string.Empty).Trim();
            try
            {
                if (m_ObjSplash == null && UIManagerForm != null)
                    m_ObjSplash = new TxSplashScreenManager(UIManagerForm, typeof(TxWaitForm), false, false);
                if (m_ObjSplash != null)
                {
                    InvokeUIManager(ShowMasterWaitForm);
                    InvokeUIManager(SetProcessingMastersCaption);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            foreach (SystemInfo ObjMasterInfo in ObjMasterFiles)
            {
                foreach (string strFileName in ObjMasterInfo.FileNamePath.Trim().Split(AppConstants.HYPENSEPERATOR))
                {
                    string[] FileName = strFileName.Split('.');
                    if (!DownloadDataFile(WebInfo, FacilityFilePath, MasterPath, strFileName, SystemDate))
                    {
                        if (ObjMasterInfo.IsFileMaditory)
                        {
                            DownloadErrorNotifier ObjNotifier = new DownloadErrorNotifier();
                            ObjNotifier.DownloadFile = FileName;
                            InvokeUIManager(ObjNotifier.ShowDownloadError);
                        }
                        continue;
                    }
                    SetSplashFormCaption(m_ObjSplash, AppConstants.PROCESSINGFILE + FileName[0] + AppConstants.DAT);
                    UtilitiesBase.ProcessMastersFiles(ObjMasterInfo.FileType, MasterPath + FileName[0] + AppConstants.DAT,
                        ObjMasterInfo.ExDestination, ObjMasterInfo.Product, false, strFileName);
                }
            }

            string InvestorFileName = CacheManager.CacheManager.ApplicationCache.InvestorFileName;
            foreach (string strInvestorFile in (InvestorFileName ?? string.Empty).Trim().Split(AppConstants.COLONSEPERATOR))
            {
                if (string.IsNullOrEmpty(strInvestorFile))
                    continue;
                string[] FileName = strInvestorFile.Split('.');
                if (!DownloadDataFile(WebInfo, FacilityFilePath, MasterPath, strInvestorFile, SystemDate))
                {
                    FileDownloadErrorNotifier ObjNotifier = new FileDownloadErrorNotifier();
                    ObjNotifier.DownloadFile = FileName;
                    InvokeUIManager(ObjNotifier.ShowFileDownloadError);
                    continue;
                }
                SetSplashFormCaption(m_ObjSplash, AppConstants.PROCESSINGFILE + FileName[0] + AppConstants.DAT);
                UtilitiesBase.ProcessMastersFiles(FileType.Investors, MasterPath + FileName[0] + AppConstants.DAT, string.Empty, string.Empty, false, strInvestorFile);
            }

            try
            {
                if (m_ObjSplash != null)
                    InvokeUIManager(CloseMasterWaitForm);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// True when the file is there for the day afterwards, downloaded now or before.
        /// </summary>
        private static bool DownloadDataFile(string WebInfo, string FacilityFilePath, string MasterPath, string strFileName, string SystemDate)
        {
            string[] FileName = strFileName.Split('.');
            if (WebInfo != null && UtilitiesBase.IsFileDifferent(MasterPath + FileName[0] + AppConstants.DAT, SystemDate, FileName[0]))
            {
                SetSplashFormCaption(m_ObjSplash, AppConstants.DOWNLOADINGFILE + strFileName);
                bool Status = UtilitiesBase.HTTPFileDownload(AppConstants.HTTP + WebInfo + AppConstants.DOUBLESLASH + FacilityFilePath + AppConstants.DOUBLESLASH + strFileName, MasterPath, strFileName + AppConstants.ZIP, true);
                Log4FenbeNor.LogInformation(AppConstants.DATAFILE + strFileName + (Status == true ? AppConstants.SUCESSDOWNLOAD : " File Downloading Failed"));
            }
            return File.Exists(MasterPath + FileName[0] + AppConstants.DAT);
        }
        #endregion

        #region Downloads
        /// <summary>
        /// An order into the local order book, or into the spread order book when its instrument is a spread (the
        /// order's replies carry no spread flag; the instrument master does).
        /// </summary>
        private static void AddLocalOrder(Orders ObjOrder)
        {
            InstrumentMaster Instrument;
            if (ObjOrder.IsSpreadContract || (ObjOrder.UniqueSymbol != null && CacheManager.CacheManager.GetInstrumentMaster.TryGetValue(ObjOrder.UniqueSymbol, out Instrument) && Instrument.StockItemData.IsSpreadContract))
                CacheManager.CacheManager.AddLocalSpreadOrderBookCache(ObjOrder);
            else
                CacheManager.CacheManager.AddLocalOrderBookCache(ObjOrder);
        }

        /// <summary>
        /// The orders of the day into the local order book, page by page while the server marks
        /// more to come; then the trades are asked.
        /// </summary>
        private static void ProcessOrderDownloadResponse(Response ObjResponse)
        {
            Orders ObjLastOrder = null;
            foreach (BaseObject Item in ObjResponse.RespList)
            {
                Orders ObjOrder = Item as Orders;
                if (ObjOrder == null)
                    continue;
                AddLocalOrder(ObjOrder);
                ObjLastOrder = ObjOrder;
            }
            if (ObjResponse.EndOfBlock == "N" && ObjLastOrder != null)
            {
                ProcessOrderDownloadRequest(ObjLastOrder);
                return;
            }
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Order Download Completed");
            ProcessTradeDownloadRequest();
        }

        /// <summary>
        /// The trades of the day into the local trade book (and so its summary and positions), page
        /// by page; the last page ends the logon.
        /// </summary>
        private static void ProcessTradeDownloadResponse(Response ObjResponse)
        {
            Orders ObjLastTrade = null;
            foreach (BaseObject Item in ObjResponse.RespList)
            {
                Orders ObjTrade = Item as Orders;
                if (ObjTrade == null)
                    continue;
                CacheManager.CacheManager.AddLocalTradeBookCache(ObjTrade);
                ObjLastTrade = ObjTrade;
            }
            if (ObjResponse.EndOfBlock == "N" && ObjLastTrade != null)
            {
                ProcessTradeDownloadRequest(ObjLastTrade);
                return;
            }
            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, "Trade Download Completed");
            ProcessLogonCompleted();
        }
        #endregion

        #region Notifications and Orders
        /// <summary>
        /// Each notification entry by its type: orders added, modified, cancelled or rejected into
        /// the local order book; a trade into the local trade book and its order's state into the
        /// order book; the user's status; a forced log off. The last key is kept for recovery, which
        /// is asked while the server says more are pending.
        /// </summary>
        private static void ProcessNotification(Response ObjResponse, string Topic)
        {
            if (Topic == "NOTIFRCP")
                CacheManager.CacheManager.NotificationObject.IsRecRequest = false;

            foreach (BaseObject Item in ObjResponse.RespList)
            {
                NotificationHeader ObjHeader = Item as NotificationHeader;
                if (ObjHeader == null)
                    continue;
                foreach (NotificationHeaderEntries ObjEntry in ObjHeader.m_NotifyHeaderList)
                {
                    string EntryType = ObjEntry.AppMsgType == null ? string.Empty : ObjEntry.AppMsgType.Trim();
                    if (EntryType == AppConstants.USRSTANO)
                    {
                        CacheManager.CacheManager.FireServerDataRecived(ObjEntry.UserStatus, EntryType, null);
                        continue;
                    }
                    if (EntryType == AppConstants.FRLOGFNO)
                    {
                        InvokeUIManager(ShowDuplicateLogonAndLogOff);
                        continue;
                    }
                    if (ObjEntry.Orders == null)
                        continue;
                    if (EntryType == AppConstants.TRDEXCNO)
                    {
                        Orders ObjOrderState = ObjectCopier.Clone(ObjEntry.Orders);
                        // The trade's Price is the fill's; the order keeps its own (OrderPrice).
                        ObjOrderState.Price = ObjOrderState.OrderPrice;
                        CacheManager.CacheManager.AddLocalTradeBookCache(ObjEntry.Orders);
                        AddLocalOrder(ObjOrderState);
                    }
                    else
                    {
                        AddLocalOrder(ObjEntry.Orders);
                    }
                    if (Enum.IsDefined(typeof(SubjectID), EntryType))
                        MessageBuilder.MessageConstruction((SubjectID)Enum.Parse(typeof(SubjectID), EntryType), MessageType.NOTIFICATIONS, ObjEntry.Orders, ObjHeader, false);
                }

                if (!string.IsNullOrEmpty(ObjHeader.EndConfKey))
                    CacheManager.CacheManager.NotificationObject.EndConfKey = ObjHeader.EndConfKey;
                if (ObjHeader.PendingFlag == "Y")
                    ProcessNotifyRequest(ObjHeader);
            }
            CacheManager.CacheManager.FireServerDataRecived(null, "NOTIFREP", null);
        }

        /// <summary>
        /// The reply topics of the order requests: add, modify, cancel and reject of each product
        /// family, the debt CR board's, the strategy's and the quote's.
        /// </summary>
        private static bool IsOrderReply(string Topic)
        {
            if (Topic == "CRDORDAP" || Topic == "CRDORDMP" || Topic == "SOORARP" || Topic == "QTEORDRP")
                return true;
            if (Topic.Length != 8 || !Topic.EndsWith("RP"))
                return false;
            string Action = Topic.Substring(2, 4);
            return Action == "ORAD" || Action == "ORMO" || Action == "ORCA" || Action == "ORRJ"
                || Action == "SPAD" || Action == "SPMO" || Action == "SPCA" || Action == "SPRJ";
        }

        /// <summary>
        /// An order reply goes to the message centre; the order's states follow as notifications.
        /// A reply to an add moves a batch upload on to its next order.
        /// </summary>
        private static void ProcessOrderResponse(Response ObjResponse, string Topic)
        {
            if (Enum.IsDefined(typeof(SubjectID), Topic))
            {
                foreach (BaseObject Item in ObjResponse.RespList)
                    MessageBuilder.MessageConstruction((SubjectID)Enum.Parse(typeof(SubjectID), Topic), MessageType.ORDERS, Item, null, m_IsInBatchOrder);
            }
            if (IsOrderAddReply(Topic))
                CheckBatchOrderStatus();
        }

        private static bool IsOrderAddReply(string Topic)
        {
            return Topic == "CRDORDAP" || Topic == "SOORARP" || Topic == "QTEORDRP" || (Topic.Length == 8 && Topic.Substring(4, 2) == "AD" && IsOrderReply(Topic));
        }

        /// <summary>
        /// A bulk delete of "ALL" products goes on with the next product of its map after each
        /// reply.
        /// </summary>
        private static void ProcessNextBulkDelete()
        {
            if (ObjBulkDeleteMap.Count > 0 && m_RequestObject.ContainsKey("BULKDLRQ"))
            {
                Orders ObjBulkDelete = ((UIManagerTransactions)m_RequestObject["BULKDLRQ"]).RequestObject as Orders;
                if (ObjBulkDelete != null)
                {
                    ObjBulkDelete.Product = ObjBulkDeleteMap[0];
                    ObjBulkDeleteMap.RemoveAt(0);
                    objAdaptor.OutGoingObjQueue.Push(ObjBulkDelete);
                }
            }
        }
        #endregion

        #region Queries
        /// <summary>
        /// Adds the items to the list that the request kept under the key was made with (by its
        /// request ID, or by the key itself), and returns the request ID. A statement that shows
        /// the list's first item (Replace) has its earlier statement taken out first.
        /// </summary>
        private static string FillQueryBinding(Dictionary<string, BaseObject> Requests, string RequestKey, IEnumerable<BaseObject> Items, bool Replace = false)
        {
            UIManagerTransactions ObjTrans = null;
            if (Requests.ContainsKey(RequestKey))
                ObjTrans = Requests[RequestKey] as UIManagerTransactions;
            string UID = ObjTrans == null ? null : ObjTrans.UniqueRequestID;

            BindingList<BaseObject> ObjBinding = null;
            if (UID != null && m_ObjCache.ContainsKey(UID))
                ObjBinding = m_ObjCache[UID];
            else if (m_ObjCache.ContainsKey(RequestKey))
                ObjBinding = m_ObjCache[RequestKey];
            if (ObjBinding != null)
            {
                if (Replace)
                    ObjBinding.Clear();
                foreach (BaseObject Item in Items)
                    ObjBinding.Add(Item);
            }
            return UID;
        }

        /// <summary>
        /// The request key of each account view query type: 0 the cash statement, 1 the margin
        /// statement, 2 the stock statement, 8 the pay-in and pay-out, 14 the fund units of the DP holdings (asked as
        /// the stock statement is).
        /// </summary>
        private static readonly Dictionary<string, string> AccountViewKeys = new Dictionary<string, string>
        {
            { "0", "UI_CASTMTACCVIEWQ" }, { "1", "ACCVIEWQ" }, { "2", "UI_STMTACCVIEWQ" }, { "8", "UI_STKPIPOACCVIEWQ" }, { "14", "UI_STMTACCVIEWQ" }
        };

        /// <summary>
        /// The statement an account view entry carries, as its screen lists it: the cash summary,
        /// the margin statement, a stock, a scheme's units in the DP account, or the pay-in and pay-out's stocks.
        /// </summary>
        private static IEnumerable<BaseObject> AccountDetails(AccountingInfo Info)
        {
            if (Info.PayInPayOut != null)
                return Info.PayInPayOut.ExchWiseCashOrStockPayInPayOutInfoList.SelectMany(Exchange => Exchange.DateWisePayInPayOutStockSummaryInfoList).SelectMany(Day => Day.PayInPayOutSummaryInfoList);
            return new BaseObject[] { Info.CashStament, Info.MarginStatementDetailInfo, Info.StockStatementDetailInfo, Info.MFHolding }.Where(Item => Item != null);
        }

        /// <summary>
        /// A query of the routed books or of a routed order's market snapshot: the screen's list is kept under its
        /// request ID and the request under its topic, which the reply finds them by.
        /// </summary>
        private static void ProcessRoutedQueryRequest(BaseObject Item, string Topic)
        {
            UIManagerTransactions ObjTrans = (UIManagerTransactions)Item;
            m_ObjCache[ObjTrans.UniqueRequestID] = ObjTrans.DataBinding;
            m_RequestObject[Topic] = Item;
            ObjTrans.RequestObject.APITopic = Topic;
            objAdaptor.OutGoingObjQueue.Push(ObjTrans.RequestObject);
        }

        /// <summary>
        /// Equity margins fill the margin screen's list; derivative margins go to the derivative
        /// margin screen one by one under its request ID.
        /// </summary>
        private static void ProcessMarginResponse(Response ObjResponse)
        {
            List<BaseObject> ObjEquityMargins = ObjResponse.RespList.Where(Item => !(Item is DerivativeMarginDetailInfo)).ToList();
            FillQueryBinding(m_RequestObject, "UI_EQMRGNDQ", ObjEquityMargins);
            // The margin headers refresh again once their reply is in.
            CacheManager.CacheManager.SuccessDownload = true;
            if (m_RequestObject.ContainsKey("UI_EQDERMRGNDQ"))
            {
                string UID = ((UIManagerTransactions)m_RequestObject["UI_EQDERMRGNDQ"]).UniqueRequestID;
                foreach (BaseObject Item in ObjResponse.RespList.OfType<DerivativeMarginDetailInfo>())
                    CacheManager.CacheManager.FireServerDataRecived(Item, "MRGNDP", UID);
            }
        }

        /// <summary>
        /// A looked-up investor: its user ID goes onto the investor that the combo added, which is
        /// kept in the investor cache, and the screens show its name. An unknown code takes the
        /// investor that the combo added away again.
        /// </summary>
        private static void ProcessUserNameResponse(Response ObjResponse)
        {
            UserContext ObjInvestor = ObjResponse.GetRespObjectFromList(0) as UserContext;
            if (ObjInvestor == null || string.IsNullOrWhiteSpace(ObjInvestor.UserCode))
            {
                InvokeUIManager(HandleRemoveInvestorByObject);
                return;
            }
            EQInvesterDetails ObjDetails = new EQInvesterDetails();
            ObjDetails.UserCode = ObjInvestor.UserCode.Trim();
            ObjDetails.UserID = (ObjInvestor.UserName ?? ObjInvestor.UserCode).Trim();
            if (CacheManager.CacheManager.InvestorDetails.ContainsKey(ObjDetails.UserCode))
            {
                InvestorUserIdUpdater ObjUpdater = new InvestorUserIdUpdater();
                ObjUpdater.Obj = ObjDetails;
                InvokeUIManager(ObjUpdater.UpdateInvestorUserId);
            }
            else
            {
                CacheManager.CacheManager.InvestorDetails.Add(ObjDetails.UserCode, ObjDetails);
                CacheManager.CacheManager.LastAddedUser = ObjDetails;
                InvokeUIManager(AddLastAddedInvestor);
            }
            CacheManager.CacheManager.InsertInvestorCache(ObjDetails);
            CacheManager.CacheManager.FireServerDataRecived(ObjDetails, "USERNAMP", null);
        }
        #endregion

        #region Market
        /// <summary>
        /// The index, news, phase and board statistics of an index and news poll into their caches;
        /// the next poll may then go.
        /// </summary>
        private static void ProcessIndexNewsResponse(Response ObjResponse)
        {
            foreach (BaseObject Item in ObjResponse.RespList)
            {
                if (Item is IndexStatDetailInfo)
                    CacheManager.CacheManager.UpdateIndexCache((IndexStatDetailInfo)Item);
                else if (Item is IndexDetailInfo)
                    CacheManager.CacheManager.UpdateIndexDetailCache((IndexDetailInfo)Item);
                else if (Item is PhaseDetailInfo)
                    CacheManager.CacheManager.UpdateMarketPhase((PhaseDetailInfo)Item);
                else if (Item is MktBrdStatsInfo)
                    CacheManager.CacheManager.UpdateMarketStats((MktBrdStatsInfo)Item);
                else if (Item is NewsInfo)
                    CacheManager.CacheManager.FireMarketNewsRecived(Item);
            }
            if (ObjPoll != null)
                ObjPoll.IndexProcessCompleted = true;
        }

        /// <summary>
        /// Other-board ticks that come in sequence go to the list of their board's watch; one that
        /// comes after a gap is kept and its recovery asked (ProcessSeqenceMisMatch). Kept ticks
        /// come back the same way under "ODDTCKMM". Each tick updates its instrument's row of the
        /// board's watch, which a first tick adds.
        /// </summary>
        private static void ProcessOtherMarketResponse(Response ObjResponse)
        {
            foreach (BaseObject Item in ObjResponse.RespList.ToList())
            {
                OtherMarketOrder ObjTick = Item as OtherMarketOrder;
                if (ObjTick == null || !ProcessSeqenceMisMatch(ObjTick))
                    continue;
                OtherMarketInfo ObjMarketInfo = CacheManager.CacheManager.OtherMarketRequestInfo[(OtherMarket)ObjTick.SubjectId];
                ObjMarketInfo.LastSequenceNo = ObjTick.LastSequnceNUM;
                // An open board that has its ticks is subscribed: the other-market poll asks it for the next ones.
                ObjMarketInfo.Subcribed = ObjMarketInfo.IsBookOpened;
                FillQueryBinding(m_RequestObject, "UI_RECREQ" + ObjTick.SubjectId.ToString(), ObjTick.OtherMarketOrderList);
                foreach (OtherMarketPrice ObjPrice in ObjTick.OtherMarketOrderList.OfType<OtherMarketPrice>().ToList())
                    UpdateOtherMarketWatch((OtherMarket)ObjTick.SubjectId, ObjPrice);
                // The list of the ticks is shared by every message, so the ones handled go.
                ObjTick.ClearList();
            }
        }

        /// <summary>
        /// A bid (PriceType "0") or offer ("1") is added or changed by its RefNumber, or taken away
        /// when its Action is "D"; a trade ("2") is the row's last trade.
        /// </summary>
        private static void UpdateOtherMarketWatch(OtherMarket Board, OtherMarketPrice ObjPrice)
        {
            if (!CacheManager.CacheManager.OtherMarketDataSource.ContainsKey(Board))
                return;
            if (!CacheManager.CacheManager.OtherMarketDataSourceMaster.ContainsKey(Board))
                CacheManager.CacheManager.OtherMarketDataSourceMaster.Add(Board, new Dictionary<string, OtherMarketWatch>());
            Dictionary<string, OtherMarketWatch> ObjRows = CacheManager.CacheManager.OtherMarketDataSourceMaster[Board];
            string Key = ObjPrice.ExDestination + "-" + ObjPrice.Product + "-" + ObjPrice.UniqueSymbol;
            OtherMarketWatch ObjRow;
            bool IsNew = !ObjRows.TryGetValue(Key, out ObjRow);
            if (IsNew)
            {
                ObjRow = new OtherMarketWatch();
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Key))
                    ObjRow.DisplayName = CacheManager.CacheManager.GetInstrumentMaster[Key].StockItemData.DisplayName;
                ObjRows.Add(Key, ObjRow);
            }
            if (ObjPrice.PriceType == "2")
                ObjRow.AddTradeData(ObjPrice, ObjPrice.PriceType);
            else if (ObjPrice.Action == "D")
                ObjRow.RemovePriceData(ObjPrice, ObjPrice.PriceType);
            else
                ObjRow.UpdatePriceData(ObjPrice, ObjPrice.PriceType);
            if (IsNew)
                CacheManager.CacheManager.OtherMarketDataSource[Board].Add(ObjRow);
        }
        #endregion
    }
}
