/*
 * Builds, fills and clears the main form's status bar and runs the steps that follow a successful
 * logon. CreateStatusBarNew creates each bar item once, keeps it in a field and links it again on
 * later calls, then fills the captions from CacheManager state such as the user context, market
 * board statistics and SSL info. ClearStatusBar blanks those same fields and removes every link,
 * so the two calls alternate. Clicking the connection item's picture opens the server certificate,
 * and UpdateConnectionSuperToolTip rebuilds its tooltip from the active server config.
 * IsPasswordAuthenticated puts a modal password prompt in front of investors, and
 * PasswordExpiresInformation runs the logon sequence under a wait form. Each method catches and
 * logs its own exceptions instead of throwing them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Interfaces;
using Microsoft.Win32;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.BaseUI.DALVEVIK.Common;
using System.Diagnostics;
using Dapfor.Net.Data;
using System.Linq;
using System.ComponentModel;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, IUIManager
    {
        #region Status Bar Items
        /// <summary>
        /// Created Status Bar Dynamicaly
        /// </summary>
        /// <param name="ItemStatus"></param>
        public void CreateStatusBarNew(RibbonStatusBar ItemStatus)
        {
            // The flag is cleared before anything is built, so it stays false even when a later
            // step throws and the catch below ends the method early.
            DoUpdateFenbeNorLogInfo = false;
            try
            {
                // Items are created only on the first call and kept in fields. On later calls,
                // such as after ClearStatusBar has removed every link, the same objects are linked
                // again, so they keep their Ids, fonts and colours.
                if (_barUSER == null)
                {
                    _barUSER = new BarButtonItem();
                    // The order of the Add calls in this method sets the order of the links in the
                    // status bar's collection.
                    ItemStatus.ItemLinks.Add(_barUSER);
                    _barUSER.Alignment = BarItemLinkAlignment.Left;
                    _barUSER.Id = 1;
                    _barUSER.Name = "USER";
                }
                else
                {
                    // Unlike the items below, the user item is linked again only when the bar has
                    // no links at all, which is the state ClearStatusBar leaves it in.
                    if (ItemStatus.ItemLinks.Count == 0)
                    {
                        ItemStatus.ItemLinks.Add(_barUSER);
                    }
                }
                if (_barACTIVE == null)
                {
                    _barACTIVE = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barACTIVE);
                    _barACTIVE.Alignment = BarItemLinkAlignment.Left;
                    _barACTIVE.Id = 2;
                    _barACTIVE.Name = "ACTIVE";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barACTIVE);
                }

                if (_barMODE == null)
                {
                    _barMODE = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barMODE);
                    _barMODE.Alignment = BarItemLinkAlignment.Left;
                    _barMODE.Id = 3;
                    _barMODE.Name = "MODE";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barMODE);
                }

                if (_barTURNOVER == null)
                {
                    _barTURNOVER = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barTURNOVER);
                    _barTURNOVER.Alignment = BarItemLinkAlignment.Left;
                    // The font keeps the item's current family and is bold and one size unit
                    // smaller, so a 9 point default gives 8 point bold. The gainer, loser and
                    // unchanged items follow the same rule.
                    _barTURNOVER.Appearance.Font = new System.Drawing.Font(_barTURNOVER.Font.FontFamily, _barTURNOVER.Font.Size - 1, System.Drawing.FontStyle.Bold);
                    _barTURNOVER.Id = 4;
                    _barTURNOVER.Name = "TURNOVER";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barTURNOVER);
                }

                if (_barGAINER == null)
                {
                    _barGAINER = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barGAINER);
                    _barGAINER.Alignment = BarItemLinkAlignment.Left;
                    _barGAINER.Appearance.Font = new System.Drawing.Font(_barGAINER.Font.FontFamily, _barGAINER.Font.Size - 1, System.Drawing.FontStyle.Bold);
                    // Gainers are drawn in light green and losers, below, in orange-red. Turnover
                    // and unchanged keep the default colour.
                    _barGAINER.Appearance.ForeColor = System.Drawing.Color.LightGreen;
                    _barGAINER.Id = 5;
                    _barGAINER.Name = "GAINER";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barGAINER);
                }

                if (_barLOSER == null)
                {
                    _barLOSER = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barLOSER);
                    _barLOSER.Alignment = BarItemLinkAlignment.Left;
                    _barLOSER.Appearance.Font = new System.Drawing.Font(_barLOSER.Font.FontFamily, _barLOSER.Font.Size - 1, System.Drawing.FontStyle.Bold);
                    _barLOSER.Appearance.ForeColor = System.Drawing.Color.OrangeRed;
                    _barLOSER.Id = 6;
                    _barLOSER.Name = "LOSER";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barLOSER);
                }

                if (_barUNCHANGED == null)
                {
                    _barUNCHANGED = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barUNCHANGED);
                    _barUNCHANGED.Alignment = BarItemLinkAlignment.Left;
                    _barUNCHANGED.Appearance.Font = new System.Drawing.Font(_barUNCHANGED.Font.FontFamily, _barUNCHANGED.Font.Size - 1, System.Drawing.FontStyle.Bold);
                    _barUNCHANGED.Id = 7;
                    _barUNCHANGED.Name = "UNCHANGED";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barUNCHANGED);
                }

                if (_barClock == null)
                {
                    _barClock = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barClock);
                    _barClock.Alignment = BarItemLinkAlignment.Left;
                    _barClock.Id = 8;
                    _barClock.Name = "Clock";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barClock);
                }

                if (_barCOMPANY == null)
                {
                    _barCOMPANY = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barCOMPANY);
                    _barCOMPANY.Alignment = BarItemLinkAlignment.Left;
                    _barCOMPANY.Id = 9;
                    _barCOMPANY.Name = "COMPANY";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barCOMPANY);
                }

                if (_barPhaseStatus == null)
                {
                    _barPhaseStatus = new BarButtonItem();
                    ItemStatus.ItemLinks.Add(_barPhaseStatus);
                    _barPhaseStatus.Alignment = BarItemLinkAlignment.Left;
                    _barPhaseStatus.Id = 10;
                    _barPhaseStatus.Name = "PhaseStatus";
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_barPhaseStatus);
                }

                if (_connectionStatus == null)
                {
                    _connectionStatus = new BarEditItem();
                    // The true argument starts a new group at this link. The else branch passes
                    // the same arguments when it links the item again.
                    ItemStatus.ItemLinks.Add(_connectionStatus, true, "Connection State");
                    _connectionStatus.Alignment = BarItemLinkAlignment.Right;
                    _connectionStatus.Caption = "";

                    // repositoryItemPictureEdit1 is a form-level repository item that draws
                    // EditValue as an image. Its background follows the bar and its context menu
                    // is switched off.
                    repositoryItemPictureEdit1.UseParentBackground = true;
                    _connectionStatus.Edit = repositoryItemPictureEdit1;
                    repositoryItemPictureEdit1.ShowMenu = false;
                    _connectionStatus.AutoFillWidth = true;
                    _connectionStatus.Id = 49;
                    _connectionStatus.Name = "CONNECTIONSTATUS";
                    // The click handler is attached only when the item is first built, so linking
                    // it again on later calls does not attach the handler twice.
                    repositoryItemPictureEdit1.Click += new EventHandler(ConnectionStatusClicked);
                }
                else
                {
                    ItemStatus.ItemLinks.Add(_connectionStatus, true, "Connection State");
                }

                // Visibility is set on every call, whether the item is new or reused.
                _connectionStatus.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

                // Image indexes 11, 76 and 53 are set again on every call because ClearStatusBar
                // resets them to -1, which shows no image.
                _barUSER.ImageIndex = 11;
                // An ampersand in a bar caption marks a mnemonic, so each one is doubled to show
                // it literally. For example, 'A & B' is stored as 'A && B' and displays as 'A &
                // B'.
                _barUSER.Caption = CacheManager.CacheManager.UserContext.UserName.Replace("&", "&&");
                _barACTIVE.Caption = CacheManager.CacheManager.UserContext.UserStatus.Replace("&", "&&");

                _barMODE.ImageIndex = 76;
                // Only the first letter of the feed mode's enum name is shown, so
                // PriceFeedMode.REQUESTRESPONSE gives 'R'.
                _barMODE.Caption = CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag.ToString().Substring(0, 1);
                // The format string is built at run time by putting ActiveLanguage.QtyFormat in
                // front of a final 0. For example, a QtyFormat of '#,##' gives '{0:#,##0}', and a
                // turnover of 1234567 then shows as 'Turnover : 1,234,567' in a culture that
                // groups with commas. The three counts below use the same pattern.
                _barTURNOVER.Caption = string.Format("Turnover : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.TotalTurnover);
                _barGAINER.Caption = string.Format("Gainer : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.Gainers);
                _barLOSER.Caption = string.Format("Loser : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.Losers);
                _barUNCHANGED.Caption = string.Format("Unchanged : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.Unchanged);
                // The clock caption goes through Invoke when the call comes from another thread.
                // Only this caption and the SSL image below are marshalled; the captions above are
                // set on the calling thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        _barClock.Caption = string.Empty;
                    }));
                }
                else
                {
                    _barClock.Caption = string.Empty;
                }
                _barCOMPANY.Caption = CacheManager.CacheManager.UserContext.ParticipantName.Replace("&", "&&");

                _barPhaseStatus.ImageIndex = 53;
                _barPhaseStatus.Caption = "Phase Status";

                // The SSL image is chosen on each call from SocketSSLInfo.IsSSLEnabled, on the
                // status bar's own thread. Both branches make the same choice.
                if (ItemStatus.InvokeRequired)
                {
                    ItemStatus.Invoke(new MethodInvoker(delegate()
                    {
                        if (CacheManager.CacheManager.SocketSSLInfo.IsSSLEnabled)
                        {
                            _connectionStatus.EditValue = FenbeNor.BaseUIManager.Properties.Resources.SSLEnabled;
                        }
                        else
                        {
                            _connectionStatus.EditValue = FenbeNor.BaseUIManager.Properties.Resources.SSLDisabled;
                        }
                    }));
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
                }

            }
            catch (Exception ex)
            {
                // A failure is only logged, so the bar can be left with only some items linked or
                // some captions filled.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void UpdateConnectionSuperToolTip()
        {
            try
            {
                // Nothing happens until CreateStatusBarNew has built the connection item.
                if (_connectionStatus != null)
                {
                    // The old tooltip is reset before a new one is built, so each call replaces
                    // the content instead of adding to it.
                    _connectionStatus.ResetSuperTip();

                    DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
                    DevExpress.Utils.SuperToolTipSetupArgs superToolTipSetupArgs1 = new DevExpress.Utils.SuperToolTipSetupArgs();

                    // The title joins the language resource's connected-to text and the active
                    // server's display name. The body joins its address and port with ' : '.
                    // GetActiveConfig is called for each of the three values, and any exception
                    // from these lookups goes to the catch, leaving the tip already reset and not
                    // replaced.
                    superToolTipSetupArgs1.Title.Text = string.Format("{0} : {1}", CacheManager.CacheManager.LanguageResource.GetString("STRCONNECTEDTO"), CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig().DisplayName);
                    superToolTipSetupArgs1.Contents.Text = string.Format("{0} : {1}", CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig().IPAddress, CacheManager.CacheManager.ServerConfigMaster.GetActiveConfig().Port);
                    superToolTipSetupArgs1.Contents.Image = null;
                    superToolTip1.Setup(superToolTipSetupArgs1);

                    _connectionStatus.SuperTip = superToolTip1;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// View Selected Server Certificate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectionStatusClicked(object sender, EventArgs e)
        {
            try
            {
                // Nothing is shown when SSL is off or no certificate has been stored, so a click
                // then has no effect.
                if (CacheManager.CacheManager.SocketSSLInfo.IsSSLEnabled && CacheManager.CacheManager.SocketSSLInfo.Certificate != null) 
                {
                    // The stored certificate is wrapped in X509Certificate2 because the Windows
                    // certificate dialog takes that type.
                    System.Security.Cryptography.X509Certificates.X509Certificate2 _cert2 = new System.Security.Cryptography.X509Certificates.X509Certificate2(CacheManager.CacheManager.SocketSSLInfo.Certificate);

                    // The dialog is modal and owned by this form's handle, so it is shown on the
                    // UI thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            System.Security.Cryptography.X509Certificates.X509Certificate2UI.DisplayCertificate(_cert2, this.Handle);
                        }));
                    }
                    else
                    {
                        System.Security.Cryptography.X509Certificates.X509Certificate2UI.DisplayCertificate(_cert2, this.Handle);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Clear all Status Bar Items
        /// </summary>
        private void ClearStatusBar()
        {
            try
            {
                // Each field is checked for null because this can run before CreateStatusBarNew
                // has ever built the items.
                if (_barUSER != null)
                {
                    _barUSER.Caption = string.Empty;
                    // An index of -1 removes the image. CreateStatusBarNew sets the index again.
                    _barUSER.ImageIndex = -1;
                }

                if (_barACTIVE != null)
                {
                    _barACTIVE.Caption = string.Empty;
                }

                if (_barCOMPANY != null)
                {
                    _barCOMPANY.Caption = string.Empty;
                }

                if (_barMODE != null)
                {
                    _barMODE.Caption = string.Empty;
                    _barMODE.ImageIndex = -1;
                }

                if (_barTURNOVER != null)
                {
                    _barTURNOVER.Caption = string.Empty;
                }

                if (_barGAINER != null)
                {
                    _barGAINER.Caption = string.Empty;
                }

                if (_barLOSER != null)
                {
                    _barLOSER.Caption = string.Empty;
                }

                if (_barUNCHANGED != null)
                {
                    _barUNCHANGED.Caption = string.Empty;
                }

                if (_barClock != null)
                {
                    _barClock.Caption = string.Empty;
                }

                if (_barPhaseStatus != null)
                {
                    _barPhaseStatus.Caption = string.Empty;
                    _barPhaseStatus.ImageIndex = -1;
                }

                if (_connectionStatus != null)
                {
                    _connectionStatus.Caption = string.Empty;
                    // Setting EditValue to null removes the SSL image from the picture edit.
                    _connectionStatus.EditValue = null;
                }
                // The links are removed, but the item objects stay in their fields, so the next
                // CreateStatusBarNew reuses them instead of creating new ones.
                ribbonStatusBar.ItemLinks.Clear();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Process

        /// <summary>
        /// Process Authentication
        /// </summary>
        /// <returns></returns>
        public bool IsPasswordAuthenticated()
        {
            // The value starts as true, so the caller gets true in three cases: the user is
            // already authenticated, the user is not an investor, or an exception is thrown before
            // the prompt's outcome is read.
            bool _isValid = true;
            try
            {
                if (this.InvokeRequired)
                {
                    // When called off the UI thread, the check runs again on the UI thread and
                    // that call's result is returned.
                    _isValid = (bool)this.Invoke(new InvokeProcessCallbackBoolean(this.IsPasswordAuthenticated));
                }
                else if (!CacheManager.CacheManager.IsAuthenticated && CacheManager.CacheManager.IsInvestor) //Password Auth Requird ONlY For INVESTOR
                {
                    // A borderless dialog that does not appear in the taskbar is built around the
                    // PasswordAuthentication control. It is 40 wider than the control and a fixed
                    // 90 high.
                    TxForm passwordForm = new TxForm();
                    FenbeNor.BaseUI.Common.PasswordAuthentication passAuthen = new FenbeNor.BaseUI.Common.PasswordAuthentication();
                    passwordForm.FormBorderStyle = FormBorderStyle.None;
                    passwordForm.KeyPreview = true;
                    // KeyPreview lets ObjForm_KeyUp see key presses before the hosted control
                    // does.
                    passwordForm.KeyUp += new System.Windows.Forms.KeyEventHandler(ObjForm_KeyUp);
                    passwordForm.Size = new Size(passAuthen.Width + 40, 90);
                    passwordForm.ControlBox = false;
                    passwordForm.StartPosition = FormStartPosition.CenterScreen;
                    passwordForm.Controls.Add(passAuthen);
                    passwordForm.ShowInTaskbar = false;
                    passAuthen.Dock = DockStyle.Fill;
                    passwordForm.LookAndFeel.UseDefaultLookAndFeel = true;
                    // The prompt takes the skin of the current theme.
                    passwordForm.LookAndFeel.SetSkinStyle(CacheManager.CacheManager.CurrentTheme.ThemeName);
                    // Any process splash is closed first so it cannot cover the modal prompt.
                    CloaseProcessSpashForm();
                    // ShowDialog blocks until the prompt closes. The outcome is then read from
                    // CacheManager.IsAuthenticated, not from the dialog result.
                    passwordForm.ShowDialog(this);
                    if (CacheManager.CacheManager.IsAuthenticated)
                    {
                        _isValid = true;
                    }
                    else
                    {
                        // The splash is closed again before the stop message is shown, and false
                        // goes back to the caller.
                        CloaseProcessSpashForm();
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Authorization Required To View This Screen", "Password Authentication", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        _isValid = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _isValid;
        }

        /// <summary>
        /// As Soon as Application Loaded - Process this Idle Event to Get Ticker Info As We Have No Ticker Availble to Initilise Feed
        /// </summary>
        private void ProcessDummyTickerRequest()
        {
            try
            {
                //Process Ticker Query as Mode is Request Response - Dummy Ticker Needed to Initialize Market Watch
                if (_marketWatchLoad != null && CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.REQUESTRESPONSE)
                {
                    // At most one instrument is collected: the first one, in the values'
                    // enumeration order, whose status is exactly 'Tradable' and whose lowercased
                    // display name contains '.n'. For example, 'ABC.N' becomes 'abc.n' and
                    // matches, while 'ABC.O' does not. The break ends the scan at that match.
                    var _Nasdaq = new ThreadSafeBindingList<InstrumentMaster>();
                    foreach (InstrumentMaster _item in CacheManager.CacheManager.GetInstrumentMaster.Values)
                    {
                        // Null entries are skipped, but a null StockItemData throws and sends the
                        // method to the catch.
                        if (_item != null
                            && _item.StockItemData.InstrumentStatus=="Tradable"
                            && _item.StockItemData.DisplayName != null && _item.StockItemData.DisplayName.ToLower().Contains(".n"))
                        {
                            _Nasdaq.Add(_item);
                            break;
                        }
                    }

                    // The watch-load event is raised only when a match was found, with a new
                    // object as sender and 'LoadWatch' as the action.
                    if (_Nasdaq.Count > 0)
                        _marketWatchLoad(new object(), _Nasdaq, "LoadWatch");
                }
            }
            catch (Exception ex)
            {
                
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Login Process
        /// 1. Show Password Expiry Count
        /// 2. Create Order Entry and QuickOrderEntry
        /// 3. Create Bulk Alert
        /// 4. Create Market Phase
        /// 5. Enable Workspace and Set Workspace to Last Viewed
        /// 6. Start Idle Timer
        /// 7. Init ticker and its properties and population
        /// </summary>
        public void PasswordExpiresInformation()
        {
            try
            {
                // This runs first, before the splash is closed and before AfterLogonProcess.
                ProcessDummyTickerRequest();
                CloaseProcessSpashForm();
                AfterLogonProcess();// enables the workspace menu
                //Append To Title
                try
                {
                    // Only non-investor users get their name added to the two book menu captions.
                    // For example, a caption 'Order Book' for user 'u1' becomes 'Order Book -
                    // [u1]'. Each call appends to whatever the caption holds at that moment.
                    if (!CacheManager.CacheManager.IsInvestor)
                    {
                        if (ribbon.Items["MNU_LOCALORDERBOOK"] != null)
                            ribbon.Items["MNU_LOCALORDERBOOK"].Caption = string.Format("{0} - [{1}]", ribbon.Items["MNU_LOCALORDERBOOK"].Caption, CacheManager.CacheManager.UserContext.UserName);
                        if (ribbon.Items["MNU_LOCALTRADEBOOK"] != null)
                            ribbon.Items["MNU_LOCALTRADEBOOK"].Caption = string.Format("{0} - [{1}]", ribbon.Items["MNU_LOCALTRADEBOOK"].Caption, CacheManager.CacheManager.UserContext.UserName);
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is logged with its own prefix and does not stop the remaining
                    // logon steps.
                    Log4FenbeNor.LogError("append to title >> " + ex.ToString());
                }
                //1. Show Password Expiry Count
                if (CacheManager.CacheManager.ApplicationSettings.ShowAuxiliaryMessages)
                {
                    // With auxiliary messages on, the expiry count appears in a modal box.
                    // Otherwise it is only queued to the message center as a warning. An expiry of
                    // 5 gives 'Password Expires in 5 day(s)'.
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Password Expires in " + CacheManager.CacheManager.UserContext.PasswordExpiry + " day(s)", "Intellect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Warnings, "Password Expires in " + CacheManager.CacheManager.UserContext.PasswordExpiry + " day(s)");
                }

                // The user's type, office, participant id and name are written to the log for each
                // logon.
                Log4FenbeNor.LogInformation(string.Format("UserContext: UserType = {0}, OfficeID = {1}, ParticipantID = {2} [{3}]",
                    CacheManager.CacheManager.UserContext.UserType, 
                    CacheManager.CacheManager.UserContext.OfficeID, 
                    CacheManager.CacheManager.UserContext.ParticipantID,
                    CacheManager.CacheManager.UserContext.ParticipantName));

                //Init Ticker
                xtraTicker1.InitialiseTickerMap();
                // Both tickers are initialised before either panel is shown or hidden below.
                tickerTape1.InitTickerTape(string.Empty);
                // Only one ticker panel is shown, chosen by the ticker type setting, and the other is
                // hidden, as an earlier logon may have shown it. Both tickers are initialised above.
                if (CacheManager.CacheManager.ApplicationSettings.TickerType == (int)TickerType.SimpleTicker)
                {
                    ShowTickerPanel(true);
                    ShowRollingTickerPanel(false);
                }
                else
                {
                    ShowRollingTickerPanel(true);
                    ShowTickerPanel(false);
                }

                //2.1. Loading OrderEntry and QuickOrderEntry
                SplashScreenManager.ActivateParentOnSplashFormClosing = true;
                TxSplashScreenManager m_ObjSplash = null;
                TxWaitForm m_FrmWaitDialog = new TxWaitForm();
                // The wait form manager is bound to this form. It is shown on the UI thread here
                // and closed near the end, so every step in between runs while the wait form is
                // visible.
                m_ObjSplash = new TxSplashScreenManager(this, m_FrmWaitDialog.GetType(), false, false);
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        m_ObjSplash.ShowWaitForm();
                        m_ObjSplash.SetWaitFormCaption("Loading...");
                        m_ObjSplash.SetWaitFormDescription("Please wait");
                    }));
                }
                else
                {
                    m_ObjSplash.ShowWaitForm();
                    m_ObjSplash.SetWaitFormCaption("Loading...");
                    m_ObjSplash.SetWaitFormDescription("Please wait");
                }

                // The order entry screens must exist before the loop below reads
                // CacheManager.OrderEntry.
                CreateOrderEntry();
                //Retain OfficeCode
                foreach (IOrderEntry item in CacheManager.CacheManager.OrderEntry.Values)
                {
                    // Each entry is cast to Control, and only the two known order entry types call
                    // ProcessRetainOfficeCode. Any other IOrderEntry is skipped, and an entry that
                    // is not a Control throws here.
                    Control _orderEntry = (Control)item;

                    if (_orderEntry is OrderEntry)
                    {
                        (_orderEntry as OrderEntry).ProcessRetainOfficeCode();
                    }
                    else if (_orderEntry is OtherBoardOrderEntry)
                    {
                        (_orderEntry as OtherBoardOrderEntry).ProcessRetainOfficeCode();
                    }
                }

                // This runs before the loop further down that hooks events on
                // ActiveExchangeProduct.
                CacheManager.CacheManager.ProcessActiveExchangeProduct();

                if (CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowMarketPhasePopup)
                {
                    // The market phase popup is created only when the alert settings turn it on.
                    CreateMarketPhase();
                }
                InitMtas();

                //Added For Loading Ticker Suggestions Collection and User Lists
                LoadTickerSymbolLists();

                // The workspace list item is created and made visible before OpenWorkspace runs.
                CreateWSListItem();
                ShowWSListBox(BarItemVisibility.Always);

                OpenWorkspace();

                CreateMarketNews();

                foreach (var _item in CacheManager.CacheManager.ActiveExchangeProduct)
                {
                    if (_item.Active)
                    {
                        // Removing the handler before adding it keeps exactly one subscription per
                        // product, even if this logon sequence runs again. Inactive products are
                        // not hooked.
                        _item.PropertyChanged -= new PropertyChangedEventHandler(ProductMap_PropertyChanged);
                        _item.PropertyChanged += new PropertyChangedEventHandler(ProductMap_PropertyChanged);
                    }
                }// hooking the product active deactivate property changed event
                CreateMarketPhaseToolTip();

                // The idle timer starts only after the screens above have loaded.
                StartIdleTimer();

                //Process Bulk Alert Requests
                if (this._processCompleted != null)
                {
                    // The process-completed event is raised only when it has subscribers, with a
                    // new BaseObject as sender and 'BULKALERTREQ' as the request name.
                    this._processCompleted(new BaseObject(), "BULKALERTREQ");
                }

                // The wait form is closed on the UI thread. If any step above throws, control
                // jumps to the catch, and both this close and WhatsNew are skipped.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        m_ObjSplash.CloseWaitForm();
                    }));
                }
                else
                {
                    m_ObjSplash.CloseWaitForm();
                }

                // This runs last, after the wait form is gone.
                WhatsNew();
            }
            catch (Exception ex)
            {
                // The exception is only logged, and the logon steps after the failing one do not
                // run.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
    }
}
