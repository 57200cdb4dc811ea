/*
 * Handles requests raised by the UI and cache layer, and turns the user's hex product map into
 * active exchanges and products. BaseUIManager_ProcessCompleted compares a type string against a
 * chain of literals and runs the first matching branch. A branch either calls a Process* helper,
 * pushes a request onto the adaptor's outgoing queue, or replays simulated feeds from files or a
 * fixed hex buffer. Many branches first record the UI request in m_RequestObject under a fixed
 * key, and its binding data in m_ObjCache under the request's unique ID, before sending the inner
 * request. The two cache-manager handlers forward selected topics into the same dispatcher.
 * ApplyProductMap decodes the map into bits and activates matching entries, and
 * ApplyStrategyProductMap copies exchange Active flags from the main cache into the strategy
 * cache.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using System.Timers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;
using FenbeNor.Adaptor;
using FenbeNor.MessageFormatter;
using FenbeNor.ThreadSafeQueue;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ClientPlug;
using FenbeNor.Strategies.CacheManager;

using System.Windows.Forms;   
   
namespace FenbeNor.Controller
{
	public static partial class AppController
	{
		/// <summary>
		/// Dispatches on Type by exact, case-sensitive match, including trailing spaces in literals
		/// such as "Order Requested ". A type that matches no branch does nothing. Item is cast to
		/// whatever each branch expects, so the caller must pass the matching kind of object.
		/// </summary>
		private static void BaseUIManager_ProcessCompleted(BaseObject Item , string Type) 
		{
			if (Type == "IntractiveDataPush")  
			{ 
				// Builds a simulated interactive packet from a fixed hex string and pushes it as
				// if it had been received. MessageLength is taken from the decoded buffer, so the
				// two always agree.
				ClientPlugHeader c = new ClientPlugHeader(0x8000);
				c.MessageBuff = UtilitiesBase.StringToByteArray("485454502F312E3120323030204F4B0D0A446174653A205475652C2030382046656220323030352030393A34393A303320474D540D0A5365727665723A204170616368652F322E302E35302028556E6978290D0A436F6E74656E742D4C656E6774683A20333632200D0A4B6565702D416C6976653A2074696D656F75743D32300D0A436F6E6E656374696F6E3A204B6565702D416C6976650D0A436F6E74656E742D547970653A20746578742F68746D6C3B20636861727365743D49534F2D383835392D310D0A0D0A312E300037000000016A4E004E4F5449465245500000015E000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001332D27000175854E323031332D31312D31312030383A35363A31392E383536333035323031332D31312D31312030393A35363A32312E313832393438000145514F5241444E4F000000C34A72733932673030303335382020202020204F3047555747676E616F355A0000000000000000000000000000000000005465737420202020202020202020202020202020383132303033313030564E3000000000000000393230303031373434202020350045530043534500313231000173180000000000000000000000640000006400000000000000000000000020493001332D270000000000000000300000002020202020202020202020203101332D2705B3101C01332D270000001643775E2A");
				c.MessageLength = c.MessageBuff.Length;
				c.ResponseCode = SocketState.MarketDataReceived;
				c.MessageType = ConnectionType.Intractive;
				objAdaptor.PushDataToIntractiveChannel(c);
			} 
			else if (Type == "StreamReciveDataPush")
			{  
				// Replays MarketFeed.txt on a separate thread, one hex line at a time with a 50 ms
				// pause, so the caller is not blocked. objAdaptor is rechecked for each line
				// because the Dispose branch can set it to null while the replay runs.
				System.Threading.ThreadStart Ts = delegate 
				{
					List<string> FileText = ReadFileForSimulation(Application.StartupPath + "\\MarketFeed.txt");
					if (FileText != null)
					{
						foreach (string LstItem in FileText)
						{
							if (objAdaptor != null) {
								byte[] RecArr = UtilitiesBase.StringToByteArray(LstItem);
								objAdaptor.PushDataToReciver(RecArr , HandlerMode.StreamData);
								System.Threading.Thread.Sleep(50);
							}
						}
					}
			};
				Thread MyThread = new Thread(Ts);
				// A background thread does not keep the process alive once the foreground threads
				// end.
				MyThread.IsBackground = true;
				MyThread.Start();
			} 
			else if (Type == "StreamDataPush")
			{
				// Unlike the branch above, this replay runs on the caller's thread with no pause.
				// Each line is wrapped in a stream-type header and pushed on the market channel.
				List<string> BidTest = ReadFileForSimulation(Application.StartupPath + "\\MarketFeed.txt");
				foreach (string LstItem in BidTest)
				{
					ClientPlugHeader ph = new ClientPlugHeader(0x8000);
					ph.MessageBuff = UtilitiesBase.StringToByteArray(LstItem);
					ph.MessageLength = ph.MessageBuff.Length;
					ph.ResponseCode = SocketState.MarketDataReceived;
					ph.MessageType = ConnectionType.Stream;
					objAdaptor.PushDataToMarketChannel(ph);
				}
			}
			else if (Type == "IntractiveReciveDataPush")
			{
				// Replays Interactive.txt into the receiver as standard-request data,
				// synchronously.
				List<string> FileText = ReadFileForSimulation(Application.StartupPath + "\\Interactive.txt");
				foreach	( string LstItem  in FileText )
				{
					byte[] RecArr = UtilitiesBase.StringToByteArray(LstItem);
					objAdaptor.PushDataToReciver(RecArr , HandlerMode.StandardRequests);
				}
			} 
			else if (Type == "DODISCONNECT") 
			{
				// ParamObject must hold a boxed int; unboxing any other type throws before the
				// cast to HandlerMode.
				objAdaptor.DoDisConnect((HandlerMode)(int)Item.ParamObject);
			}
			else if (Type == "SOORARQ")
			{
				// Each order in the list is sent as its own strategy order add. An Item that is
				// not a TxList<Orders> is ignored.
				TxList<Orders> Lst = Item as TxList<Orders>;
				if (Lst != null)
				{
					foreach (var LstItem in Lst)
					{ 
						StrategyOrderAddRequest(LstItem);
					}
				}
			}
			else if (Type == "STRATEGYORDERBOOK")
			{
				ProcessStrategyOrderBookRequest(Item);
			}
			else if (Type == "Logon") 
			{
				// Starts the logon timer before connecting. Both channel contexts are cleared so
				// that the new interactive connection starts without state from an earlier
				// session.
				logonTimer.Start();
				PopulateConnectionAttributes();
				objAdaptor.InteractiveContext = null;
				objAdaptor.MarketDataFeedContext = null;
				objAdaptor.ConnectToServer(ConnectionAttributesType.Interactive);
			}
			else if (Type == BookType.OrderBook.ToString())
			{
				ProcessQueryBookRequest(Item);
			}
			else if (Type == BookType.MMOrderBook.ToString())
			{
				ProcessMMQueryBookRequest(Item);
			}
			else if (Type == BookType.DealerQueryOrderBook.ToString())
			{
				ProcessQueryBookRequest(Item, "DORBQYRQ");
			}
			else if (Type == BookType.QuerySpreadOrderBook.ToString())
			{
				ProcessQueryBookRequest(Item, "SPORQYRQ");
			}
			else if (Type == BookType.TradeBook.ToString())
			{
				ProcessTradeQueryBookRequest(Item);
			}
			else if (Type == BookType.MMTradeBook.ToString())
			{
				ProcessMMTradeQueryBookRequest(Item);
			}
			else if (Type == "LOGOFFQ")
			{
				ProcessLogOffRequest();
			}
			else if (Type == "CHANGEPASSWORD")
			{
				ProcessChangePassRequest( Item as UserContext);
			}
			else if (Type == "CMPYLDRQ")
			{
				ProcessComputeYieldRequest(Item);
			}
			else if (Type == "Dispose") 
			{
				if (objAdaptor != null) 
				{
					// Logs off only when the status is "1", then replaces the user context and
					// marks it logged off. All of this happens before CloseConnection, so the
					// logoff request is issued while the connection is still open.
					if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == "1")
					{
						ProcessLogOffRequest();
					}
					CacheManager.CacheManager.UserContext = new UserContext();
					CacheManager.CacheManager.UserContext.UserLoggedOnStatus = "LogggedOff";
					objAdaptor.CloseConnection();
				} 
				// Setting these references to null makes the objAdaptor and ObjPoll null checks
				// elsewhere in this dispatcher skip their work after disposal.
				if (ObjAPIParser != null) 
				{
					ObjAPIParser = null;
				} 
				if (objAdaptor != null) 
				{
					objAdaptor = null;
				} 
				if (ObjPoll != null) 
				{
					ObjPoll = null;
				}
			}
			else if (Type == "CLOSE_CONNECTION")
			{
				if (objAdaptor != null) 
				{
					objAdaptor.CloseConnection();
					Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] objAdaptor.CloseConnection() [ObjResCode.ResponseCode == CLOSE_CONNECTION]");
				}
			}
			else if (Type == "MarketwatchScriptAdd") 
			{ 
				// A CONNECTMARKETFEED request is queued ahead of the subscription. Item.APITopic,
				// not Type, names what ObjPoll subscribes.
				BaseObject ObjAPIOrder = new BaseObject();
				ObjAPIOrder.APITopic = "CONNECTMARKETFEED";
				objAdaptor.OutGoingObjQueue.Push(ObjAPIOrder);
				ObjAPIOrder = null;
				ObjPoll.ProcessListItems(Item.APITopic, SubscriptionMode.Subscribe);
			} 
			else if (Type == "MarketwatchScriptRemove" && ObjPoll != null)
			{
				ObjPoll.ProcessListItems(Item.APITopic, SubscriptionMode.UnSubscribe);
			} 
			else if (Type == "DEPTHADDSCRIPT" && ObjPoll != null)
			{
				ObjPoll.ProcessListItems(Item.APITopic, SubscriptionMode.Subscribe);
			} 
			else if (Type == "DEPTHREMOVESCRIPT" && ObjPoll != null)
			{
				ObjPoll.ProcessListItems(Item.APITopic, SubscriptionMode.UnSubscribe);
			} 
			else if (Type == "Order Requested ")
			{
				OrderAddRequest((Orders)Item);
			}			
			else if (Type == "MarginStatement") 
			{
				ProcessMarginQueryRequest(Item);
			} 
			else if (Type == "Order Modification Requested ") 
			{
				OrderModifyRequest((Orders)Item);
			}
			else if (Type == "Order Cancellation Requested ") 
			{
				OrderCancelRequest((Orders)Item);
			}
			else if (Type == "Order History Requested")
			{
				ProcessOrderHistory(Item);
			}
			else if (Type == BookType.MarketNews.ToString())
			{
				ProcessMarketNewsQuery(Item);
			}
			else if (Type == "BULKDLRQ")
			{
				try
				{
					// Product "ALL" is expanded: codes "13", "4" (twice) and "2" are added to
					// ObjBulkDeleteMap, then the order is re-marked with product "5" before
					// sending. If Item is not Orders, the cast yields null and the resulting
					// exception is logged.
					if ((Item as Orders).Product.Equals("ALL"))
					{
						bool ProcessRMS = true;
						bool ProcessEqSpot = true;
						bool ProcessEqCall = true;
						bool ProcessEqPut = true;
						bool ProcessCC = true;
						if (ProcessRMS) ObjBulkDeleteMap.Add("13");
						if (ProcessEqSpot) ObjBulkDeleteMap.Add("4");
						if (ProcessEqCall) ObjBulkDeleteMap.Add("4");
						if (ProcessEqPut || ProcessCC) ObjBulkDeleteMap.Add("2");
						(Item as Orders).Product = 5.ToString();
					}
					UIManagerTransactions ObjUITran = new UIManagerTransactions();
					ObjUITran.RequestObject = Item;
					// Removing then adding keeps only the latest bulk delete request under
					// "BULKDLRQ"; Dictionary.Add alone would throw on a second request.
					if (m_RequestObject.ContainsKey("BULKDLRQ")) m_RequestObject.Remove("BULKDLRQ");
					m_RequestObject.Add("BULKDLRQ", ObjUITran);
					objAdaptor.OutGoingObjQueue.Push(Item);
				}
				catch (Exception ex)
				{
					Log4FenbeNor.LogError(ex.ToString());
				}
			}
			else if (Type == "MRGCHKQ")
			{
				// The basket's margin boxes are bound to the request's object, which the reply fills.
				UIManagerTransactions ObjTrans = (UIManagerTransactions) Item;
				if (m_RequestObject.ContainsKey("UI_MRGCHKQ")) m_RequestObject.Remove("UI_MRGCHKQ");
				m_RequestObject.Add("UI_MRGCHKQ", Item);
				// Only the inner request is sent; the wrapper stays in m_RequestObject for the
				// reply.
				ObjTrans.RequestObject.APITopic = "MRGCHKQ";
				objAdaptor.OutGoingObjQueue.Push(ObjTrans.RequestObject);
			}
			else if (Type == "MOSTACTIVEREQ")
			{
				TopTenShowResponse = false;
				MostActiveInfo activeInfo = Item as MostActiveInfo;
				FenbenorEnum mktDestination = null;
				// The UI's exchange name is mapped to its API value when the dictionary knows it;
				// otherwise the given value is sent unchanged. The group name is saved in
				// TopTenMktWatchGroup and then cleared from the request.
				if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(activeInfo.ExDestination))
				{
					mktDestination = CacheManager.CacheManager.ExchangeDictonary[activeInfo.ExDestination];
				}
				if (mktDestination != null)
				{
					TopTenExchange = mktDestination.APIValue;
				}
				else
				{
					TopTenExchange = activeInfo.ExDestination;
				}
				TopTenProduct = activeInfo.Product;
				TopTenMktWatchGroup = activeInfo.APITopic;
				activeInfo.APITopic = null;
				if (activeInfo.Product.ToUpper().Equals("EQUITY"))
				{
					ProcessMostActiveRequest(TopTenExchange, activeInfo.Product, "GAINERS");
				}
				else
				{
					ProcessMostActiveRequest(TopTenExchange, activeInfo.Product, "GAINERS");
				}
				activeInfo = null;
			}
			else if (Type == "EquityPosition")
			{
				EquityPositionQueryRequest(Item);
			}
			else if (Type == "Equity Margin Requested" || Type == "Debt Margin Requested")
			{
				ProcessEquityMarginQueryRequest(Item);
			}
			else if (Type.Equals("CTODACRQ")) 
			{
				// Follows the same keep-the-latest rule, keyed by the request type itself.
				if (m_RequestObject.ContainsKey("CTODACRQ")) m_RequestObject.Remove("CTODACRQ");
				m_RequestObject.Add("CTODACRQ", Item);
				objAdaptor.OutGoingObjQueue.Push(Item);
			}			
			else if (Type == "AR Order Accepted" || Type == "AR Order Rejected" || Type == "AR Order Assingn" || Type == "AR Order Assigned")
			{
				// A dealer's decision on an order waiting for approval is the order's modification, carrying the
				// decision (AROrderStatus A, R or T) and the dealer it is assigned to. The book's order shows its
				// product and board; the request names them by their API values, as the book's cancel does.
				Orders ObjDecision = Item as Orders;
				FenbenorEnum ObjProduct = ObjDecision == null ? null : CacheManager.CacheManager.GetProduct(ObjDecision.ExDestination, ObjDecision.Product);
				if (ObjProduct != null)
					ObjDecision.Product = ObjProduct.APIValue;
				// The board is replaced only when it has an API value; otherwise it is sent
				// unchanged.
				if (ObjDecision != null && CacheManager.CacheManager.GetBoardEnumAPIValue(ObjDecision.BoardID) != null)
					ObjDecision.BoardID = CacheManager.CacheManager.GetBoardEnumAPIValue(ObjDecision.BoardID);
				OrderModifyRequest(ObjDecision);
			}
			else if (Type == BookType.SORQueryOrderBook.ToString() || Type == BookType.SORQueryTradeBook.ToString() || Type == "Market Snapshot Requested")
			{
				// The routed order book asks its parent orders (ALGOPORQ), the routed trade book their trades
				// (ALGOPTRQ), a routed order's snapshot the market it was routed on (ALMKTSSQ).
				ProcessRoutedQueryRequest(Item, Type == BookType.SORQueryOrderBook.ToString() ? "ALGOPORQ" : Type == BookType.SORQueryTradeBook.ToString() ? "ALGOPTRQ" : "ALMKTSSQ");
			}
			else if (Type == "SOR Order Requested " || Type == "SORORDCQ")
			{
				// A routed order of the SOR order entry, or the cancel of one from the routed order book.
				Item.APITopic = Type == "SORORDCQ" ? "SORORDCQ" : "SORORDRQ";
				objAdaptor.OutGoingObjQueue.Push(Item);
				CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.SystemInfoInDetail, Type == "SORORDCQ" ? "SOR Order Cancellation Requested " : Type);
			}
			else if (Type == "TRDCANRQ")
			{
				// The trades cancellation screen's request; its reply asks the screen's trades again.
				Item.APITopic = "TRDCANRQ";
				objAdaptor.OutGoingObjQueue.Push(Item);
			}
			else if (Type == "StockStatement" || Type == "DPHolding")
			{
				ProcessStockStatementRequest(Item);
			}
			else if (Type == "StockTransferQuery")
			{
				ProcessStockTransferQueryRequest(Item);
			}
			else if (Type == "StockTransfer")
			{
				ProcessStockTransferRequest(Item);
			}
			else if (Type == "INVESTER_DETAIL_REQUEST")
			{
				ProcessInvestorDetailRequest(Item);
			}
			else if (IsInvestmentRequest(Type))
			{
				ProcessInvestmentRequest(Item, Type);
			}
			else if (Type == "CashStatement")
			{
				ProcessCashStatementRequest (Item);
			}
			else if (Type == "CashTransferQuery")
			{
				ProcessCashQueryRequest(Item);
			}
			else if (Type == "CashTransfer")
			{
				ProcessCashTransferRequest(Item);
			}
			else if (Type == "Cash Withraw Requested")
			{
				ProcessCashTransferRequest(Item);
			}
			else if (Type == "StockPayInPayOut")
			{
				ProcessStockPayInPayOutRequest(Item);
			}
			else if (Type == "INSINFOQ")
			{
				UIManagerTransactions ObjTrans = (UIManagerTransactions) Item;
				// The binding is stored once per UniqueRequestID, so a repeated ID keeps the first
				// binding. m_RequestObject, by contrast, keeps the latest request.
				if (!m_ObjCache.ContainsKey(ObjTrans.UniqueRequestID)) 
				{
					m_ObjCache.Add(ObjTrans.UniqueRequestID, ObjTrans.DataBinding);
				}
				if (m_RequestObject.ContainsKey("UI_INSINFOQ")) m_RequestObject.Remove("UI_INSINFOQ");
				m_RequestObject.Add("UI_INSINFOQ", Item);
				ObjTrans.RequestObject.APITopic = "INSINFOQ";
				objAdaptor.OutGoingObjQueue.Push(ObjTrans.RequestObject);
			} 
			else if (Type == "STKTRDRQ")
			{
				ProcessTimeinSalesRequest(Item);
			}
			else if (Type == "GRPTRDRQ")
			{
				ProcessGraphInitialDataRequest(Item);
			} 
			else if (Type == "Equity Derivative Margin Requested")
			{
				// Follows the same pattern as INSINFOQ, but the request is sent as MRGNDQ and
				// recorded under "UI_EQDERMRGNDQ".
				UIManagerTransactions ObjTrans = (UIManagerTransactions) Item;
				if (!m_ObjCache.ContainsKey(ObjTrans.UniqueRequestID)) 
				{
					m_ObjCache.Add(ObjTrans.UniqueRequestID, ObjTrans.DataBinding);
				}
				if (m_RequestObject.ContainsKey("UI_EQDERMRGNDQ")) m_RequestObject.Remove("UI_EQDERMRGNDQ");
				m_RequestObject.Add("UI_EQDERMRGNDQ", Item);
				ObjTrans.RequestObject.APITopic = "MRGNDQ";
				objAdaptor.OutGoingObjQueue.Push(ObjTrans.RequestObject);
			} 
			else if (Type == "Convert_to_Delivery_Carry_Forward_Request") 
			{
				try
				{
					UIManagerTransactions ObjTrans = (UIManagerTransactions) Item;
					// Here both caches are replaced on a repeat, so the newest binding wins.
					// RequestObject must be a TranscationsQueryRequest, or the cast throws and the
					// exception is logged.
					if (m_ObjCache.ContainsKey(ObjTrans.UniqueRequestID)) m_ObjCache.Remove(ObjTrans.UniqueRequestID);
					m_ObjCache.Add(ObjTrans.UniqueRequestID, ObjTrans.DataBinding);
					if (m_RequestObject.ContainsKey("UI_CTODQRYQ")) m_RequestObject.Remove("UI_CTODQRYQ");
					m_RequestObject.Add("UI_CTODQRYQ", Item);
					TranscationsQueryRequest ObjPOOQuery = (TranscationsQueryRequest)ObjTrans.RequestObject;
					ObjPOOQuery.APITopic = "CTODQRYQ";
					objAdaptor.OutGoingObjQueue.Push(ObjPOOQuery);
				}
				catch (Exception ex)
				{
					Log4FenbeNor.LogError(ex.ToString());
				}
			}
			else if (Type == "CIRCUIT_FILTER_TRACKER_REQUEST")
			{
				try
				{
					UIManagerTransactions ObjTrans = (UIManagerTransactions) Item;
					if (!m_ObjCache.ContainsKey(ObjTrans.UniqueRequestID)) 
					{
						m_ObjCache.Add(ObjTrans.UniqueRequestID, ObjTrans.DataBinding);
					}
					// Unlike the other branches, an existing "UI_CFTPRICQ" entry is kept, so the
					// first tracker request stays recorded while later ones are still sent.
					if (!m_RequestObject.ContainsKey("UI_CFTPRICQ")) m_RequestObject.Add("UI_CFTPRICQ", Item);
					CircutFilterTrackerInfo ObjCFTReq = (CircutFilterTrackerInfo) ObjTrans.RequestObject;
					ObjCFTReq.APITopic = "CFTPRICQ";
					objAdaptor.OutGoingObjQueue.Push(ObjCFTReq);
				}
				catch (Exception ex)
				{ 
					Log4FenbeNor.LogError(ex.ToString());
				}
			}
			else if (Type == "ALERTREQ")
			{
				UIManagerTransactions ObjData = Item as UIManagerTransactions;
				AlertEngine ObjAlertInfo = ObjData.ParamObject as AlertEngine;
				// Removing the handler before adding it keeps AlertProcessCompleted subscribed
				// only once, even when the same alert passes through here repeatedly.
				ObjAlertInfo.PropertyChanged -= AlertProcessCompleted; 
				ObjAlertInfo.PropertyChanged += AlertProcessCompleted;
				if (ObjAlertInfo.APITopic == "ADD")
				{
					CacheManager.CacheManager.AlertSettings.Add(ObjAlertInfo);
					if (ObjAlertInfo.AlertTypes.DisplayString.Equals("PRICE"))
					{
						// Price alerts watch the alert's instrument and index alerts its index
						// object. Other alert types are stored without calling SetAlert.
						ObjAlertInfo.SetAlert(ObjAlertInfo.Instrument);
					}
					else if (ObjAlertInfo.AlertTypes.DisplayString.Equals("INDEX"))
					{
						ObjAlertInfo.SetAlert(ObjAlertInfo.IndexObject);
					}
				}
				else if(ObjAlertInfo.APITopic == "REMOVE")
				{
					ObjAlertInfo.PropertyChanged -= AlertProcessCompleted; 
					CacheManager.CacheManager.AlertSettings.Remove(ObjAlertInfo);
				}
				else if(ObjAlertInfo.APITopic == "MODIFY")
				{
					// RequestObject locates the cached alert through IndexOf, and ParamObject
					// supplies the new factors, conditions, value and display conditions, which
					// are copied onto it in place. When no match is found, nothing changes.
					int oldIndex = CacheManager.CacheManager.AlertSettings.IndexOf(ObjData.RequestObject as AlertEngine);
					AlertEngine ObjAlert = oldIndex >= 0 ? CacheManager.CacheManager.AlertSettings[oldIndex] : null;
					if (ObjAlert != null)
					{
						ObjAlert.AlertFactors = ObjAlertInfo.AlertFactors;
						ObjAlert.AlertConditions = ObjAlertInfo.AlertConditions;
						ObjAlert.AlertValue = ObjAlertInfo.AlertValue;
						ObjAlert.AlertDisplayConditions = ObjAlertInfo.AlertDisplayConditions;
					}
				}
			} 
			else if (Type == "BULKALERTREQ")
			{
				ProcessBulkAlertReq();
			} 
			else if(Type == "MENUMASTERDWD")
			{ 
				DownloadMasterFile();
				// The confirmation is shown once DownloadMasterFile returns.
				CacheManager.CacheManager.CustomMessageBox.Show("Master file is sucessfully downloaded, It will be effective only on next successfull logon", "Master Download", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} 
			else if (Type == "MNU_BACKUPTRADE")
			{
				String FileName = null;
				String SelFileName = null; 
				SaveFileDialog TradeSaveFile = new SaveFileDialog();
				TradeSaveFile.Title = "Select the Trade File";
				TradeSaveFile.Filter = "Text CSV (*.csv) | *.csv";
				TradeSaveFile.FilterIndex = 0;
				TradeSaveFile.FileName = null;
				// The save dialog is offered only when the local trade book cache has entries. The
				// file is written only on OK with a non-empty name.
				if (CacheManager.CacheManager.GetLocalTradeBookCache.Count > 0)
				{
					DialogResult Result = TradeSaveFile.ShowDialog();
					if (Result.Equals(DialogResult.OK))
					{
						FileName = TradeSaveFile.FileName;
						SelFileName = FileName;
						if (!string.IsNullOrEmpty(FileName)) SaveTradeFile(CacheManager.CacheManager.GetLocalTradeBookCache, SelFileName);
					}
				} 
				else
				{
					CacheManager.CacheManager.CustomMessageBox.Show("No Records Found to Save" , "Save Trades", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else if (Type == "CONNECTAGAIN")
			{
				ProcessConnectAgain();
			}
			else if (Type == "PRICEFEEDRECONNECT")
			{
				ProcessPriceFeedConnectAgain();
			}
			else if (Type == "USERNAMEREQUESTED")
			{
				ProcessUserNameRequest(Item);
			}
			else if (Type == "TRADER_LIMIT_REQUEST")
			{
				ProcessTraderLimit(Item);
			}
			else if (Type == "RECREQ")
			{
				ProcessOtherMarketRequest(Item);
			}
			else if (Type == "UI_REMRECREQ")
			{
				ProcessOtherMarketRemoveRequest(Item);
			}
			else if (Type == "OTPASSRQ" || Type == "2LVLOTPQ" || Type == "OTPGENQ")
			{
				ProcessOTPRequest(Item as UserContext, Type);
			}
			else if (Type == "SLPGENPWDQ" || Type == "SLPCHGPWDQ")
			{
				ProcessSecondLevelPasswordRequest(Item as SLPContext);
			}
			else if (Type == "InvestorMappingDetails")
			{
				ProcessInvestorMappingRequest(Item);
			}
		}
		
		/// <summary>
		/// Forwards server data into the dispatcher with its topic as the type. USERNAMEREQUESTED
		/// is skipped here, and data that is not a BaseObject is ignored.
		/// </summary>
		static void CacheManager_ServerDataRecived(Object Data = null, string Topic = null, string UID = null)
		{
			if (Data is BaseObject && Topic != "USERNAMEREQUESTED")
			{
				BaseUIManager_ProcessCompleted((BaseObject) Data , Topic );
			}
		}
		
		/// <summary>
		/// Only MarketwatchScriptAdd publications re-enter the dispatcher; other topics and a null
		/// topic are ignored.
		/// </summary>
		static void CacheManager_CacheManagerDataPublished(Object Data = null, string Topic = null, string UID = null)
		{
			if (Topic != null)
			{
				if (Topic == "MarketwatchScriptAdd")
				{
					BaseUIManager_ProcessCompleted( Data as BaseObject , Topic );
				}
			}
		}
			
		/// <summary>
		/// Each char becomes its code in at least two lowercase hex digits, so "AB" gives "4142".
		/// Codes above 0xFF produce more digits, so the output is not always twice the input
		/// length.
		/// </summary>
		public static String ConvertStringToHex(String asciiString)
		{
			string hex = "";
			foreach (char c in asciiString)
			{
				int charCode = c;
				hex += String.Format("{0:x2}", System.Convert.ToUInt32(charCode.ToString()));
			}
			return hex;
		}
        		
		/// <summary>
		/// Dashes are removed first, so "0A-1B" decodes as 0x0A, 0x1B. With an odd digit count the
		/// last digit is ignored, and a pair that is not hex throws FormatException.
		/// </summary>
		public static byte[] FromHex(string hex)
		{
			hex = hex.Replace("-", "");
			byte[] raw = new byte[hex.Length / 2];
			for (int i = 0; i < raw.Length; i++)
			{
			  raw[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			}
			return raw;
		}
        
		/// <summary>
		/// Fills every element with the character '0'.
		/// </summary>
		static void InitCharArray(char[] arr)
		{
			for(int i=0;i<arr.Length;i++)
			{
			    arr[i] ='0';
			}
		}

		/// <summary>
		/// Each hex digit becomes four bits, most significant first, and the whole string is then
		/// reversed so that index 0 holds the lowest bit of the last digit. For example, "A1" gives
		/// "1010"+"0001" = "10100001", which is reversed to "10000101". A character that is not hex
		/// throws FormatException.
		/// </summary>
		static char[] GetProductMapBits(string HexValue)
		{
			string s = string.Join(string.Empty,
				HexValue.Select( 
					c => Convert.ToString(Convert.ToUInt32(c.ToString(), 16), 2).PadLeft(4, '0')
				)
			);
			char[] MapBits = s.ToCharArray();
			Array.Reverse(MapBits);
			return MapBits;
		}
		
		static void ApplyProductMap()
		{
			try
			{
				// Dashes are stripped from the user's map before decoding. An exception anywhere
				// stops the loop and is only logged, so entries processed before it stay updated.
				char[] PMap = GetProductMapBits(CacheManager.CacheManager.UserContext.ProductMap.Replace("-", String.Empty));
				foreach (ObjectFactory.DB_Layers.ProductMap Pm in CacheManager.CacheManager.ExchangeProduct)
				{
					// BitPosition is 1-based into the reversed bits. With map "A1", position 1
					// reads index 0 ('1') and position 2 reads index 1 ('0').
					Pm.Active = IsBitOn(Pm.BitPosition, PMap);
					if (Pm.Active)
					{
						FenbenorEnum g = CacheManager.CacheManager.GetExchangeByAPIValue(Pm.Exchange);
						if (g != null)
						{
							// An exchange is only ever switched on here, never off, so it stays
							// active once any product bit for it is set.
							if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(g.DisplayString) 
							    && !CacheManager.CacheManager.ExchangeDictonary[g.DisplayString].Active)
							{
								CacheManager.CacheManager.ExchangeDictonary[g.DisplayString].Active = Pm.Active;
							}
							if (CacheManager.CacheManager.Product.ContainsKey(g.DisplayString))
							{
								BindingList<FenbenorEnum> products = CacheManager.CacheManager.Product[g.DisplayString];
								foreach (FenbenorEnum product in products)
								{
									// Every product of the exchange whose API value matches the
									// map entry is activated; the others keep their current flag.
									if (product.APIValue == Pm.Product) product.Active = true;
								}
							}
						}
					}
				}
				// Runs once, after every map entry has been applied.
				CacheManager.CacheManager.ProcessExchangeFromDB();
			}			
			catch (Exception EX)
			{
				Log4FenbeNor.LogError("Exception writing binary data to memory stream: " + EX.Message);
			}
		}
		
		static void ApplyStrategyProductMap()
		{
			try
			{
				// Each strategy exchange starts inactive and takes the Active flag of the main
				// exchange with the same API value. One with no match stays inactive.
				foreach (FenbenorEnum g in Strategies.CacheManager.CacheManager.StrategyWraperDB.Exchange)
				{
					g.Active = false;
					foreach(FenbenorEnum h in CacheManager.CacheManager.Exchange)
					{
						if (g.APIValue == h.APIValue)
						{
							g.Active = h.Active;
						}
					}
				}
				// Rebuilds the active list after the flags change so that it reflects them.
				BuildActiveStrategyProductList();
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError("ApplyStrategyProductMap : " + ex.Message);
			}
		}
		
		static void BuildActiveStrategyProductList()
		{
			try
			{
				// The list is cleared first so that repeated calls do not duplicate entries. Only
				// active exchanges are then added, in Exchange order.
				Strategies.CacheManager.CacheManager.StrategyWraperDB.ActiveExchange.Clear();
				foreach (FenbenorEnum g in Strategies.CacheManager.CacheManager.StrategyWraperDB.Exchange)
				{
					if (g.Active)
					{
						Strategies.CacheManager.CacheManager.StrategyWraperDB.ActiveExchange.Add(g);
					}
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError("BuildActiveStrategyProductList : " + ex.Message);
			}
		}
		
		static void SetActiveStrategyProductList()
		{
			try
			{
				// Unlike BuildActiveStrategyProductList, this adds every main exchange regardless
				// of its Active flag.
				Strategies.CacheManager.CacheManager.StrategyWraperDB.ActiveExchange.Clear();
				foreach (FenbenorEnum g in CacheManager.CacheManager.Exchange)
				{
					Strategies.CacheManager.CacheManager.StrategyWraperDB.ActiveExchange.Add(g);
				}
			}
			catch (Exception ex)
			{
				Log4FenbeNor.LogError("SetActiveStrategyProductList : " + ex.Message);
			}
		}

		/// <summary>
		/// Positions are 1-based, so 0 or a value past the map length throws
		/// IndexOutOfRangeException, which ApplyProductMap catches and logs.
		/// </summary>
		private static bool IsBitOn(int piBitPostion, char[] Map)
		{
			if (Map[piBitPostion - 1] == '1') return true;
			return false;
		}
	}
}
