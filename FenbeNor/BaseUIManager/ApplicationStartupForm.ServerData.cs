/*
 * Receives data pushed from the cache layer and turns it into updates on the main startup form.
 * Trade-info events are formatted into tick records and written to two ticker controls, each
 * filtered by its own configured symbol list. Server messages are dispatched by UID or Topic to
 * connection-status handling, clock and notification-time setup, login-failure prompts,
 * user-status captions and second-level password handling. A one-minute idle timer locks the
 * application after inactivity and runs garbage collection every few ticks. Handlers share form
 * state such as _sysTime, the connection flags and _isApplicationLocked, and most move their work
 * onto the UI thread with Invoke when called from another thread.
 */
using System;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseUI;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using FenbeNor.Workspace;
using DevExpress.XtraBars.Docking2010.Views;
using FenbeNor.Utilities;
using DevExpress.XtraBars.Docking2010;
using System.ComponentModel;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using System.Reflection;
using System.Timers;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.Strategy.BaseUI;
using System.Threading;
using DevExpress.XtraBars.Ribbon;
using FenbeNor.BaseControls;
using FenbeNor.Strategies.CacheManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using FenbeNor.UIFocusHelper;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Runs for each trade-info change from the cache manager. A sender that is not a TradeInfo
        /// is ignored. For any other sender it builds one TickData record and two symbol keys, then
        /// writes the record to the normal ticker (xtraTicker1) and the rolling tape (tickerTape1)
        /// if each is visible and its filter allows the symbol. Exceptions are logged with this
        /// method's name and are not rethrown to the event source.
        /// </summary>
        private void CacheManager_TradeInfoEvent(object sender, PropertyChangedEventArgs e)
        {
            // _tickData, _tickerList and _rollingList are form fields that each event overwrites,
            // so building and writing them is serialized here. Invoke is synchronous, so the lock
            // stays held until the UI-thread delegate has finished writing; a concurrent event
            // cannot replace the fields midway through.
            lock (_tickerLocker)
            {
                FenbeNor.ObjectFactory.MarketDetails.TradeInfo tranInf= sender as FenbeNor.ObjectFactory.MarketDetails.TradeInfo;
                try
                {
                    if (tranInf != null)
                    {
                        // Raw tick logging happens only when message-parser logging is enabled, so
                        // this formatting costs nothing otherwise.
                        if (CacheManager.CacheManager.EnableMessageParserLog)
                        {
                            Log4FenbeNor.LogInformation(string.Format("TICKER (TRADEINFO) data : Time [{0}], Symbol [{1}], USymbol [{2}], Qty [{3}], Price [{4}], Net [{5}]", CacheManager.CacheManager.ConvertServerTimeToLocal((long)tranInf.MarketLastTradeTime).ToString("HH:mm:ss"), tranInf.DisplaySymbol, tranInf.UniqueSymbol, tranInf.MarketTradeQty.ToString("#,#0"), tranInf.MarketTradePrice.ToString("#,#0.00"), tranInf.MarketNetChangeValue.ToString("#,#0.00")));
                        }

                        // im stays null when the unique symbol is not in the instrument master;
                        // the price then falls back to the two-decimal format below.
                        FenbeNor.ObjectFactory.InstrumentMaster im=null;
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(tranInf.UniqueSymbol))
                        {
                            im = CacheManager.CacheManager.GetInstrumentMaster[tranInf.UniqueSymbol];
                        }


                        // A new TickData is made for every event rather than reused. The time is
                        // converted from server time to local time and shown as HH:mm:ss. The
                        // quantity uses "#,#0", so 12500 becomes "12,500" and 0 becomes "0".
                        _tickData = new FenbeNor.BaseUI.DALVEVIK.Market.TickerTape.TickData();
                        _tickData.Time = CacheManager.CacheManager.ConvertServerTimeToLocal((long)tranInf.MarketLastTradeTime).ToString("HH:mm:ss");
                        _tickData.Symbol = tranInf.DisplaySymbol;
                        _tickData.Qty = tranInf.MarketTradeQty.ToString("#,#0");
                        // Currency instruments show four decimals and everything else shows two.
                        // For example, 1.23456 becomes "1.2346" for a currency and "1.23"
                        // otherwise.
                        if(im != null && im.StockItemData.IsCurrency)
                        {
                            _tickData.Price = tranInf.MarketTradePrice.ToString("#,#0.0000");
                        }
                        else
                        {
                            _tickData.Price = tranInf.MarketTradePrice.ToString("#,#0.00");
                        }
                        _tickData.Nett = tranInf.MarketNetChangeValue.ToString("#,#0.00");
                        // Nett is formatted to two decimals, but UpDown keeps the default ToString
                        // of the net change, so its sign and digits stay unformatted. For example,
                        // -0.5 gives Nett "-0.50" and UpDown "-0.5".
                        _tickData.UpDown = tranInf.MarketNetChangeValue.ToString();


                        // Two separate TickerSymbolList objects act only as lookup keys. Each
                        // ticker's Contains check matches them against its configured list using
                        // that type's own equality.
                        _tickerList = new TickerSymbolList();
                        _tickerList.Symbol = tranInf.DisplaySymbol;
                        _tickerList.UniqueSymbol = tranInf.UniqueSymbol;

                        _rollingList = new TickerSymbolList();
                        _rollingList.Symbol = tranInf.DisplaySymbol;
                        _rollingList.UniqueSymbol = tranInf.UniqueSymbol;

                        // On a non-UI thread the same display logic is wrapped in a delegate and
                        // run through Invoke. The else branch repeats it inline on the UI thread,
                        // so any change to the filtering rules has to be made in both copies.
                        if (this.InvokeRequired)
                        {
                            MethodInvoker cb = new MethodInvoker(
                                delegate()
                                {
                                    // Filter rule for each ticker: a hidden control receives
                                    // nothing. A null or empty symbol list lets every symbol
                                    // through. Otherwise only symbols found in the list are
                                    // written.
                                    if (xtraTicker1.Visible)
                                    {
                                        if (CacheManager.CacheManager.NormalTickerSymbolList != null && CacheManager.CacheManager.NormalTickerSymbolList.Count > 0)
                                        {
                                            // The normal ticker takes one pipe-delimited string in
                                            // the order Time|Symbol|Qty|Price|Nett|UpDown, for
                                            // example "10:15:30|ABC|1,000|25.50|0.25|0.25".
                                            if (CacheManager.CacheManager.NormalTickerSymbolList.Contains(_tickerList))
                                            {
                                                //Write to Normal Ticker
                                                xtraTicker1.WriteTick(_tickData.Time + "|" + _tickData.Symbol + "|" + _tickData.Qty + "|" + _tickData.Price + "|" + _tickData.Nett + "|" + _tickData.UpDown);
                                                if (CacheManager.CacheManager.EnableMessageParserLog)
                                                {
                                                    Log4FenbeNor.LogInformation("Ticker Display Processed");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Write to Normal Ticker
                                            xtraTicker1.WriteTick(_tickData.Time + "|" + _tickData.Symbol + "|" + _tickData.Qty + "|" + _tickData.Price + "|" + _tickData.Nett + "|" + _tickData.UpDown);
                                            if (CacheManager.CacheManager.EnableMessageParserLog)
                                            {
                                                Log4FenbeNor.LogInformation("Ticker Display Processed");
                                            }
                                        }
                                    }

                                    // The rolling tape uses RollingTickerSymbolList with the same
                                    // visible, empty-list and Contains rules, but it receives the
                                    // TickData object itself instead of a joined string.
                                    if (tickerTape1.Visible)
                                    {
                                        if (CacheManager.CacheManager.RollingTickerSymbolList != null && CacheManager.CacheManager.RollingTickerSymbolList.Count > 0)
                                        {
                                            if (CacheManager.CacheManager.RollingTickerSymbolList.Contains(_rollingList))
                                            {
                                                //Write to Rolling Ticker
                                                tickerTape1.WriteTickData(_tickData);
                                                if (CacheManager.CacheManager.EnableMessageParserLog)
                                                {
                                                    Log4FenbeNor.LogInformation("Ticker Display Processed");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Write to Rolling Ticker
                                            tickerTape1.WriteTickData(_tickData);
                                            if (CacheManager.CacheManager.EnableMessageParserLog)
                                            {
                                                Log4FenbeNor.LogInformation("Ticker Display Processed");
                                            }
                                        }
                                    }
                                }
                            );
                            this.Invoke(cb);
                        }
                        else
                        {
                            // This is the UI-thread copy of the delegate body above, with
                            // identical ordering: normal ticker first, then rolling tape.
                            if (xtraTicker1.Visible)
                            {
                                if (CacheManager.CacheManager.NormalTickerSymbolList != null && CacheManager.CacheManager.NormalTickerSymbolList.Count > 0)
                                {
                                    if (CacheManager.CacheManager.NormalTickerSymbolList.Contains(_tickerList))
                                    {
                                        //Write to Normal Ticker
                                        xtraTicker1.WriteTick(_tickData.Time + "|" + _tickData.Symbol + "|" + _tickData.Qty + "|" + _tickData.Price + "|" + _tickData.Nett + "|" + _tickData.UpDown);
                                        if (CacheManager.CacheManager.EnableMessageParserLog)
                                        {
                                            Log4FenbeNor.LogInformation("Ticker Display Processed");
                                        }
                                    }
                                }
                                else
                                {
                                    //Write to Normal Ticker
                                    xtraTicker1.WriteTick(_tickData.Time + "|" + _tickData.Symbol + "|" + _tickData.Qty + "|" + _tickData.Price + "|" + _tickData.Nett + "|" + _tickData.UpDown);
                                    if (CacheManager.CacheManager.EnableMessageParserLog)
                                    {
                                        Log4FenbeNor.LogInformation("Ticker Display Processed");
                                    }
                                }
                            }

                            if (tickerTape1.Visible)
                            {
                                if (CacheManager.CacheManager.RollingTickerSymbolList != null && CacheManager.CacheManager.RollingTickerSymbolList.Count > 0)
                                {
                                    if (CacheManager.CacheManager.RollingTickerSymbolList.Contains(_rollingList))
                                    {
                                        //Write to Rolling Ticker
                                        tickerTape1.WriteTickData(_tickData);
                                        if (CacheManager.CacheManager.EnableMessageParserLog)
                                        {
                                            Log4FenbeNor.LogInformation("Ticker Display Processed");
                                        }
                                    }
                                }
                                else
                                {
                                    //Write to Rolling Ticker
                                    tickerTape1.WriteTickData(_tickData);
                                    if (CacheManager.CacheManager.EnableMessageParserLog)
                                    {
                                        Log4FenbeNor.LogInformation("Ticker Display Processed");
                                    }
                                }
                            }
                        }


                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged here, not the stack trace.
                    Log4FenbeNor.LogError("CacheManager_tradeInfoEvent: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Dispatches server notifications from the cache manager. A non-null UID takes priority,
        /// and only "MENUOPERATION" is acted on in that case. When UID is null, Topic is compared
        /// with each known value in turn. The checks are separate ifs, but each literal topic is
        /// distinct, so a given literal matches at most one branch. Any exception raised here is
        /// discarded by the empty catch and not logged.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (UID != null)
                {
                    // For MENUOPERATION, Data carries the connected flag and Topic names the link:
                    // "PRIMARY" or any other value, which is treated as the secondary link. Both
                    // are passed through to ChangeConnectionStatus.
                    if (UID.Equals("MENUOPERATION"))
                    {
                        Log4FenbeNor.LogInformation(string.Format("CONN :: CacheManager_ServerDataRecived UID={0} Topic={1} Data={2}", UID, Topic, Data));
                        ChangeConnectionStatus(Data, Topic);
                    }
                }
                else if (Topic != null)
                {
                    // The username reply goes to the _processCompleted callback only when one is
                    // registered. Data is passed on as a BaseObject.
                    if ((Topic.Equals("USERNAMEREQUESTED")) && (_processCompleted != null))
                    {
                        _processCompleted((BaseObject)Data, Topic);
                    }
                    // ENABLETIMER always resets _sysTime to the local logon time and only then
                    // enables _clockTimer. Because of this order, the first clock tick counts from
                    // the logon time and not from an older value.
                    if ((Topic.Equals("ENABLETIMER")))
                    {
                        Log4FenbeNor.LogInformation(string.Format("UserContext.LogonTime [LOGON]: {0}", FenbeNor.ObjectFactory.UserContext.LogonTime));
                        Log4FenbeNor.LogInformation(string.Format("B4 Assignment  _sysTime [LOGON]: {0}", _sysTime));
                        _sysTime = FenbeNor.CacheManager.CacheManager.ConvertServerTimeToLocal(FenbeNor.ObjectFactory.UserContext.LogonTime);
                        Log4FenbeNor.LogInformation(string.Format("After Assignment _sysTime [LOGON]: {0}", _sysTime));
                        _clockTimer.Enabled = true;
                    }

                    // STARTTIMER only moves _sysTime forward. If the clock is at 09:29:00 and the
                    // logon time is 09:30:00, it jumps to 09:30:00. If it is already at 09:30:05,
                    // it is kept. The notification time is then displayed on the UI thread.
                    if ((Topic.Equals("STARTTIMER")))
                    {
                        Log4FenbeNor.LogInformation(string.Format("UserContext.LogonTime [SUBSCRIB]: {0}", FenbeNor.ObjectFactory.UserContext.LogonTime));
                        Log4FenbeNor.LogInformation(string.Format("B4 Assignment _sysTime [SUBSCRIB]: {0}", _sysTime));

                        DateTime tempDateTime = FenbeNor.CacheManager.CacheManager.ConvertServerTimeToLocal(FenbeNor.ObjectFactory.UserContext.LogonTime);
                        if (_sysTime < tempDateTime)
                        {
                            Log4FenbeNor.LogInformation(string.Format("[SUBSCRIB] _sysTime < TempDateTime"));
                            _sysTime = FenbeNor.CacheManager.CacheManager.ConvertServerTimeToLocal(FenbeNor.ObjectFactory.UserContext.LogonTime);
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation(string.Format("[SUBSCRIB] _sysTime > TempDateTime"));
                        }
                        Log4FenbeNor.LogInformation(string.Format("After Assignment _sysTime [SUBSCRIB]: {0}", _sysTime));

                        if (this.InvokeRequired)
                        {
                            MethodInvoker cb = new MethodInvoker(
                                delegate()
                                {
                                    Display_SUBSCRIB_NotifTime();
                                }
                            );
                            this.Invoke(cb);
                        }
                        else
                        {
                            Display_SUBSCRIB_NotifTime();
                        }
                    }

                    // NOTIFREP applies the same forward-only rule to _sysTime and then shows the
                    // same notification-time display as STARTTIMER.
                    if ((Topic == "NOTIFREP"))
                    {
                        Log4FenbeNor.LogInformation(string.Format("UserContext.LogonTime [NOTIFREP]: {0}", FenbeNor.ObjectFactory.UserContext.LogonTime));
                        Log4FenbeNor.LogInformation(string.Format("B4 Assignment _sysTime [NOTIFREP]: {0}", _sysTime));

                        DateTime tempDateTime = FenbeNor.CacheManager.CacheManager.ConvertServerTimeToLocal(FenbeNor.ObjectFactory.UserContext.LogonTime);
                        if (_sysTime < tempDateTime)
                        {
                            Log4FenbeNor.LogInformation(string.Format("[NOTIFREP] _sysTime < TempDateTime"));
                            _sysTime = FenbeNor.CacheManager.CacheManager.ConvertServerTimeToLocal(FenbeNor.ObjectFactory.UserContext.LogonTime);
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation(string.Format("[NOTIFREP] _sysTime > TempDateTime"));
                        }
                        Log4FenbeNor.LogInformation(string.Format("After Assignment _sysTime [SUBSCRIB]: {0}", _sysTime));

                        if (this.InvokeRequired)
                        {
                            MethodInvoker cb = new MethodInvoker(
                                delegate()
                                {
                                    Display_SUBSCRIB_NotifTime();
                                }
                            );
                            this.Invoke(cb);
                        }
                        else
                        {
                            Display_SUBSCRIB_NotifTime();
                        }
                    }

                    // Acts only when Data is a boxed long equal to 1011. The is-long test comes
                    // first, so Convert only sees a long. The argument tells
                    // ShowUserRegistrationUI whether the order entry window is visible and
                    // currently holds focus.
                    if (Topic == "UI_INVMTNRQ" && Data != null && Data is long && Convert.ToInt64(Data) == 1011L)
                    {
                        if (this.InvokeRequired)
                        {
                            MethodInvoker cb = new MethodInvoker(
                                delegate()
                                {
                                    ShowUserRegistrationUI(_OrderEntry != null && _OrderEntry.Visible && _OrderEntry.ContainsFocus);
                                }
                            );
                            this.Invoke(cb);
                        }
                        else
                        {
                            ShowUserRegistrationUI(_OrderEntry != null && _OrderEntry.Visible && _OrderEntry.ContainsFocus);
                        }
                    }
                    // The AppConstants topic hands off to SecondLevelPasswordAccepted on the UI
                    // thread. Nothing from Data is used.
                    if (Topic == FenbeNor.CacheManager.AppConstants.SLVLOTCP)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(SecondLevelPasswordAccepted));
                        }
                        else
                        {
                            SecondLevelPasswordAccepted();
                        }
                    }
                    // A failed login is reported only while the logon screen is visible and the
                    // settings object exists. The message names the host taken from the settings
                    // IP text box, and the settings screen is then opened through its click
                    // handler with null arguments.
                    if (Topic == "LOGINATTEMPTFAILED")
                    {
                        if (this.InvokeRequired)
                        {
                            MethodInvoker cb = new MethodInvoker(
                                delegate()
                                {
                                    if (ObjLogon != null && ObjLogon.Visible && m_ObjLogonSettings != null)
                                    {
                                        string errMsg = string.Format("An attempt to Login with host '{0}' was unsuccessful.\nPlease try again or select other available Host and try!", m_ObjLogonSettings.txtIP.Text);
                                        CacheManager.CacheManager.CustomMessageBox.Show(this, errMsg, "IntellectLogon", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        m_ObjLogon_OnSettingsClicked(null, null);
                                    }
                                }
                            );
                            this.Invoke(cb);
                        }
                        else if (ObjLogon != null && ObjLogon.Visible && m_ObjLogonSettings != null)
                        {
                            string errMsg = string.Format("An attempt to Login with host '{0}' was unsuccessful.\nPlease try again or select other available Host and try!", m_ObjLogonSettings.txtIP.Text);
                            CacheManager.CacheManager.CustomMessageBox.Show(this, errMsg, "IntellectLogon", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            m_ObjLogon_OnSettingsClicked(null, null);
                        }
                    }
                    // A status update is applied only when Data is a UserStatus for the current
                    // user's code and the _barACTIVE item exists. Statuses for other users are
                    // ignored.
                    if ((Topic == "USRSTANO") && Data != null && Data is FenbeNor.ObjectFactory.UserStatus)
                    {
                        if (this.InvokeRequired)
                        {
                            MethodInvoker cb = new MethodInvoker(
                               delegate()
                               {
                                   if ((Data as FenbeNor.ObjectFactory.UserStatus).UserCode == CacheManager.CacheManager.UserContext.UserCode && _barACTIVE != null)
                                   {
                                       _barACTIVE.Caption = (Data as FenbeNor.ObjectFactory.UserStatus).UserCurrenStatus;
                                   }
                               }
                           );
                            this.Invoke(cb);
                        }
                        else if ((Data as FenbeNor.ObjectFactory.UserStatus).UserCode == CacheManager.CacheManager.UserContext.UserCode && _barACTIVE != null)
                        {
                            _barACTIVE.Caption = (Data as FenbeNor.ObjectFactory.UserStatus).UserCurrenStatus;
                        }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Updates the reconnect menu item, the connection flag and the status-bar image for one
        /// link. "PRIMARY" drives MNU_RECONNECT and _isPrimaryConnected. Any other topic drives
        /// MNU_PRICEFEEDRECONNECT and _isSecondaryConnected. Data is unboxed as bool throughout,
        /// and any exception is logged with its full text.
        /// </summary>
        private void ChangeConnectionStatus(object Data = null, string Topic = null)
        {
            try
            {
                if (this.ribbonStatusBar.InvokeRequired)
                {
                    // When called off the status bar's thread, this method re-invokes itself with
                    // the same arguments. On the UI thread InvokeRequired is false, so the second
                    // pass takes the else branch.
                    this.ribbonStatusBar.Invoke(new ChangeConnectionStatusDelegate(ChangeConnectionStatus), Data, Topic);
                }
                else
                {
                    if (Topic.Equals("PRIMARY"))
                    {
                        // The menu item is looked up in barManager or in the ribbon, depending on
                        // UseStandardMenuUI. An item missing from the chosen collection is
                        // skipped. Its Enabled state follows the bool in Data.
                        if (CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                        {
                            if (barManager.Items["MNU_RECONNECT"] != null)
                            {
                                barManager.Items["MNU_RECONNECT"].Enabled = (bool)Data;
                            }
                        }
                        else
                        {
                            if (ribbon.Items["MNU_RECONNECT"] != null)
                            {
                                ribbon.Items["MNU_RECONNECT"].Enabled = (bool)Data;
                            }
                        }


                        _isPrimaryConnected = (bool)Data;
                        // True shows the Disconnect resource image. False shows the SSL-enabled or
                        // SSL-disabled image according to the socket setting, then calls
                        // AutoCloseReconnectServer.
                        if ((bool)Data)
                        {
                            _connectionStatus.EditValue = FenbeNor.BaseUIManager.Properties.Resources.Disconnect;
                        }
                        else
                        {
                            if (CacheManager.CacheManager.SocketSSLInfo.IsSSLEnabled)
                            {
                                _connectionStatus.EditValue = FenbeNor.BaseUIManager.Properties.Resources.SSLEnabled;
                            }
                            else
                            {
                                _connectionStatus.EditValue = FenbeNor.BaseUIManager.Properties.Resources.SSLDisabled;
                            }
                            Log4FenbeNor.LogInformation(string.Format("CONN :: Calling... AutoCloseReconnectServer Topic={0}", Topic));
                            AutoCloseReconnectServer();
                        }
                        repositoryItemPictureEdit1.UseParentBackground = true;
                    }
                    else
                    {
                        // The non-primary branch mirrors the primary one above, but uses the
                        // price-feed reconnect item and _isSecondaryConnected.
                        if (CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                        {
                            if (barManager.Items["MNU_PRICEFEEDRECONNECT"] != null)
                            {
                                barManager.Items["MNU_PRICEFEEDRECONNECT"].Enabled = (bool)Data;
                            }
                        }
                        else
                        {
                            if (ribbon.Items["MNU_PRICEFEEDRECONNECT"] != null)
                            {
                                ribbon.Items["MNU_PRICEFEEDRECONNECT"].Enabled = (bool)Data;
                            }
                        }

                        _isSecondaryConnected = (bool)Data;
                        if ((bool)Data)
                        {
                            _connectionStatus.EditValue = FenbeNor.BaseUIManager.Properties.Resources.Disconnect;
                        }
                        else
                        {
                            if (CacheManager.CacheManager.SocketSSLInfo.IsSSLEnabled)
                            {
                                _connectionStatus.EditValue = FenbeNor.BaseUIManager.Properties.Resources.SSLEnabled;
                            }
                            else
                            {
                                _connectionStatus.EditValue = FenbeNor.BaseUIManager.Properties.Resources.SSLDisabled;
                            }
                            Log4FenbeNor.LogInformation(string.Format("CONN :: Calling... AutoCloseReconnectServer Topic={0}", Topic));
                            AutoCloseReconnectServer();
                        }
                        repositoryItemPictureEdit1.UseParentBackground = true;
                    }
                    // After either link is handled, a true value triggers AutoReconnectServer.
                    // This is skipped while the logon screen is showing, and only logged in that
                    // case.
                    if ((bool)Data)
                    {
                        if (ObjLogon == null || ObjLogon.Visible == false)
                        {
                            Log4FenbeNor.LogInformation(string.Format("CONN :: Calling... AutoReconnectServer Topic={0}", Topic));
                            AutoReconnectServer();
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation(string.Format("CONN :: LOGON screen Visble - Skipped... AutoReconnectServer Topic={0}", Topic));
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                Log4FenbeNor.LogError(ee.ToString());
            }
        }

        /// <summary>
        /// Each clock tick calls UpdateTime; the interval and start of the timer are set by
        /// ENABLETIMER and elsewhere on the form.
        /// </summary>
        private void _clockTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            UpdateTime();
        }

        /// <summary>
        /// Creates the idle timer only once. Later calls just clear _isApplicationLocked, so the
        /// existing timer resumes its lock checks after an unlock. SynchronizingObject set to the
        /// form makes Elapsed run on the UI thread. Removing the handler before adding it keeps
        /// exactly one subscription. The interval is 60000 ms, one minute.
        /// </summary>
        private void StartIdleTimer()
        {
            if (_idleTimer != null)
            {
                _isApplicationLocked = false;
            }
            else
            {
                _idleTimer = new System.Timers.Timer();
                _idleTimer.SynchronizingObject = this;
                _idleTimer.Elapsed -= new ElapsedEventHandler(_idleTimer_Elapsed);
                _idleTimer.Elapsed += new ElapsedEventHandler(_idleTimer_Elapsed);
                _idleTimer.Interval = 60000; //Checked for every 1 minutes
                _isApplicationLocked = false;
                _idleTimer.Enabled = true;

            }
        }
       
        /// <summary>
        /// Runs once a minute. The lock check applies only when the application is not already
        /// locked and UserLoggedOnStatus is "1". The garbage-collection counter below advances on
        /// every tick regardless of login or lock state.
        /// </summary>
        private void _idleTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_idleTimeLocker)
            {
                if (_isApplicationLocked == false && FenbeNor.CacheManager.CacheManager.UserContext != null)
                {
                    if (FenbeNor.CacheManager.CacheManager.UserContext.UserLoggedOnStatus != null && FenbeNor.CacheManager.CacheManager.UserContext.UserLoggedOnStatus.Length > 0 && FenbeNor.CacheManager.CacheManager.UserContext.UserLoggedOnStatus == "1")
                    {
                        // The idle counter is incremented before the comparison, so starting from
                        // zero it is already 1 when the threshold is tested.
                        CacheManager.CacheManager.ApplicationIdleTime = CacheManager.CacheManager.ApplicationIdleTime + 1;
                        // Idle minutes are truncated before comparing with LockTime. With LockTime
                        // 5, an idle time of 5.7 minutes gives 5 and locks; 4.9 minutes gives 4
                        // and does not.
                        double iddleMinute = (DateTime.Now - CacheManager.CacheManager.LastUserInputTime).TotalMinutes;
                        if ((int)iddleMinute >= CacheManager.CacheManager.ApplicationSettings.LockTime && CacheManager.CacheManager.ApplicationIdleTime > 0)
                        {
                            // The locked flag and counter reset are set before LockApplication is
                            // called. Later ticks then skip the check until StartIdleTimer clears
                            // the flag.
                            _isApplicationLocked = true;
                            CacheManager.CacheManager.ApplicationIdleTime = 0;
                            Log4FenbeNor.LogInformation("CONN :: Calling... LockApplication from _idleTimer_Elapsed");
                            LockApplication();
                        }
                    }
                }
                // GC runs when the tick counter reaches _gcCleanTickCount and the counter then
                // resets to 0. With a count of 10, runGC fires on the 11th tick, about every 11
                // minutes at this interval.
                if (_gcCleanTick >= _gcCleanTickCount)
                {
                    CacheManager.CacheManager.runGC(true);
                    _gcCleanTick = 0;
                }
                else
                {
                    _gcCleanTick = _gcCleanTick + 1;
                }
            }
        }

        /// <summary>
        /// Builds a market news view docked to fill its parent. If construction throws, the error
        /// is logged and null is returned, so callers must handle a null result.
        /// </summary>
        private BaseUI.DALVEVIK.Market.MarketNews CreateMarketNewsBaseControl()
        {
            BaseUI.DALVEVIK.Market.MarketNews marketNewsView = null;
            try
            {
                marketNewsView = new BaseUI.DALVEVIK.Market.MarketNews();
                marketNewsView.Dock = DockStyle.Fill;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return marketNewsView;
        }

        /// <summary>
        /// When the last workspace document closes and the count reaches zero, the workspace menu
        /// items are disabled.
        /// </summary>
        private void WSViewDocumentClosed(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            if (viewWorkspace.Documents.Count <= 0)
            {
                EnableDisableWorkspaceMenu(false);
            }
        }

        /// <summary>
        /// An alert is shown pinned only when its AlertInfo.Tag holds the boolean true.
        /// </summary>
        private void MessageCenterAlert_FormLoad(object sender, AlertFormLoadEventArgs e)
        {
            if (e.AlertForm.AlertInfo.Tag.Equals(true))
                e.Buttons.PinButton.SetDown(true);
        }

        /// <summary>
        /// Suppresses the ribbon customization menu only for edit items on the Quick Access
        /// Toolbar. Every other hit, or a missing hit-info, leaves the default menu in place.
        /// </summary>
        private void ribbon_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            if (e.HitInfo == null) return;
            if (e.HitInfo.HitTest != DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.QatBar) return;
            if (e.Link is BarEditItemLink)
            {
                DevExpress.XtraBars.BarEditItem b = (e.Link.Item as BarEditItem);
                if (b != null)
                {
                    e.ShowCustomizationMenu = false;

                }
            }
        }

        /// <summary>
        /// Records on the deactivated document's TxWorkspace the index of that document within the
        /// current view's document list. Nothing is recorded when GetCurrentView returns null.
        /// </summary>
        private void WSViewDocumentDeactivated(object sender, DocumentEventArgs e)
        {
            if (GetCurrentView(e) != null)
                (e.Document.Control as TxWorkspace).LastTabbedDocument = GetCurrentView(e).Documents.IndexOf(GetCurentDocument(e));
        }

        /// <summary>
        /// Returns the first MDI child whose active control is a TxWorkspace, or null when no child
        /// matches.
        /// </summary>
        public Form GetTxWorkForm()
        {
            Form f = null;
            foreach (Form childForm in this.MdiChildren)
            {
                if (childForm.ActiveControl is TxWorkspace)
                {
                    f = childForm;
                    break;
                }
            }
            return f;
        }

        /// <summary>
        /// Flips the status bar between shown and hidden. Nothing happens if the status bar has not
        /// been created.
        /// </summary>
        public void ShowHideStatusBar()
        {
            if (this.ribbonStatusBar != null)
            {
                this.ribbonStatusBar.Visible = !this.ribbonStatusBar.Visible;
            }
        }
    }
}
