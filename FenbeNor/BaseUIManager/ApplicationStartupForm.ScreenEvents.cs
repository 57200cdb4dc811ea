/*
 * Routes completion events from the statement, depth, news, grid and query components into the
 * shared _processCompleted delegate as a BaseObject plus a type string. Numeric codes that arrive
 * in ProgressChangedEventArgs.ProgressPercentage are turned into book names along the way. The
 * logon handlers resize and center the logon host around its optional settings panel, then raise
 * "Logon" or OTP requests through the same delegate. Market-watch handlers push a linked
 * instrument into the panels and the order entry of the active workspace, and pass script loading
 * through _marketWatchLoad. The rest are helpers that find dock panels or open forms and place
 * forms on screen; most of them log exceptions instead of raising them. The forwarding handlers
 * each check _processCompleted for null, so events are dropped quietly when nothing is subscribed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraLayout;
using Dapfor.Net.Data;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUI.DALVEVIK;
using FenbeNor.Workspace;
using _ObjectFactory = FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, _ObjectFactory.IUIManager
    {
        //Market Statement event
        private void ObjStatement_ProcessCompleted(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries a BookType value rather than a percentage; the matching
            // name is passed to _processCompleted as the type string, and any value not listed is dropped.
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.STATEMENT)
            {
                // At most one branch of this else-if chain runs. A value it matches still falls
                // through to the switch below, and gets a second notification only if it also
                // equals one of the switch's cases; otherwise the default case returns.
                if (_processCompleted != null)
                {
                    // The explicit cast throws InvalidCastException when sender is not a
                    // BaseObject; a null sender passes through as null.
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.STATEMENT.ToString());
                }
            }
            else if (e.ProgressPercentage == (int)_ObjectFactory.BookType.TRADEBOOK)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.TRADEBOOK.ToString());
                }
            }
            else if (e.ProgressPercentage == (int)_ObjectFactory.BookType.TradeBlotter)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.TradeBlotter.ToString());
                }
            }
            else if (e.ProgressPercentage == (int)_ObjectFactory.BookType.ORDERBOOK)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.ORDERBOOK.ToString());
                }
            }
            else if (e.ProgressPercentage == (int)_ObjectFactory.BookType.CASHBALANCE)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.CASHBALANCE.ToString());
                }
            }
            else if (e.ProgressPercentage == (int)_ObjectFactory.BookType.StockBalance)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.StockBalance.ToString());
                }
            }
            else if (e.ProgressPercentage == (int)_ObjectFactory.BookType.PositionReport)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.PositionReport.ToString());
                }
            }
            else if (e.ProgressPercentage == (int)_ObjectFactory.BookType.MarginReport)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.MarginReport.ToString());
                }
            }
            // The statements' refresh (their headers' book types), read likewise under the names
            // of their requests.
            _ObjectFactory.BookType Request;
            // Casting an int to the enum never fails, so an unknown code just reaches the default
            // case. For example, a BookStockStmt code is reported as the string "StockStatement",
            // not "BookStockStmt".
            switch ((_ObjectFactory.BookType)e.ProgressPercentage)
            {
                case _ObjectFactory.BookType.BookStockStmt: Request = _ObjectFactory.BookType.StockStatement; break;
                case _ObjectFactory.BookType.BookPayInPayOut: Request = _ObjectFactory.BookType.StockPayInPayOut; break;
                case _ObjectFactory.BookType.BookMyHoldings: Request = _ObjectFactory.BookType.DPHolding; break;
                case _ObjectFactory.BookType.CASHSTATEMENT: Request = _ObjectFactory.BookType.CashStatement; break;
                case _ObjectFactory.BookType.CashStement: Request = _ObjectFactory.BookType.CashTransferQuery; break;
                case _ObjectFactory.BookType.MarginLimitOrder: Request = _ObjectFactory.BookType.MarginStatement; break;
                case _ObjectFactory.BookType.SERIES_SEARCH: Request = _ObjectFactory.BookType.StockTransferQuery; break;
                case _ObjectFactory.BookType.STOCK_TRANSFER: Request = _ObjectFactory.BookType.StockTransfer; break;
                case _ObjectFactory.BookType.GetInvestorMappingDetails: Request = _ObjectFactory.BookType.InvestorMappingDetails; break;
                // No notification is raised for codes outside this table, so Request is always
                // assigned when the call below runs.
                default: return;
            }
            if (_processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, Request.ToString());
            }
        }

        //Market Depth
        private void Depth_OperationCompleted(_ObjectFactory.BaseObject Item, string Type)
        {
            // The item and type from the depth control are passed on unchanged, with no
            // translation of the type string.
            if (_processCompleted != null)
            {
                _processCompleted(Item, Type);
            }
        }

        //Market News
        private void MKTNews_ProcessCompleted(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage is not checked here, so every progress report from the news
            // component is reported as MarketNews.
            if (_processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.MarketNews.ToString());
            }
        }

        /// <summary>
        /// Forwards the news component's own item and type unchanged, unlike the progress handler
        /// above, which always uses MarketNews.
        /// </summary>
        private void MKTNews_OperationCompleted(_ObjectFactory.BaseObject Item, string Type)
        {
            if (_processCompleted != null)
            {
                _processCompleted(Item, Type);
            }
        }

        //Grid Event
        private void UI_OperationCompleted(_ObjectFactory.BaseObject Item, string Type)
        {
            // Type must be non-null whenever a subscriber is set, because Equals is called on it.
            // The comparison is ordinal and case-sensitive, so "weburlreq" would be forwarded as
            // an ordinary type.
            if (_processCompleted != null)
            {
                // A web link request is opened here and not forwarded to _processCompleted, and it is handled
                // only while _processCompleted is set.
                if (Type.Equals("WEBURLREQ"))
                {
                    // The item's APITopic field is what gets handed to ProcessWebLink.
                    ProcessWebLink(Item.APITopic);
                }
                else
                {
                    _processCompleted(Item, Type);
                }
            }
        }

        //Query Book Event
        private void QueryOB_ProcessCompleted(object sender, ProgressChangedEventArgs e)
        {
            // These are independent if statements, not an else-if chain, so each test runs for
            // every event. A code that matches none of them produces no call.
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.GreetingQuery)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.GreetingQuery.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.Announcement)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.Announcement.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.AccountQuickInformation)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.AccountQuickInformation.ToString());
                }
            }

            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.Favorite)
            {
                    if (_processCompleted != null)
                    {
                        _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.Favorite.ToString());
                    }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.CashTransaction)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.CashTransaction.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.CashFlow)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.CashFlow.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.CreditCode)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.CreditCode.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.Payment)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.Payment.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.Withdrawal)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.Withdrawal.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.PasswordChange)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.PasswordChange.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.InstrumentMaster)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.InstrumentMaster.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.BrokerMaster)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.BrokerMaster.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.SubAccountMaster)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.SubAccountMaster.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.DALVEVIKCommand)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.DALVEVIKCommand.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.DALVEVIKCommandQuery)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.DALVEVIKCommandQuery.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.FundTransfer)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.FundTransfer.ToString());
                }
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.FundTransferQuery)
            {
                if (_processCompleted != null)
                {
                    _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.FundTransferQuery.ToString());
                }
            }
            // The query books' refresh: the controller reads these under its own book names.
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.ORDERBOOK && _processCompleted != null)
            {
                // The query path reports an ORDERBOOK code as "OrderBook", while
                // ObjStatement_ProcessCompleted reports the same code as "ORDERBOOK". Subscribers
                // tell the two sources apart by this spelling.
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.OrderBook.ToString());
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.TRADEBOOK && _processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.TradeBook.ToString());
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.DEALERORDERBOOK && _processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.DealerQueryOrderBook.ToString());
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.SPREADORDERBOOK && _processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.QuerySpreadOrderBook.ToString());
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.MMQUERYORDERBOOK && _processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.MMOrderBook.ToString());
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.MMQUERYTRADEBOOK && _processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.MMTradeBook.ToString());
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.StrategyOrderBook && _processCompleted != null)
            {
                // A literal string is used here instead of an enum name, so a subscriber must
                // compare against exactly "STRATEGYORDERBOOK".
                _processCompleted((_ObjectFactory.BaseObject)sender, "STRATEGYORDERBOOK");
            }
            // The routed order and trade books (SORTransactionBooks) ask as their own books.
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.OB && _processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.SORQueryOrderBook.ToString());
            }
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.TB && _processCompleted != null)
            {
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.SORQueryTradeBook.ToString());
            }
            // The trades cancellation screen lists the trades of the trade book's query.
            if (e.ProgressPercentage == (int)_ObjectFactory.BookType.TRADECANCELLATION && _processCompleted != null)
            {
                // This sends the same type string as the TRADEBOOK branch above, so a subscriber
                // cannot tell the two codes apart by type alone.
                _processCompleted((_ObjectFactory.BaseObject)sender, _ObjectFactory.BookType.TradeBook.ToString());
            }
        }

        #region Start and Login Related

        /// <summary>
        /// The settings panel is collapsed and the form recentered before the request is raised.
        /// The logoff flag and the logged-on status are cleared first, so whatever handles "Logon"
        /// sees them reset. The request carries an empty BaseObject.
        /// </summary>
        private void m_ObjLogon_OnLogonClicked(object sender, EventArgs e)
        {
            DoUpdateFenbeNorLogInfo = true;
            ObjLogon.Width = m_ObjLogon.Width;
            m_ObjLogonSettings.Visible = false;
            CenterToForm(this, ObjLogon);
            FenbeNor.CacheManager.CacheManager.LogoffRequested = false;
            FenbeNor.CacheManager.CacheManager.UserContext.UserLoggedOnStatus = null;
            if (_processCompleted != null)
            {
                _processCompleted(new _ObjectFactory.BaseObject(), "Logon");
            }
        }

        /// <summary>
        /// The code of the logon's OTP step: the second level password when the logon reply asked
        /// for it (OTP status T), else the one-time password.
        /// </summary>
        private void m_ObjLogon_OnOTPLogonClicked(object sender, EventArgs e)
        {
            if (_processCompleted != null)
            {
                // The 'as' cast gives null instead of throwing when sender is not a BaseObject,
                // unlike the explicit casts in the book handlers.
                _processCompleted(sender as _ObjectFactory.BaseObject, FenbeNor.CacheManager.CacheManager.UserContext.OTPResponseStatus == FenbeNor.CacheManager.AppConstants.LOGON_OTPSLP ? FenbeNor.CacheManager.AppConstants.SLVLOTPQ : FenbeNor.CacheManager.AppConstants.OTPASSRQ);
            }
        }

        private void m_ObjLogon_OnGenerateOTPClicked(object sender, EventArgs e)
        {
            if (_processCompleted != null)
            {
                // Raises the OTP-generation request through the same delegate, using the same
                // null-tolerant cast of sender.
                _processCompleted(sender as _ObjectFactory.BaseObject, FenbeNor.CacheManager.AppConstants.OTPGENQ);
            }
        }

        private void ObjLogon_Load(object sender, EventArgs e)
        {
            // The host form starts at the logon control's exact size, so the width equals
            // m_ObjLogon.Width whenever the settings panel is hidden. The settings toggle depends
            // on that.
            ObjLogon.Width = m_ObjLogon.Width;
            ObjLogon.Height = m_ObjLogon.Height;
            CenterToForm(this, ObjLogon);
        }

        /// <summary>
        /// Cancel undoes what the settings toggle did: the width goes back to the logon control's
        /// and the settings panel is hidden. SetServerIP is then called only when the logon control
        /// exists and is visible.
        /// </summary>
        private void m_ObjLogonSettings_OnCancelSettingClicked(object sender, EventArgs e)
        {
            ObjLogon.Width = m_ObjLogon.Width;
            m_ObjLogonSettings.Visible = false;
            CenterToForm(this, ObjLogon);

            if (m_ObjLogon != null && m_ObjLogon.Visible == true)
            {
                this.m_ObjLogon.SetServerIP();
            }
        }

        /// <summary>
        /// Opening the settings: the panel is placed at the current right edge before the width
        /// grows, so it sits just right of the logon control. Example: logon 400 wide, settings 300
        /// wide gives the panel x=400 and a host 700 wide, which is then recentered. A second click
        /// restores width 400.
        /// </summary>
        private void m_ObjLogon_OnSettingsClicked(object sender, EventArgs e)
        {
            if (m_ObjLogonSettings.Visible == false)
            {
                m_ObjLogonSettings.Visible = true;
                m_ObjLogonSettings.Location = new Point(ObjLogon.Width, 0);
                ObjLogon.Width = ObjLogon.Width + m_ObjLogonSettings.Width;
                m_ObjLogonSettings.Visible = true;
                CenterToForm(this, ObjLogon);
            }
            else
            {
                ObjLogon.Width = m_ObjLogon.Width;
                m_ObjLogonSettings.Visible = false;
                CenterToForm(this, ObjLogon);
            }
        }

        /// <summary>
        /// Focus is set once the form is shown; setting it before the form is visible would have no
        /// effect.
        /// </summary>
        private void ObjLogon_Shown(object sender, EventArgs e)
        {
            if (this.m_ObjLogon != null)
            {
                this.m_ObjLogon.SetFocus();
            }
        }

        private void CenterToForm(Form Parent, Form Item)
        {
            if (Parent != null && Item != null)
            {
                // Horizontal placement is centered, but dividing the height by 1.25 instead of 2
                // raises the item above center. Example: parent 1000x800, item 400x300 gives
                // x=500-200=300 and y=400-240=160. Parent's own Location is not added.
                Item.Location = new Point((Parent.Width / 2) - (Item.Width / 2), (Parent.Height / 2) - (int)(Item.Height / 1.25));
            }
        }

        /// <summary>
        /// Centers within the primary screen's working area using only its width and height, so the
        /// working area's origin is not added.
        /// </summary>
        private void CenterToScreen(Form Item)
        {
            Item.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2);
        }

        /// <summary>
        /// The same arithmetic as the Form overload, but it sets the panel's FloatLocation, which
        /// matters only while the panel is floating.
        /// </summary>
        private void CenterToScreen(DockPanel Item)
        {
            Item.FloatLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2);
        }

        /// <summary>
        /// Treats the current FloatLocation as an offset and adds the origin of the screen under
        /// the cursor. Example: a monitor at X=1920 and FloatLocation (100,50) gives (2020,50).
        /// Each call adds the origin again, so calling it twice on a non-primary screen moves the
        /// panel twice.
        /// </summary>
        private void ResetPanelLocation(DockPanel Item)
        {
            try
            {
                if (Item != null)
                {
                    int x = 0;
                    int y = 0;
                    // When no screen is returned, the offset is taken from this form's own
                    // location instead.
                    if (Screen.FromPoint(Cursor.Position) != null)
                    {
                        x = Screen.FromPoint(Cursor.Position).Bounds.Location.X + Item.FloatLocation.X;
                        y = Screen.FromPoint(Cursor.Position).Bounds.Location.Y + Item.FloatLocation.Y;
                    }
                    else
                    {
                        x = this.Location.X + Item.FloatLocation.X;
                        y = this.Location.Y + Item.FloatLocation.Y;
                    }
                    Item.FloatLocation = new Point(x, y);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Centers the form within the full Bounds, not the working area, of the screen under the
        /// cursor. Example: a screen at (1920,0) sized 1920x1080 and a form of 800x600 gives
        /// Left=1920+560=2480 and Top=240.
        /// </summary>
        private void ResetFormLocation(Form form)
        {
            try
            {
                if (form != null)
                {
                    /// The screen under the system cursor.
                    Screen screen = Screen.FromPoint(Cursor.Position);

                    if (screen != null)
                    {
                        Point ScreenLocation = screen.Bounds.Location;
                        Size ScreenSize = screen.Bounds.Size;

                        // StartPosition is set to Manual so that showing the form keeps the Left
                        // and Top set here.
                        form.StartPosition = FormStartPosition.Manual;
                        form.Left = ScreenLocation.X + ((ScreenSize.Width / 2) - (form.Size.Width / 2));
                        form.Top = ScreenLocation.Y + ((ScreenSize.Height / 2) - (form.Size.Height / 2));
                    }
                    else
                    {
                        form.StartPosition = FormStartPosition.Manual;
                        // With no screen found, placement is left to the shared CenterToScreen
                        // extension, still under Manual start position.
                        _ObjectFactory.Extensions.CenterToScreen(form);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion Start and Login Related

        #region MarketWatch Link Load Script 

        /// <summary>
        /// Unloading goes through the same path as loading; the Mode string tells _marketWatchLoad which action
        /// to take.
        /// </summary>
        private void UnLoadScripts(object sender, ThreadSafeBindingList<_ObjectFactory.InstrumentMaster> source, string Mode)
        {
            MarketktWatch_LoadScript(sender, source, Mode);
        }

        /// <summary>
        /// Sender, the instrument list and Mode reach _marketWatchLoad unchanged. Nothing happens
        /// when no handler is set.
        /// </summary>
        private void MarketktWatch_LoadScript(object sender, ThreadSafeBindingList<_ObjectFactory.InstrumentMaster> source, string Mode)
        {
            try
            {
                // Exceptions from the _marketWatchLoad handler are logged rather than raised, so a failing
                // subscriber cannot break the market-watch control.
                if (_marketWatchLoad != null)
                {
                    _marketWatchLoad(sender, source, Mode);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion MarketWatch Load Script

        #region Market Watch

        /// <summary>
        /// Works only on the active document, and only when that document hosts a TxWorkspace. Each
        /// dock panel's first control gets the instrument if it is one of four known types. Type is
        /// also compared with an order entry's LinkColor, so here it carries a link color rather
        /// than a book name.
        /// </summary>
        private void ObjMktWatch_LinkWindow(_ObjectFactory.BaseObject Item, string Type)
        {
            try
            {
                string Key = null;

                if ((this.viewWorkspace.Documents.Count > 0) && (this.viewWorkspace.ActiveDocument != null))
                {
                    TxWorkspace WS = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    if (WS != null)
                    {
                        foreach (DockPanel pnl in WS.DockControlManager.Panels)
                        {
                            try
                            {
                                // Controls[0] throws on an empty container, and so does the
                                // InstrumentMaster cast when Item is another type. The empty catch
                                // skips that panel and goes on to the next one.
                                if (pnl.ControlContainer.Controls[0] != null)
                                {
                                    StripMarketDepth obj = pnl.ControlContainer.Controls[0] as StripMarketDepth;
                                    if (obj != null)
                                    {
                                        obj.FillSelectedRow((_ObjectFactory.InstrumentMaster)Item, Type);
                                    }

                                    TransactionBooks tbObj = pnl.ControlContainer.Controls[0] as TransactionBooks;
                                    if (tbObj != null)
                                    {
                                        tbObj.ApplySyncLinkFilter((_ObjectFactory.InstrumentMaster)Item, Type);
                                    }

                                    FenbeNor.BaseUI.Query.MarketNews MarkNewsObj = pnl.ControlContainer.Controls[0] as FenbeNor.BaseUI.Query.MarketNews;
                                    if (MarkNewsObj != null)
                                    {
                                        MarkNewsObj.ApplySyncLinkFilter((_ObjectFactory.InstrumentMaster)Item, Type);
                                    }

                                    FenbeNor.BaseUI.Market.Positions MarketPos = pnl.ControlContainer.Controls[0] as FenbeNor.BaseUI.Market.Positions;
                                    if (MarketPos != null)
                                    {
                                        MarketPos.ApplySyncLinkFilter((_ObjectFactory.InstrumentMaster)Item, Type);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        // The order-entry key comes from the cached market-watch selection, not
                        // from the Item argument. The products BILL, ZBOND and CORPBOND share a
                        // key of ExDestination plus "_DEBT"; every other product uses
                        // Exchange_Product. The comparisons are case-sensitive, and a null Product
                        // throws into the outer catch.
                        if (FenbeNor.CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product.Equals("BILL") || FenbeNor.CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product.Equals("ZBOND") || FenbeNor.CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product.Equals("CORPBOND"))
                        {
                            Key = FenbeNor.CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExDestination + "_DEBT";
                        }
                        else
                        {
                            Key = FenbeNor.CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Exchange_Product;
                        }

                        // The 'as' cast gives null when the cached entry is not an OrderEntry, and
                        // nothing more is done in that case.
                        FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry objOE = FenbeNor.CacheManager.CacheManager.OrderEntry[Key] as FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry;
                        // Only an order entry whose LinkColor exactly equals Type is filled; an
                        // empty LinkColor never matches.
                        if (objOE != null && !string.IsNullOrEmpty(objOE.LinkColor) && string.Equals(objOE.LinkColor, Type))
                        {
                            objOE.FillSelectedRow_Link((_ObjectFactory.InstrumentMaster)Item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void ObjMktWatch_ScriptEvent(string Script, string Mode)
        {
            if (_processCompleted != null)
            {
                // A fresh BaseObject carries only the script in APITopic; Mode becomes the type
                // string passed to _processCompleted.
                _ObjectFactory.BaseObject Item = new _ObjectFactory.BaseObject();
                Item.APITopic = Script;
                // The subscriber gets the new item, so the script reaches it only through
                // APITopic.
                _processCompleted(Item, Mode);
                Item = null;
            }
        }

        #endregion Marketwatch

        #region Other

        /// <summary>
        /// Returns null for names that UIMaster marks as MultipleInstance, so an existing panel is
        /// never reused for them. If the name is not in UIMaster, caption stays "Caption", and any
        /// panel whose text starts with "Caption" can match.
        /// </summary>
        private DockPanel FindPanel(TxWorkspace WS, string Name)
        {
            DockPanel dockPnl = null;
            try
            {
                string caption = "Caption";
                if (FenbeNor.CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey(Name))
                {
                    caption = FenbeNor.CacheManager.CacheManager.UIMasterDB.UIMaster[Name].DisplayName;
                    if (FenbeNor.CacheManager.CacheManager.UIMasterDB.UIMaster[Name].MultipleInstance)
                    {
                        return null;
                    }
                }

                foreach (DockPanel pnl in WS.DockControlManager.Panels)
                {
                    // The first panel in collection order wins. Because StartsWith is one of the
                    // tests, a DisplayName of "Order Book" also matches a panel titled "Order Book
                    // 2".
                    if (pnl.Name.Equals(Name) || pnl.Text.Equals(Name) || pnl.Text.Equals(caption) || pnl.Text.StartsWith(caption))
                    {
                        dockPnl = pnl;
                        break;
                    }
                }

                if (dockPnl != null)
                {
                    // Removing the handler before adding it keeps repeated lookups of the same
                    // panel from subscribing twice; removing a handler that is not attached does
                    // nothing. If Parent access throws, the exception is logged but the found
                    // panel is still returned.
                    dockPnl.Parent.LocationChanged -= new EventHandler(_panel_LocationChanged);
                    dockPnl.Parent.LocationChanged += new EventHandler(_panel_LocationChanged);

                    dockPnl.Parent.SizeChanged -= new EventHandler(_panel_SizeChanged);
                    dockPnl.Parent.SizeChanged += new EventHandler(_panel_SizeChanged);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return dockPnl;
        }

        /// <summary>
        /// Matches Form.Name case-insensitively across Application.OpenForms and returns the first
        /// match as object. It returns null when nothing matches, and any exception is swallowed.
        /// </summary>
        public object LocateForm(string FormName)
        {
            object obj = null;
            try
            {
                //FormCollection  : is a collection of Forms.
                foreach (Form tempForm in Application.OpenForms)
                {
                    if (tempForm.Name.Equals(FormName, StringComparison.OrdinalIgnoreCase))
                    {
                        obj = tempForm;
                        break;
                    }
                }
            }
            catch
            {
            }
            return obj;
        }

        /// <summary>
        /// Returns the first panel whose first control is a StripMarketDepth that reports the
        /// symbol as found. An empty container throws out of the whole loop, not just one panel, so
        /// the search ends with null and the exception is logged.
        /// </summary>
        private DockPanel FindMarketDepthPanel(TxWorkspace WS, string Caption)
        {
            DockPanel dockPnl = null;
            try
            {
                StripMarketDepth objDepth;
                foreach (DockPanel pnl in WS.DockControlManager.Panels)
                {
                    if (pnl.ControlContainer != null && pnl.ControlContainer.Controls[0] != null)
                    {
                        objDepth = pnl.ControlContainer.Controls[0] as StripMarketDepth;
                        if (objDepth != null && objDepth.IsSymbolFound(Caption))
                        {
                            dockPnl = pnl;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return dockPnl;
        }

        /// <summary>
        /// A Name match counts whatever the panel's visibility. A Text match counts only when the
        /// panel is Visible or AutoHide, so hidden panels are found by name alone. Unlike
        /// FindPanel, there is no UIMaster caption lookup, MultipleInstance check or event wiring.
        /// </summary>
        private DockPanel FindPanelInTabbedPanel(TxWorkspace WS, string Name)
        {
            DockPanel dockPnl = null;
            try
            {
                foreach (DockPanel pnl in WS.DockControlManager.Panels)
                {
                    if (pnl.Name.Equals(Name) || (pnl.Text.Equals(Name) && (pnl.Visibility == DockVisibility.Visible || pnl.Visibility == DockVisibility.AutoHide)))
                    {
                        dockPnl = pnl;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return dockPnl;
        }

        #endregion Other
    }
}
