/*
 * Opens the main form's secondary windows: the logon dialog, the registration info, About and
 * About Workspace dialogs, the ticker settings and customise dialogs, the market news popup and
 * the index statistics docking panel. It also updates the market phase ribbon item when a product
 * map's session changes. Most methods check InvokeRequired and re-run their UI work on the form's
 * thread through Invoke, then close the splash form and show a modal dialog owned by this form.
 * The logon methods share the m_ObjLogon and ObjLogon fields, so CreateLogon must run before
 * ActivateLogon or CloseLogon have anything to act on. Exceptions are logged through Log4FenbeNor
 * and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.CacheManager;
using FenbeNor.Workspace;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.BaseUI.DALVEVIK.Market;
using System.Xml.Serialization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking;
using System.Security.Principal;
using FenbeNor.Interfaces;
using FenbeNor.UIFocusHelper;
using FenbeNor.Graph.UI;
using FenbeNor.Strategies.CacheManager;
using LogonSetting = FenbeNor.BaseUI.Common.LogonSetting;
using IndexIndices = FenbeNor.BaseUI.Market.IndexIndices;
using TickerTapePreference = FenbeNor.BaseUI.DALVEVIK.Market.TickerTapePreference;

namespace FenbeNor.BaseUIManager
{
    /// <summary>
    /// Class to create the Logon window and manager the window operations
    /// </summary>

    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Handles PropertyChanged from a ProductMap. Only "Session" changes are acted on. The
        /// PhaseStatus caption follows only the product map whose Board is "Normal", but the
        /// tooltip is rebuilt for every session change. The event can arrive off the UI thread, so
        /// both updates are marshalled through Invoke when needed.
        /// </summary>
        private void ProductMap_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Changes to any other property are ignored.
                if (e.PropertyName == "Session")
                {
                    // The "as" cast yields null for a sender of another type, and then this block
                    // is skipped. The tooltip refresh below still runs in that case.
                    if (sender as ProductMap != null && (sender as ProductMap).Board == "Normal")
                    {
                        if (this.InvokeRequired)
                        {
                            // Invoke is skipped while the form is disposing, so a late session
                            // event does not marshal into a form that is being torn down.
                            if (!this.Disposing)
                            {
                                MethodInvoker mi = new MethodInvoker(() =>
                                {
                                    // The ribbon is looked up by item key and may have no
                                    // "PhaseStatus" item, so the caption is set only when the
                                    // lookup finds one.
                                    if (ribbon.Items["PhaseStatus"] != null)
                                        ribbon.Items["PhaseStatus"].Caption = (sender as ProductMap).Session;
                                });
                                this.Invoke(mi);
                            }
                        }
                        else
                        {
                            if (ribbon.Items["PhaseStatus"] != null)
                                ribbon.Items["PhaseStatus"].Caption = (sender as ProductMap).Session;
                        }
                    }
                    // The market phase button's tooltip lists the session of every market.
                    if (this.InvokeRequired)
                    {
                        if (!this.Disposing)
                        {
                            this.Invoke(new MethodInvoker(CreateMarketPhaseToolTip));
                        }
                    }
                    else
                    {
                        CreateMarketPhaseToolTip();
                    }
                }
            }
            catch (Exception ex)
            {
                // Swallowing the exception here keeps a failed UI update from propagating back
                // into whatever raised PropertyChanged.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Method to create Logon window.
        /// </summary>
        public virtual DialogResult CreateLogon()
        {
            // Cancel is the default result. It is what the caller gets if building or showing the
            // dialog throws before WindowResponse is read.
            _logonResponse = DialogResult.Cancel;
            try
            {
                if (this.InvokeRequired)
                {
                    // Re-enters CreateLogon on the UI thread. That inner call stores the result in
                    // _logonResponse, and this outer call then returns the same field at the end,
                    // because Invoke's own return value is discarded.
                    this.Invoke(new DisplayDialogCallback(CreateLogon));
                }
                else
                {
                    // Each call builds a new logon control, settings control and host form,
                    // replacing any previous references held in these fields.
                    m_ObjLogon = new FenbeNor.BaseUI.Common.Logon();
                    m_ObjLogonSettings = new LogonSetting();
                    ObjLogon = new TxForm();
                    ObjLogon.Text = "Logon";
                    ObjLogon.ShowInTaskbar = false;
                    m_ObjLogon.SetLastLogonUser(CacheManager.CacheManager.LastLogonUser);
                    // Each handler is removed before it is added, so it stays attached exactly
                    // once even if this code is repeated on the same instances.
                    m_ObjLogon.OnSettingsClicked -= new ButtonClick(m_ObjLogon_OnSettingsClicked);
                    m_ObjLogonSettings.OnCancelSettingClicked -= new ButtonClick(m_ObjLogonSettings_OnCancelSettingClicked);
                    m_ObjLogon.OnLogonClicked -= new ButtonClick(m_ObjLogon_OnLogonClicked);
                    m_ObjLogon.OnSettingsClicked += new ButtonClick(m_ObjLogon_OnSettingsClicked);
                    m_ObjLogonSettings.OnCancelSettingClicked += new ButtonClick(m_ObjLogonSettings_OnCancelSettingClicked);
                    m_ObjLogon.OnLogonClicked += new ButtonClick(m_ObjLogon_OnLogonClicked);
                    ObjLogon.Load -= new EventHandler(ObjLogon_Load);
                    ObjLogon.Load += new EventHandler(ObjLogon_Load);
                    ObjLogon.Shown -= new EventHandler(ObjLogon_Shown);
                    ObjLogon.Shown += new EventHandler(ObjLogon_Shown);
                    // The host is borderless and only carries the two panels. Its title and
                    // taskbar entry are set above, but with no border the title is not drawn.
                    ObjLogon.FormBorderStyle = FormBorderStyle.None;
                    ObjLogon.StartPosition = FormStartPosition.CenterScreen;
                    ObjLogon.Controls.Add(m_ObjLogon);
                    // The logon and settings panels share one host form. The settings panel starts
                    // hidden, so the logon panel is what appears first.
                    ObjLogon.Controls.Add(m_ObjLogonSettings);
                    m_ObjLogonSettings.Visible = false;
                    CenterToScreen(ObjLogon);
                    // The splash form is closed before ShowDialog, because ShowDialog blocks this
                    // method until the logon window closes.
                    CloaseProcessSpashForm();
                    ObjLogon.ShowDialog(this);
                    // The answer comes from the logon control's own WindowResponse, not from the
                    // DialogResult returned by ShowDialog.
                    _logonResponse = m_ObjLogon.WindowResponse;
                }
            }
            catch (Exception ex)
            {
                // After an exception the method still returns _logonResponse, which is Cancel
                // unless it was already overwritten.
                Log4FenbeNor.LogError(ex.ToString());
            }
            return _logonResponse;
        }
        public void ActivateLogon()
        {
            try
            {
                // Acts only while the logon control is visible. If CreateLogon has not run yet,
                // m_ObjLogon is null, and the resulting exception is caught and logged below.
                if (true == this.m_ObjLogon.Visible)
                {
                    // The control's own Invoke is used here, so ActivateControls runs on the
                    // thread that owns the logon control.
                    if (this.m_ObjLogon.InvokeRequired)
                    {
                        this.m_ObjLogon.Invoke(new MethodInvoker(() =>
                        {
                            this.m_ObjLogon.ActivateControls();
                        }));
                    }
                    else
                    {
                        this.m_ObjLogon.ActivateControls();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        public void CloseLogon()
        {
            try
            {
                // A null ObjLogon means there is no logon window to close, so nothing happens.
                if (ObjLogon != null)
                {
                    if (ObjLogon.InvokeRequired)
                    {
                        // Invoke waits for Close to finish on the owning thread. In this branch
                        // the field is cleared afterwards; on the UI-thread branch the field keeps
                        // its reference.
                        ObjLogon.Invoke(new MethodInvoker(() =>
                        {
                            ObjLogon.Close();
                        }));
                        ObjLogon = null;
                    }
                    else
                    {
                        ObjLogon.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the index statistics panel in the active workspace, or brings it forward if it is
        /// already open. It also records the control in the logged-in user's workspace details so
        /// the workspace knows it contains this control.
        /// </summary>
        private void CreateIndexStatistics()
        {
            try
            {
                // Needs an open document whose control exists. The active document's control is
                // then used as a TxWorkspace.
                if (viewWorkspace.Documents.Count > 0 && viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel tempPanel = null;

                    TxWorkspace activeworkspace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    string dPanelName = GetPanelParams("IndexStatistics");
                    // When no panel name is configured for "IndexStatistics", the method returns
                    // without creating anything.
                    if (dPanelName != null)
                        tempPanel = FindPanel(activeworkspace, dPanelName);
                    else
                        return;
                    // An existing panel is activated instead of creating a second copy.
                    if (tempPanel != null)
                    {
                        ActivatePanel(tempPanel);
                        return;
                    }
                    IndexIndices baseC = CreateIndexStatisticsBaseControl();
                    if (baseC == null)
                    {
                        return;
                    }
                    baseC.Dock = DockStyle.Fill;
                    baseC.WorkspaceName = CacheManager.CacheManager.ActiveWSName;

                    // CreateBook hosts the control in a new dock panel at the default location,
                    // using the control's Text as the panel title.
                    DockPanel panel = (viewWorkspace.ActiveDocument.Control as TxWorkspace).CreateBook(baseC.Text, baseC, ControlLocation.Default);
                    if (panel != null)
                    {
                        // Remove-then-add keeps a single TransPanel_ClosingPanel subscription on
                        // the panel.
                        panel.ClosingPanel -= new DockPanelCancelEventHandler(TransPanel_ClosingPanel);
                        panel.ClosingPanel += new DockPanelCancelEventHandler(TransPanel_ClosingPanel);
                        // Tags the new panel with the same "IndexStatistics" key that
                        // GetPanelParams is called with above.
                        SetPanelParams(panel, "IndexStatistics");
                        // The workspace entry is looked up by logged-in user, then by the active
                        // document's caption. The ContainsKey check keeps a second Add under the
                        // "INDEXSTATISTICS" key from happening when the panel is reopened.
                        if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey("INDEXSTATISTICS") == false)
                        {
                            WorkspaceControlsDetails controlDetails = new WorkspaceControlsDetails();
                            controlDetails.Caption = "Sector Statistics";
                            controlDetails.ControlName = "INDEXSTATISTICS";
                            // The layout, market watch and UI layout file fields are set to empty
                            // strings for this control.
                            controlDetails.GridLayoutFile = "";
                            controlDetails.MarketwatchFile = "";
                            controlDetails.Name = "IndexStatistics";
                            controlDetails.UILayoutFile = "";
                            CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Add(controlDetails.ControlName, controlDetails);
                        }
                        // The panel is repositioned only after it is created, tagged and recorded.
                        ResetPanelLocation(panel);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public IndexIndices CreateIndexStatisticsBaseControl()
        {
            IndexIndices baseC = null;
            try
            {
                // Returns null when no workspace document is open, or when construction throws.
                if (viewWorkspace.Documents.Count > 0)
                {
                    baseC = new IndexIndices();
                    if (baseC == null)
                    {
                        return null;
                    }
                    baseC.Dock = DockStyle.Fill;
                    baseC.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                    // SectorStatisticsClicked is routed to MenuItemClick, so clicks inside the
                    // statistics control go through the same handler as ribbon menu items.
                    // Removing the handler first keeps it attached only once.
                    baseC.SectorStatisticsClicked -= new ItemClickEventHandler(MenuItemClick);
                    baseC.SectorStatisticsClicked += new ItemClickEventHandler(MenuItemClick);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return baseC;
        }

        /// <summary>
        /// Create Register Info Window
        /// </summary>
        public void CreateRegisterInfoWindow()
        {
            // Unlike the About dialogs, the whole window, including its construction, is moved to
            // the UI thread through InvokeProcessCallback.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new InvokeProcessCallback(CreateRegisterInfoWindow));
                }
                else
                {
                    // This registration form is shown directly as its own dialog, not hosted
                    // inside a TxForm like the other windows here.
                    FenbeNor.BaseUI.DALVEVIK.Common.SEBIRegistratonInfo objFo = new FenbeNor.BaseUI.DALVEVIK.Common.SEBIRegistratonInfo();
                    objFo.FormBorderStyle = FormBorderStyle.FixedDialog;
                    objFo.MinimizeBox = false;
                    objFo.MaximizeBox = false;
                    // KeyPreview lets the form's KeyUp see keys before its child controls do.
                    // ObjForm_KeyUp is the key handler shared by every dialog in this file.
                    objFo.KeyPreview = true;
                    objFo.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                    objFo.StartPosition = FormStartPosition.CenterScreen;
                    objFo.ShowInTaskbar = false;
                    CenterToScreen(objFo);
                    // The splash form is closed first, then the modal dialog blocks until the user
                    // dismisses it.
                    CloaseProcessSpashForm();
                    objFo.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Create About Window
        /// </summary>
        public void CreateAboutWindow()
        {
            About objAbout;
            try
            {
                // The host form is built on the calling thread; only closing the splash and
                // ShowDialog are marshalled to the UI thread.
                objAbout = new About();
                TxForm ObjForm = new TxForm();
                // The host takes the About control's size, and the control is docked to fill it.
                ObjForm.Size = new Size(objAbout.Width, objAbout.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Text = "...::: About :::...";
                ObjForm.Controls.Add(objAbout);
                objAbout.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                CenterToScreen(ObjForm);
                // In both branches the splash is closed before ShowDialog, which blocks until the
                // About window closes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CloaseProcessSpashForm();
                        ObjForm.ShowDialog(this);
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Create About Workspace Window
        /// </summary>
        public void CreateAboutWorkspace()
        {
            AboutWorkspace objAbout;
            try
            {
                // Follows the same host-and-show steps as CreateAboutWindow, but with the
                // workspace About control and its own title.
                objAbout = new AboutWorkspace();
                TxForm ObjForm = new TxForm();
                ObjForm.Size = new Size(objAbout.Width, objAbout.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Text = "...::: About Workspace:::...";
                ObjForm.Controls.Add(objAbout);
                objAbout.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                CenterToScreen(ObjForm);
                // ShowDialog runs on the UI thread, with this form as owner, in either branch.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CloaseProcessSpashForm();
                        ObjForm.ShowDialog(this);
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Creates the ticker preference window
        /// </summary>
        public void CreateMarketTickerPreferenceWindow()
        {
            FenbeNor.BaseUI.DALVEVIK.Market.XtraTickerPreference objSettings;
            try
            {
                // Hosts the Xtra ticker preference control in a fixed, non-resizable dialog.
                objSettings = new FenbeNor.BaseUI.DALVEVIK.Market.XtraTickerPreference();
                TxForm objForm = new TxForm();
                // The host is made 15 px wider and 40 px taller than the control. For example, a
                // 400x300 control gives a 415x340 form.
                objForm.Size = new Size(objSettings.Width + 15, objSettings.Height + 40);
                objForm.Text = "Ticker Settings";
                objForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                objForm.MinimizeBox = false;
                objForm.MaximizeBox = false;
                objForm.Controls.Add(objSettings);
                objSettings.Dock = DockStyle.Fill;
                objForm.KeyPreview = true;
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.ShowInTaskbar = false;
                // Removing before adding keeps one ObjForm_KeyUp subscription on this new form.
                objForm.KeyUp -= new KeyEventHandler(ObjForm_KeyUp);
                objForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                // Pressing apply in the settings control raises ApplyXtraTickerPreference, which
                // is handled by objSettings_ApplyXtraTickerPreference.
                objSettings.ApplyXtraTickerPreference -= new ButtonClick(objSettings_ApplyXtraTickerPreference);
                objSettings.ApplyXtraTickerPreference += new ButtonClick(objSettings_ApplyXtraTickerPreference);
                // Construction stays on the calling thread; only the splash close and the modal
                // show are marshalled.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CloaseProcessSpashForm();
                        objForm.ShowDialog(this);
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    objForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        public void CreateMarketTickerCustomiseWindow()
        {
            CustomiseTicker objSettings;
            try
            {
                // The same CustomiseTicker control serves both tickers. TickerType.Xtra selects
                // the Xtra ticker here, while CreateTickerTapeCustomiseWindow passes Rolling.
                objSettings = new CustomiseTicker(FenbeNor.ObjectFactory.TickerType.Xtra);
                TxForm objForm = new TxForm();
                // Uses the same 15 px by 40 px padding over the control size as the preference
                // windows.
                objForm.Size = new Size(objSettings.Width + 15, objSettings.Height + 40);
                objForm.Text = "Ticker Customise";
                objForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                objForm.MinimizeBox = false;
                objForm.MaximizeBox = false;
                objForm.Controls.Add(objSettings);
                objSettings.Dock = DockStyle.Fill;
                objForm.KeyPreview = true;
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.ShowInTaskbar = false;
                objForm.KeyUp -= new KeyEventHandler(ObjForm_KeyUp);
                objForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                // No apply event is wired for this window; only the shared key handler is
                // attached.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CloaseProcessSpashForm();
                        objForm.ShowDialog(this);
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    objForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Creates the rolling ticker preference window
        /// </summary>
        public void CreateTickerTapePreferenceWindow()
        {
            TickerTapePreference objSettings;
            try
            {
                // Hosts the rolling ticker preference control. It uses the same sizing, key
                // handling and modal show as the Xtra ticker preference window.
                objSettings = new TickerTapePreference();
                TxForm objForm = new TxForm();
                objForm.Size = new Size(objSettings.Width + 15, objSettings.Height + 40);
                objForm.Text = "Rolling Ticker Settings";
                objForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                objForm.MinimizeBox = false;
                objForm.MaximizeBox = false;
                objForm.Controls.Add(objSettings);
                objSettings.Dock = DockStyle.Fill;
                objForm.KeyPreview = true;
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.ShowInTaskbar = false;
                objForm.KeyUp -= new KeyEventHandler(ObjForm_KeyUp);
                objForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                // Apply in this control raises ApplyTickerTapePreference, which is handled by
                // objSettings_ApplyTickerTapePreference.
                objSettings.ApplyTickerTapePreference -= new ButtonClick(objSettings_ApplyTickerTapePreference);
                objSettings.ApplyTickerTapePreference += new ButtonClick(objSettings_ApplyTickerTapePreference);
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CloaseProcessSpashForm();
                        objForm.ShowDialog(this);
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    objForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        public void CreateTickerTapeCustomiseWindow()
        {
            CustomiseTicker objSettings;
            try
            {
                // TickerType.Rolling makes CustomiseTicker work on the rolling ticker instead of
                // the Xtra one.
                objSettings = new CustomiseTicker(FenbeNor.ObjectFactory.TickerType.Rolling);
                TxForm objForm = new TxForm();
                objForm.Size = new Size(objSettings.Width + 15, objSettings.Height + 40);
                objForm.Text = "Rolling Ticker Customise";
                objForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                objForm.MinimizeBox = false;
                objForm.MaximizeBox = false;
                objForm.Controls.Add(objSettings);
                objSettings.Dock = DockStyle.Fill;
                objForm.KeyPreview = true;
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.ShowInTaskbar = false;
                objForm.KeyUp -= new KeyEventHandler(ObjForm_KeyUp);
                objForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                // As in the other ticker windows, only the splash close and ShowDialog cross to
                // the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        CloaseProcessSpashForm();
                        objForm.ShowDialog(this);
                    }));
                }
                else
                {
                    CloaseProcessSpashForm();
                    objForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void ShowMarketNews(object Item)
        {
            IntPtr hWnd;
            MethodInvoker mi;
            MethodInvoker miShow;
            // The early return at the null check is inside try, so the finally block's runGC call
            // still runs on that path.
            try
            {
                if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == null)
                    return;
                // Anything other than the logged-on status "1" skips all news handling.
                if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == "1")
                {
                    hWnd = IntPtr.Zero;
                    // Saves the window that currently has the foreground, so focus can be handed
                    // back to it after the news form is updated or shown.
                    hWnd = GetForegroundWindow();
                    // The news form is created on first use and reused by later calls.
                    if (_mktNewForm == null)
                    {
                        CreateMarketNews();
                    }
                    // A null Item adds no news and leaves the title and _newsRecived as they are,
                    // but the form can still be shown below.
                    if (Item != null)
                    {
                        _mktNews.AlertPopupNews(Item);
                        if (_mktNewForm.InvokeRequired)
                        {
                            mi = (MethodInvoker)(() =>
                            {
                                // The title is built from the latest publish time. For example, a
                                // Publishtime of "10:15" gives the title "News at 10:15".
                                _mktNewForm.Text = "News at " + _mktNews.Publishtime;
                            });
                            _mktNewForm.Invoke(mi);
                        }
                        else
                            _mktNewForm.Text = "News at " + _mktNews.Publishtime;
                    }
                    // The form is shown only when the alert popup setting is on. Otherwise the
                    // news is loaded into the hidden form without appearing.
                    if (CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowAlertpopup)
                    {
                        if (Item != null)
                            _newsRecived = true;
                        // An already visible form is not shown again.
                        if (!_mktNewForm.Visible)
                        {
                            if (this.InvokeRequired)
                            {
                                miShow = (MethodInvoker)(() =>
                                {
                                    // While the main form is minimized the popup is not shown. It
                                    // is shown modelessly, owned by this form, so it stays above
                                    // it.
                                    if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
                                        _mktNewForm.Show(this);
                                });
                                this.Invoke(miShow);
                            }
                            else
                            {
                                if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
                                    _mktNewForm.Show(this);
                            }
                        }
                    }
                    // Hands the foreground back to the window saved above, so the popup does not
                    // keep focus.
                    SetForegroundWindow(hWnd);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // runGC(false) runs on every path out of this method, including the early return
                // and after an exception.
                CacheManager.CacheManager.runGC(false);
            }

        }
    }
}
