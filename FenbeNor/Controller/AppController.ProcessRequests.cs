/*
 * Builds the client's outgoing requests and puts them on objAdaptor.OutGoingObjQueue for sending.
 * Most handlers cast the UI's BaseObject to UIManagerTransactions, then store the reply's target
 * binding in m_ObjCache under the request ID or a fixed key. They store the originating request in
 * m_RequestObject under a UI key, set the payload's APITopic and push the payload. Session
 * requests (logon, logoff, password change) overwrite fields of the shared UserContext in
 * CacheManager and push that object. Other helpers apply a market phase to the exchange-product
 * list, build display symbols and month codes, export orders to CSV and reset the price feed
 * connection. Each method named Process catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FenbeNor.ResourceManager;
using FenbeNor.Adaptor;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using System.Windows.Forms;
using System.ComponentModel;



using FenbeNor.ClientPlug;
using System.IO;
using FenbeNor.ThreadSafeQueue;



using FenbeNor.ObjectFactory.Transactional;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

using FenbeNor.ObjectFactory.Transfers;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Strategies.CacheManager; 
using Dapfor.Net.Data;


using System.Net.Sockets;

namespace FenbeNor.Controller
{
    public static partial class AppController
    {
        /// <summary>
        /// Copies a market phase update onto the cached exchange-product rows for the same product
        /// and exchange. Only rows already marked Active are touched, and they are changed in
        /// place. Rows whose product differs, even on the same exchange, keep their phase.
        /// </summary>
        private static void ApplyPhase(ExchangeProductInfo ObjExchangeProductInfo)
        {

            // The product map may name the exchange by another of its API values (DALVEVIK for CSE).
            FenbenorEnum InfoExchange = CacheManager.CacheManager.GetExchangeByAPIValue(ObjExchangeProductInfo.ExDestination);
            foreach (var item in CacheManager.CacheManager.ExchangeProduct)
            {
                // Each row's exchange is resolved on its own, because a row may store a different
                // API value for the same exchange than the update carries.
                FenbenorEnum ItemExchange = CacheManager.CacheManager.GetExchangeByAPIValue(item.Exchange);
                // A match needs either identical API strings or two resolved entries with equal
                // DisplayString. If either value resolves to nothing, only the exact string
                // comparison can match, so two unknown values that differ never match.
                bool SameExchange = item.Exchange == ObjExchangeProductInfo.ExDestination || (InfoExchange != null && ItemExchange != null && ItemExchange.DisplayString == InfoExchange.DisplayString);
                if (item.Active && SameExchange && item.Product == ObjExchangeProductInfo.Product)
                {

                    item.Phase = ObjExchangeProductInfo.MarketPhase;
                    // The phase image is blanked to a single space whatever phase arrives.
                    item.PhaseImage = " ";

                    item.Active = true;

                }
            }
        }

        /// <summary>
        /// Builds a display key of Product, Symbol and DispSym joined by dashes, followed by a
        /// suffix chosen by CiffCode. Example: Product "EQ", Symbol "ABC", DispSym "X" and CiffCode
        /// "OP" give "EQ-ABC-X-PA". Any CiffCode outside the five handled values leaves strCif
        /// null, which concatenates as nothing, so the key ends with DispSym. A null DispSym
        /// likewise adds nothing between the last two dashes.
        /// </summary>
        public static string ConvertSymbol(string Product, string Symbol, string DispSym, string CiffCode)
        {
            string strCif = null;


            if (DispSym != null)
            {
                long DSym;
                // TryParse leaves DSym at 0 when the text is not a whole number, so non-numeric
                // DispSym text, zero and negatives all fall through and are used unchanged.
                long.TryParse(DispSym, out DSym);
                if (DSym > 0)
                {
                    // A positive DispSym is read as a server timestamp and rewritten as a local
                    // date. The ddMMMyyyy month abbreviation follows the current culture.
                    DateTime Dt = FenbeNor.CacheManager.CacheManager.ConvertServerDateToLocal(DSym, null);
                    DispSym = Dt.ToString("ddMMMyyyy");
                }
            }
            // These ifs test distinct exact, case-sensitive values, so at most one suffix is
            // chosen, and a null CiffCode matches none of them.
            if (CiffCode == "OCE")
            {
                strCif = "-CE";
            }
            if (CiffCode == "OPE")
            {
                strCif = "-PE";
            }
            if (CiffCode == "OC")
            {
                strCif = "-CA";
            }
            if (CiffCode == "OP")
            {
                strCif = "-PA";
            }
            if (CiffCode == "FX")
            {
                strCif = "-XX";
            }
            return Product + "-" + Symbol + "-" + DispSym + strCif;
        }

        /// <summary>
        /// Turns two yyyyMMdd strings into MMMyy month codes and joins them without a separator.
        /// The order depends on Side: for BUY, piDate1's month comes first; for any other side,
        /// piDate's month comes first. Each string must hold at least eight digits forming a real
        /// date. Otherwise Substring, ToInt32 or the DateTime constructor throws, and nothing here
        /// catches it.
        /// </summary>
        public static string DateConversion(string piDate, string piDate1, string Side)
        {
            // Characters 0-3 are the year, 4-5 the month and 6-7 the day; anything after the
            // eighth character is ignored.
            int Year = Convert.ToInt32(piDate.Substring(0, 4));
            int Month = Convert.ToInt32(piDate.Substring(4, 2));
            int Day = Convert.ToInt32(piDate.Substring(6, 2));

            DateTime dDate = new DateTime(Year, Month, Day);

            // MMMyy gives the culture's abbreviated month name followed by a two-digit year, so
            // the result length depends on the culture.
            string strResult = String.Format("{0:MMMyy}", dDate);

            Year = Convert.ToInt32(piDate1.Substring(0, 4));
            Month = Convert.ToInt32(piDate1.Substring(4, 2));
            Day = Convert.ToInt32(piDate1.Substring(6, 2));
            dDate = new DateTime(Year, Month, Day);
            string strResult1 = String.Format("{0:MMMyy}", dDate);
            // Equals is an exact, case-sensitive comparison, so "buy" or "Buy" take the else
            // branch. A null Side throws here.
            if (Side.Equals("BUY"))
            {
                strResult = strResult1 + strResult;
            }
            else
            {
                strResult += strResult1;
            }

            return strResult;
           

        }

        /// <summary>
        /// Registers one Interactive connection attribute built from the active server
        /// configuration: address, port, server name and the SSL flag. ViaProxy is raised only when
        /// an active proxy configuration exists. The proxy's own address is not copied into these
        /// attributes. Each call registers a freshly built Attributes object.
        /// </summary>
        public static void PopulateConnectionAttributes()
        {
            Attributes at = new Attributes();

            //Primary Port Atttributes
            at.HostAddress = CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig().IPAddress;
            // The configured port is narrowed to short to fit HostPort.
            at.HostPort = (short)CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig().Port;
            at.ServerName = CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig().ServerName;
            ServerConfig sconfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig();
            // SSLEnable is copied only when GetActiveConfig returns a configuration; otherwise it
            // keeps the Attributes default.
            if (sconfig != null)
                at.SSLEnable = sconfig.SSLEnabled;

            ServerConfig proxy = CacheManager.CacheManager.ServerConfigMaster.GetActiveProxyConfig();
            if (proxy != null)
                at.ViaProxy = true;

            CacheManager.CacheManager.ConnectionAttributes.AddConnectionAttribute(ConnectionAttributesType.Interactive, at);

        }



        
        /// <summary>
        /// Exports traded orders to FileName as CSV: one header row, then one row per order. Every
        /// value is written with its default text form and wrapped in double quotes.
        /// FileMode.Create replaces any existing file of that name. An empty list writes no file
        /// and shows a warning instead. Any exception, such as a bad path or a denied write, is
        /// only logged, so the user gets no message in that case.
        /// </summary>
        public static void SaveTradeFile(ThreadSafeBindingList<ObjectFactory.Transactional.Orders> Item, string FileName)
        {
            try
            {
                if (Item.Count > 0)
                {
                    StringBuilder Str = new StringBuilder();
                    // The header names ExchLMTimeFormatted twice, and the row below writes that
                    // field twice, so each row has fifteen quoted fields in header order.
                    Str.AppendLine("\"OrderID\",\"SecondaryOrderID\",\"ExDestination\",\"ExchangeSymbol\",\"InstrumentGroup\",\"CiffCode\",\"SettlementNo\",\"Price\",\"TradedQty\",\"Side\",\"ClientID\",\"ExchTradeRefID\",\"LastModifiedUserId\",\"ExchLMTimeFormatted\",\"ExchLMTimeFormatted\"");

                    for (int iCounter = 0; iCounter < Item.Count; iCounter++)
                    {
                        ObjectFactory.Transactional.Orders item = Item[iCounter];
                        Str.AppendLine("\"" + item.OrderID + "\",\"" + item.SecondaryOrderID + "\",\"" + item.ExDestination + "\",\"" + item.ExchangeSymbol + "\",\"" + item.InstrumentGroup + "\",\"" + item.CiffCode + "\",\"" + item.SettlementNo + "\",\"" + item.Price + "\",\"" + item.TradedQty + "\",\"" + item.Side + "\",\"" + item.ClientID + "\",\"" + item.ExchTradeRefID + "\",\"" + item.LastModifiedUserId + "\",\"" + item.ExchLMTimeFormatted + "\",\"" + item.ExchLMTimeFormatted + "\"");
                    }
                    // FileShare.Write lets other handles open the same file for writing while this
                    // stream is open.
                    using (FileStream objFStream = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Write))
                    {
                        using (StreamWriter objSWrite = new StreamWriter(objFStream))
                        {
                            objSWrite.Write(Str.ToString());
                            
                            objSWrite.Flush();
                            objSWrite.Close();
                            // The confirmation appears only after the text has been flushed and
                            // the writer closed, so it is not shown when writing fails.
                            CacheManager.CacheManager.CustomMessageBox.Show(string.Format("The data saved as comma-seperated-value (CSV) with:\n1. Fields seperated by Comma ({0})\n2. Texts delimitted by Double Qotes ({1})", ",", "\""), "Save CSV", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show("No Records Found to Save", "Save Trades", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// PropertyChanged handler for AlertEngine objects. Only the property names "equals", "is
        /// greater than" and "is lesser than", compared case-insensitively, mean an alert fired;
        /// every other change is ignored. A one-shot alert (IsRepetive false) is unhooked and
        /// removed from AlertSettings before its message is built, so it fires once; a repeating
        /// alert stays hooked. The message is the ALERTSETTINGS resource text formatted with
        /// parameters the message table derives from the engine. It is shown as a popup and added
        /// to the message center. When no parameters come back, nothing is shown.
        /// </summary>
        private static void AlertProcessCompleted(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.ToLower().Equals("equals") || e.PropertyName.ToLower().Equals("is greater than") || e.PropertyName.ToLower().Equals("is lesser than"))
            {
                AlertEngine obj = sender as AlertEngine;
                if (!obj.IsRepetive)
                {
                    // Unhooking uses a new delegate for the same static method, which delegate
                    // equality treats as the handler that was added.
                    obj.PropertyChanged -= new PropertyChangedEventHandler(AlertProcessCompleted);
                    CacheManager.CacheManager.AlertSettings.Remove(obj);
                }

                object[] Param = CacheManager.CacheManager.TransactionMessages.MessageParameters("ALERTSETTINGS", obj);
                string sMsg = null;
                if (Param != null)
                {
                    sMsg = string.Format(CacheManager.CacheManager.LanguageResource.GetString("ALERTSETTINGS"), Param);
                }

                if (sMsg != null)
                {
                    CacheManager.CacheManager.ShowAlertMessage("User Alert Raised", sMsg, true);
                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Information, sMsg);
                }
            }
        }

        private static void ProcessNotifyRequest(NotificationHeader Header)
        {
            try
            {
                // IsRecRequest acts as a gate, and it is set before anything is queued. While it
                // stays true, later calls send nothing, so only one recovery request is queued
                // until the flag is reset.
                if (!CacheManager.CacheManager.NotificationObject.IsRecRequest)
                {
                    CacheManager.CacheManager.NotificationObject.IsRecRequest = true;
                    NotificationHeader Hdr = new NotificationHeader();
                    // Only EndConfKey is copied from the notification state. StartConfKey keeps
                    // the new header's default, which is the value the log line prints.
                    Hdr.EndConfKey = CacheManager.CacheManager.NotificationObject.EndConfKey;
                    // Header is only checked for null to decide whether to log; none of its fields
                    // are read.
                    if (Header != null)
                    {
                        Log4FenbeNor.LogInformation("Notification Recovery request Sent : "
                            + string.Format("[{0}] - Start config [{1}], End config [{2}] ", CacheManager.CacheManager.NotificationObject.EndConfKey, Hdr.StartConfKey, Hdr.EndConfKey));
                    }
                    Hdr.APITopic = "NOTIFRCQ";
                    objAdaptor.OutGoingObjQueue.Push(Hdr);
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Prepares the shared UserContext as a logon (request type 1) and queues it on LOGONQ. The
        /// local IP fills both LocationIP and LocationID. Username and password are not set here,
        /// so whatever UserContext already holds is sent with the logon.
        /// </summary>
        public static void ProcessLogon()
        {
            try
            {
                CacheManager.CacheManager.UserContext.UserDeviceType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                CacheManager.CacheManager.UserContext.UserRequestType = "1"; //Logon
                CacheManager.CacheManager.UserContext.APITopic = "LOGONQ";
                CacheManager.CacheManager.UserContext.LocationIP = UtilitiesBase.GetLocalIP();
                CacheManager.CacheManager.UserContext.LocationID = UtilitiesBase.GetLocalIP();
                objAdaptor.OutGoingObjQueue.Push(CacheManager.CacheManager.UserContext);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Request handlers share one pattern. m_ObjCache maps the request ID to the UI binding
        /// that will receive the reply. m_RequestObject maps a fixed UI key to the originating
        /// request. Here the ID entry is added if absent and the key keeps the newest request.
        /// </summary>
        private static void ProcessStockPayInPayOutRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions AcctObj = (UIManagerTransactions)Item;

                // A request ID that is already present keeps its first binding; a repeat with the
                // same ID does not replace it.
                if (!m_ObjCache.ContainsKey(AcctObj.UniqueRequestID))
                {
                    m_ObjCache.Add(AcctObj.UniqueRequestID, AcctObj.DataBinding);
                }
                // A screen opened again is answered in its own list: the newest request is kept.
                m_RequestObject.Remove("UI_STKPIPOACCVIEWQ");
                m_RequestObject.Add("UI_STKPIPOACCVIEWQ", Item);
                // The payload must be an AccoutingQueryRequest. A different type throws after the
                // cache entries above are stored; the error is logged and nothing is queued.
                AccoutingQueryRequest Msg = (AccoutingQueryRequest)AcctObj.RequestObject;
                Msg.APITopic = "ACCVIEWQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Time and sales uses the fixed key UI_STKTRDRQ in both maps instead of the request ID.
        /// Only one binding waits under that key, and a new request replaces both entries, so
        /// replies go to the newest screen.
        /// </summary>
        private static void ProcessTimeinSalesRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions Msgs = (UIManagerTransactions)Item;

                if (m_ObjCache.ContainsKey("UI_STKTRDRQ"))
                {
                    m_ObjCache.Remove("UI_STKTRDRQ");
                }
                m_ObjCache.Add("UI_STKTRDRQ", Msgs.DataBinding);
                if (m_RequestObject.ContainsKey("UI_STKTRDRQ"))
                {
                    m_RequestObject.Remove("UI_STKTRDRQ");
                }
                m_RequestObject.Add("UI_STKTRDRQ", Item);
                TimeinSales Msg = (TimeinSales)Msgs.RequestObject;
                Msg.APITopic = "STKTRDRQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Works like time and sales, but for a chart's initial trades on GRPTRDRQ. It has its own
        /// fixed key, so a chart request and a time-and-sales request can wait at the same time
        /// without replacing each other.
        /// </summary>
        private static void ProcessGraphInitialDataRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions Msgs = (UIManagerTransactions)Item;

                if (m_ObjCache.ContainsKey("UI_GRPTRDRQ"))
                {
                    m_ObjCache.Remove("UI_GRPTRDRQ");
                }
                m_ObjCache.Add("UI_GRPTRDRQ", Msgs.DataBinding);
                if (m_RequestObject.ContainsKey("UI_GRPTRDRQ"))
                {
                    m_RequestObject.Remove("UI_GRPTRDRQ");
                }
                m_RequestObject.Add("UI_GRPTRDRQ", Item);
                TimeinSales Msg = (TimeinSales)Msgs.RequestObject;
                Msg.APITopic = "GRPTRDRQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        private static void ProcessCashTransferRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions CashObj = (UIManagerTransactions)Item;

                if (!m_ObjCache.ContainsKey(CashObj.UniqueRequestID))
                {
                    m_ObjCache.Add(CashObj.UniqueRequestID, CashObj.DataBinding);
                }
                // Unlike the query handlers, the UI_CASHTRQ entry keeps the first request ever
                // stored. Later transfers only add their own ID binding and leave this entry as it
                // was.
                if (!m_RequestObject.ContainsKey("UI_CASHTRQ"))
                {
                    m_RequestObject.Add("UI_CASHTRQ", Item);
                }
                Transfers Msg = (Transfers)CashObj.RequestObject;
                Msg.APITopic = "CASHTRQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }
        /// <summary>
        /// A cash transfer query on CASHQRYQ: the reply binding is found by request ID and the
        /// request by the key UI_CASHQRYQ.
        /// </summary>
        private static void ProcessCashQueryRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions CashObj = (UIManagerTransactions)Item;

                if (!m_ObjCache.ContainsKey(CashObj.UniqueRequestID))
                {
                    m_ObjCache.Add(CashObj.UniqueRequestID, CashObj.DataBinding);
                }
                // A screen opened again is answered in its own list: the newest request is kept.
                m_RequestObject.Remove("UI_CASHQRYQ");
                m_RequestObject.Add("UI_CASHQRYQ", Item);
                AccoutingQueryRequest Msg = (AccoutingQueryRequest)CashObj.RequestObject;
                Msg.APITopic = "CASHQRYQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Cash and stock statements both go out on ACCVIEWQ, as do stock pay-in/pay-out and margin
        /// queries. Each one is stored under its own UI key, with the latest request replacing the
        /// earlier one.
        /// </summary>
        private static void ProcessCashStatementRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions CashObj = (UIManagerTransactions)Item;

                if (!m_ObjCache.ContainsKey(CashObj.UniqueRequestID))
                {
                    m_ObjCache.Add(CashObj.UniqueRequestID, CashObj.DataBinding);
                }
                // The separate UI_CASTMTACCVIEWQ key keeps a cash statement from replacing a stock
                // statement or a pay-in/pay-out request, although all of them go out on ACCVIEWQ.
                if (m_RequestObject.ContainsKey("UI_CASTMTACCVIEWQ"))
                {
                    m_RequestObject.Remove("UI_CASTMTACCVIEWQ");
                }
                m_RequestObject.Add("UI_CASTMTACCVIEWQ", Item);
                AccoutingQueryRequest Msg = (AccoutingQueryRequest)CashObj.RequestObject;
                Msg.APITopic = "ACCVIEWQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// The dealer's mapping of the investor the header names (INVMAPRQ); the screen shows the
        /// first record of its list, which is emptied first.
        /// </summary>
        private static void ProcessInvestorMappingRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions MapObj = (UIManagerTransactions)Item;
                // The list is cleared before the ID check, so even a repeated ID whose binding is
                // already stored starts with an empty list.
                MapObj.DataBinding.Clear();
                if (!m_ObjCache.ContainsKey(MapObj.UniqueRequestID))
                {
                    m_ObjCache.Add(MapObj.UniqueRequestID, MapObj.DataBinding);
                }
                // Writing through the indexer keeps only the newest request under UI_INVMAPRQ
                // without a separate Remove call.
                m_RequestObject["UI_INVMAPRQ"] = Item;
                AccoutingQueryRequest Msg = (AccoutingQueryRequest)MapObj.RequestObject;
                Msg.APITopic = "INVMAPRQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Sends a stock statement. If UniqueSymbolAPI is set, the statement is for that one symbol
        /// and goes on DSTKSTRQ. If it is null or empty, the request goes on ACCVIEWQ with the
        /// other account views. In both cases the request is stored under UI_STMTACCVIEWQ, and the
        /// newest request replaces the previous one.
        /// </summary>
        private static void ProcessStockStatementRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions CashObj = (UIManagerTransactions)Item;

                if (!m_ObjCache.ContainsKey(CashObj.UniqueRequestID))
                {
                    m_ObjCache.Add(CashObj.UniqueRequestID, CashObj.DataBinding);
                }
                if (m_RequestObject.ContainsKey("UI_STMTACCVIEWQ"))
                {
                    m_RequestObject.Remove("UI_STMTACCVIEWQ");
                }
                m_RequestObject.Add("UI_STMTACCVIEWQ", Item);
                AccoutingQueryRequest Msg = (AccoutingQueryRequest)CashObj.RequestObject;
                if (!string.IsNullOrEmpty(Msg.UniqueSymbolAPI))
                {
                    Msg.APITopic = "DSTKSTRQ";
                }
                else
                {
                    Msg.APITopic = "ACCVIEWQ";
                }
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        private static void ProcessStockTransferQueryRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions StockObj = (UIManagerTransactions)Item;

                if (!m_ObjCache.ContainsKey(StockObj.UniqueRequestID))
                {
                    m_ObjCache.Add(StockObj.UniqueRequestID, StockObj.DataBinding);
                }
                // A screen opened again is answered in its own list: the newest request is kept.
                m_RequestObject.Remove("UI_STOCQRYQ");
                m_RequestObject.Add("UI_STOCQRYQ", Item);
                // A stock transfer query has its own topic, STOCQRYQ, rather than sharing ACCVIEWQ
                // as the statements do.
                AccoutingQueryRequest Msg = (AccoutingQueryRequest)StockObj.RequestObject;
                Msg.APITopic = "STOCQRYQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        private static void ProcessStockTransferRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions StockObj = (UIManagerTransactions)Item;
                

                if (!m_ObjCache.ContainsKey(StockObj.UniqueRequestID))
                {
                    m_ObjCache.Add(StockObj.UniqueRequestID, StockObj.DataBinding);
                }
                // As with cash transfers, UI_STOCKTRQ keeps the first request. Later stock
                // transfers only add their ID binding to m_ObjCache.
                if (!m_RequestObject.ContainsKey("UI_STOCKTRQ"))
                {
                    m_RequestObject.Add("UI_STOCKTRQ", Item);
                }
                Transfers Msg = (Transfers)StockObj.RequestObject;
                Msg.APITopic = "STOCKTRQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        private static void ProcessMarginQueryRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions CashObj = (UIManagerTransactions)Item;

                if (!m_ObjCache.ContainsKey(CashObj.UniqueRequestID))
                {
                    m_ObjCache.Add(CashObj.UniqueRequestID, CashObj.DataBinding);
                }
                // The margin query is stored under the bare topic name ACCVIEWQ rather than a UI_
                // key. It therefore sits apart from the three UI_ keys used by the other ACCVIEWQ
                // senders.
                if (m_RequestObject.ContainsKey("ACCVIEWQ"))
                {
                    m_RequestObject.Remove("ACCVIEWQ");
                }
                m_RequestObject.Add("ACCVIEWQ", Item);
                AccoutingQueryRequest Msg = (AccoutingQueryRequest)CashObj.RequestObject;
                Msg.APITopic = "ACCVIEWQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        private static void ProcessLogOffRequest()
        {
            try
            {
                // Polling is stopped before the logoff is queued; when ObjPoll was never created,
                // this step is skipped.
                if (ObjPoll != null)
                    ObjPoll.StopPolling();

                CacheManager.CacheManager.UserContext.UserDeviceType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                CacheManager.CacheManager.UserContext.UserRequestType = "2"; //Logoff
                // The locally kept password is trimmed before sending. A null LocalPassword throws
                // here, before the push, so the error is logged and no logoff is queued.
                CacheManager.CacheManager.UserContext.Password = CacheManager.CacheManager.LocalPassword.Trim();
                CacheManager.CacheManager.UserContext.LocationIP = UtilitiesBase.GetLocalIP();
                CacheManager.CacheManager.UserContext.LocationID = UtilitiesBase.GetLocalIP();
                CacheManager.CacheManager.UserContext.APITopic = "LOGOFFQ";

                objAdaptor.OutGoingObjQueue.Push(CacheManager.CacheManager.UserContext);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// The OTP step of a logon: the code typed (OTPASSRQ, or 2LVLOTPQ for a second level
        /// password) or the request for a new one-time password (OTPGENQ), as the step filled it.
        /// </summary>
        private static void ProcessOTPRequest(UserContext Data, string Topic)
        {
            try
            {
                // The caller picks the topic. This method sends the UserContext it is given, not
                // the shared one in CacheManager.
                Data.APITopic = Topic;
                objAdaptor.OutGoingObjQueue.Push(Data);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sets (UserRequestType A) or changes (C) the second level password: 2LVLOTPC.
        /// </summary>
        private static void ProcessSecondLevelPasswordRequest(SLPContext Data)
        {
            try
            {
                // The payload is sent exactly as the caller filled it; only the topic is set here.
                Data.APITopic = "2LVLOTPC";
                objAdaptor.OutGoingObjQueue.Push(Data);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private static void ProcessChangePassRequest(UserContext Data)
        {
            try
            {

                // Only Password and NewPassword are read from Data. They are copied into the
                // shared UserContext, which is what gets sent, as request type 3 on CHGPWDQ.
                CacheManager.CacheManager.UserContext.UserDeviceType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                CacheManager.CacheManager.UserContext.UserRequestType = "3"; //ChangePWD
                CacheManager.CacheManager.UserContext.Password = Data.Password;
                CacheManager.CacheManager.UserContext.NewPassword = Data.NewPassword;
                CacheManager.CacheManager.UserContext.LocationIP = UtilitiesBase.GetLocalIP();
                CacheManager.CacheManager.UserContext.LocationID = UtilitiesBase.GetLocalIP();
                CacheManager.CacheManager.UserContext.APITopic = "CHGPWDQ";
                objAdaptor.OutGoingObjQueue.Push(CacheManager.CacheManager.UserContext);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        private static void ProcessComputeYieldRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions OrderObj = (UIManagerTransactions)Item;
                // A direct cast of a null Item gives null, so a null Item reaches this check and
                // nothing is sent.
                if (OrderObj != null)
                {
					ComputeYield Msg = (ComputeYield)OrderObj.RequestObject;

                    if (!m_ObjCache.ContainsKey(OrderObj.UniqueRequestID))
                    {
                        // The ID is stored with no binding, because a yield reply has no list to
                        // fill. The first request with an ID adds it, and a repeat leaves it as it
                        // is.
                        m_ObjCache.Add(OrderObj.UniqueRequestID, null);
                    }
                    // The reply carries the request's ID back, by which the order entry matches it.
                    Msg.UniqueRequestID = OrderObj.UniqueRequestID;
                    Msg.APITopic = "CMPYLDRQ";
                    objAdaptor.OutGoingObjQueue.Push(Msg);
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// The order book and the MM order book replace both the ID entry and the fixed key entry,
        /// so the newest request wins. The strategy book keeps the first binding per ID but the
        /// newest request per key. The dealer's and the spread order books ask on their own topics
        /// (DORBQYRQ, SPORQYRQ), keyed by them.
        /// </summary>
        private static void ProcessQueryBookRequest(BaseObject Item, string Topic = "ORBQRYRQ")
        {
            try
            {
                UIManagerTransactions QueryObj = (UIManagerTransactions)Item;
                if (m_ObjCache.ContainsKey(QueryObj.UniqueRequestID))
                {
                    m_ObjCache.Remove(QueryObj.UniqueRequestID);
                }
                // A repeated ID drops its old binding, so the newest list is the one filled by the
                // reply.
                m_ObjCache.Add(QueryObj.UniqueRequestID, QueryObj.DataBinding);
                if (m_RequestObject.ContainsKey(Topic))
                {
                    m_RequestObject.Remove(Topic);
                }
                m_RequestObject.Add(Topic, Item);
                

                TranscationsQueryRequest Msg = (TranscationsQueryRequest)QueryObj.RequestObject;
                // Called without a topic, the request uses ORBQRYRQ. Because the topic is also the
                // m_RequestObject key, each topic has its own slot.
                Msg.APITopic = Topic;
                objAdaptor.OutGoingObjQueue.Push(Msg);

            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        private static void ProcessMMQueryBookRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions QueryObj = (UIManagerTransactions)Item;
                if (m_ObjCache.ContainsKey(QueryObj.UniqueRequestID))
                {
                    m_ObjCache.Remove(QueryObj.UniqueRequestID);
                }
                m_ObjCache.Add(QueryObj.UniqueRequestID, QueryObj.DataBinding);
                if (m_RequestObject.ContainsKey("MMORQRYQ"))
                {
                    m_RequestObject.Remove("MMORQRYQ");
                }
                // MMORQRYQ is used as both the key and the topic, so a new MM order book request
                // replaces the earlier one in both maps.
                m_RequestObject.Add("MMORQRYQ", Item);

                TranscationsQueryRequest Msg = (TranscationsQueryRequest)QueryObj.RequestObject;
                Msg.APITopic = "MMORQRYQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);

            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        private static void ProcessStrategyOrderBookRequest(BaseObject Item)
        {
            try
            {
                UIManagerTransactions QueryObj = (UIManagerTransactions)Item;
                // Unlike the order book, a strategy book request with an ID already present keeps
                // the earlier binding.
                if (!m_ObjCache.ContainsKey(QueryObj.UniqueRequestID))
                {
                    m_ObjCache.Add(QueryObj.UniqueRequestID, QueryObj.DataBinding);
                }
                if (m_RequestObject.ContainsKey("SOBQRYRQ"))
                {
                    m_RequestObject.Remove("SOBQRYRQ");
                }
                m_RequestObject.Add("SOBQRYRQ", Item);

                TranscationsQueryRequest Msg = (TranscationsQueryRequest)QueryObj.RequestObject;
                Msg.APITopic = "SOBQRYRQ";
                objAdaptor.OutGoingObjQueue.Push(Msg);

            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Drops the interactive context, then queues a CONNECTAGAIN marker for the adaptor. The
        /// marker is a bare BaseObject with only its topic set.
        /// </summary>
        private static void ProcessConnectAgain()
        {
            try
            {
                objAdaptor.InteractiveContext = null;
                BaseObject ReConnMsg = new BaseObject();
                ReConnMsg.APITopic = "CONNECTAGAIN";
                objAdaptor.OutGoingObjQueue.Push(ReConnMsg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Resets the market data connection. When a feed context exists, the receiver is marked
        /// Shutdown and then torn down in three separately guarded steps: stop receiving, shut the
        /// socket down, then disconnect or close it. Because each step has its own catch, a failure
        /// in one is logged and the next still runs. The context is then cleared and a
        /// PRICEFEEDRECONNECT marker queued, which also happens when there was no context.
        /// </summary>
        private static void ProcessPriceFeedConnectAgain()
        {
            try
            {
                if (objAdaptor.MarketDataFeedContext != null)
                {
                    objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.SocketState = State.Shutdown;


                    try
                    {
                        if (objAdaptor.MarketDataFeedContext.Receiver != null)
                            objAdaptor.MarketDataFeedContext.Receiver.StopRecieve();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                    try
                    {
                        if (objAdaptor.MarketDataFeedContext.Receiver != null)
                        {
                            if (objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket != null)
                            {
                                if (objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.sock != null)
                                {
                                    // A UDP socket is only shut down for receiving; any other
                                    // socket is shut down in both directions.
                                    if (objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.sock.ProtocolType == ProtocolType.Udp)
                                    {
                                        objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.sock.Shutdown(SocketShutdown.Receive);
                                    }
                                    else
                                    {
                                        objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.sock.Shutdown(SocketShutdown.Both);
                                    }

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());

                    }
                    try
                    {
                        if (objAdaptor.MarketDataFeedContext.Receiver != null)
                        {
                            if (objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket != null)
                            {
                                if (objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.sock != null)
                                {
                                    // Non-UDP sockets are disconnected with reuse false, so they
                                    // cannot be reconnected. UDP sockets are closed instead, which
                                    // releases them.
                                    if (objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.sock.ProtocolType != ProtocolType.Udp)
                                    {
                                        objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.sock.Disconnect(false);
                                    }
                                    else
                                    {
                                        objAdaptor.MarketDataFeedContext.Receiver.ReceiverSocket.sock.Close();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());

                    }
                }
                
                objAdaptor.MarketDataFeedContext = null;
                BaseObject ReConnMsg = new BaseObject();
                ReConnMsg.APITopic = "PRICEFEEDRECONNECT";
                objAdaptor.OutGoingObjQueue.Push(ReConnMsg);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }
        private static void ProcessUserNameRequest(BaseObject Item)
        {
            try
            {
                // The raw request is wrapped in a new UIManagerTransactions so UI_USERNAMEQ holds
                // a wrapper, the type the other handlers store in m_RequestObject. No binding goes
                // into m_ObjCache.
                UIManagerTransactions UserObj = new UIManagerTransactions();
                UserObj.RequestObject = Item;


                if (m_RequestObject.ContainsKey("UI_USERNAMEQ"))
                {
                    m_RequestObject.Remove("UI_USERNAMEQ");
                }
                m_RequestObject.Add("UI_USERNAMEQ", UserObj);
                // The outgoing topic is USERNAMQ, while the stored key is UI_USERNAMEQ.
                UserObj.RequestObject.APITopic = "USERNAMQ";
                objAdaptor.OutGoingObjQueue.Push(UserObj.RequestObject);
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

    }
}
