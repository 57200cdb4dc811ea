/*
 * Drives the main ribbon form through logon and the setup after it, finds the market depth or
 * board watch control in whichever dock panel holds focus, manages the MTAS request handler, and
 * reacts to app activation and minimize messages. ShowLogon hosts a new logon control and a hidden
 * settings control in a borderless MDI child and wires their button events. AfterLogonProcess
 * reads static CacheManager state to choose the investor or dealer menu, load the user's settings,
 * and build either a ribbon or a standard menu. The IsinReLogonProcess flag decides whether the
 * MTAS handler is reconnected or set up for the first time, and AfterLogonProcess clears that flag
 * near its end. InitMTASHandler writes the chosen proxy into slots 4 and 5 of
 * CacheManager.MtasHttpParams before passing that array to RequestHandler.initHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Win;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using FenbeNor.Graph.UI;
using FenbeNor.CacheManager;

using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ResourceManager;
using FenbeNor.Workspace;
using Log4FenbeNor = FenbeNor.Utilities.Log4FenbeNor;
using FenbeNor.VersionControler;
using FenbeNor.UIFocusHelper;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.DataLayer;



namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Win32 message sent when the application gains or loses activation; WndProc acts only on
        /// the gaining case, where wParam is nonzero.
        /// </summary>
        private const int WM_ACTIVATEAPP = 0x001C;
        /// <summary>
        /// Win32 system-command message; WndProc masks its wParam with 0xFFF0 to get the command
        /// code before comparing it with SC_MINIMIZE.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;

        #region Logon Control

        /// <summary>
        /// Creates a fresh Logon control and LogonSetting control on every call and hosts both in a
        /// new borderless TxForm. That form becomes an MDI child of this form. Any exception is
        /// logged and not rethrown, so a failed call leaves no logon form showing and gives the
        /// caller no sign of it.
        /// </summary>
        public void ShowLogon()
        {
            try
            {
                // Turns the caption buttons of the main form back on while the logon form is up.
                this.MaximizeBox = true;
                this.MinimizeBox = true;
                this.CloseBox = true;
                m_ObjLogon = new BaseUI.Common.Logon();
                // The server address is set on the new logon control before it is shown.
                m_ObjLogon.SetServerIP();
                m_ObjLogonSettings = new BaseUI.Common.LogonSetting();

                // Replaces the ObjLogon field, so later code that uses ObjLogon sees only the form
                // made by this latest call.
                ObjLogon = new TxForm();

                ObjLogon.Text = "Logon";
                ObjLogon.ShowInTaskbar = false;

                // Pre-fills the logon control with the user cached as the last one to log on.
                m_ObjLogon.SetLastLogonUser(CacheManager.CacheManager.LastLogonUser);

                // Each of these three handlers is removed before it is added, which keeps it
                // attached at most once to the control it is wired to.
                m_ObjLogon.OnSettingsClicked -= new ButtonClick(m_ObjLogon_OnSettingsClicked);
                m_ObjLogonSettings.OnCancelSettingClicked -= new ButtonClick(m_ObjLogonSettings_OnCancelSettingClicked);
                m_ObjLogon.OnLogonClicked -= new ButtonClick(m_ObjLogon_OnLogonClicked);

                m_ObjLogon.OnSettingsClicked += new ButtonClick(m_ObjLogon_OnSettingsClicked);
                m_ObjLogonSettings.OnCancelSettingClicked += new ButtonClick(m_ObjLogonSettings_OnCancelSettingClicked);
                m_ObjLogon.OnLogonClicked += new ButtonClick(m_ObjLogon_OnLogonClicked);
                // The code of its OTP step, and the request for a new one, go to the server.
                m_ObjLogon.OnOTPLogonClicked += new ButtonClick(m_ObjLogon_OnOTPLogonClicked);
                // Unlike the three handlers above, the two OTP handlers are added without a
                // removal first.
                m_ObjLogon.OnGenerateOTPClicked += new ButtonClick(m_ObjLogon_OnGenerateOTPClicked);
                // The host form's Load and Shown events are wired before Show, so both fire for
                // this first showing.
                ObjLogon.Load += new EventHandler(ObjLogon_Load);
                ObjLogon.Shown += new EventHandler(ObjLogon_Shown);
                ObjLogon.FormBorderStyle = FormBorderStyle.None;
                ObjLogon.StartPosition = FormStartPosition.CenterScreen;
                // Both controls sit on the same host form, and the settings control starts hidden,
                // so only the logon control is visible at first.
                ObjLogon.Controls.Add(m_ObjLogon);
                ObjLogon.Controls.Add(m_ObjLogonSettings);
                m_ObjLogonSettings.Visible = false;
                // CloaseProcessSpashForm is called before the logon form is shown.
                CloaseProcessSpashForm();
                // MdiParent is set before Show so the form opens inside this form's MDI client
                // area. CenterToForm is then called with this form and the logon form, once the
                // logon form is showing.
                ObjLogon.MdiParent = this;
                ObjLogon.Show();
                CenterToForm(this, ObjLogon);
            }
            catch(Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Post Login Processing
        /// <summary>
        /// Returns the StripMarketDepth hosted in the floating dock window that is currently
        /// active, or null. Only the first child of the floating form is checked, and within it
        /// only the first control of the panel's container. There is no catch here, so an exception
        /// thrown while indexing an empty container goes to the caller.
        /// </summary>
        private BaseUI.Common.StripMarketDepth GetFloatMarketDepth()
        {
            BaseUI.Common.StripMarketDepth mktDepth = null;

            // The as-cast gives null both when no form is active and when the active form is not a
            // FloatForm.
            FloatForm floatFrm = Form.ActiveForm as FloatForm;

            if (null == floatFrm)
            {
                return mktDepth;
            }

            if (floatFrm.Controls.Count == 0)
            {
                return mktDepth;
            }

            // A floating window whose first child is not a DockPanel makes the method return null.
            DockPanel panel = floatFrm.Controls[0] as DockPanel;

            if (null != panel)
            {
                // The as-cast makes any other control type in the panel come back as null.
                mktDepth = panel.ControlContainer.Controls[0] as BaseUI.Common.StripMarketDepth;
            }
            return mktDepth;
        }
        /// <summary>
        /// Finds a StripMarketDepth in the active TxWorkspace of the work form. When a tabbed
        /// document is active, it first checks the child at index 1, either a docked panel or an
        /// auto-hidden panel, and accepts only a panel that is not itself an MDI document. It then
        /// falls back to the active document's DockPanel. With no active document, it runs the same
        /// index-1 checks without the MDI-document test. Any exception is logged and gives null.
        /// </summary>
        private BaseUI.Common.StripMarketDepth GetTabbedMarketDepth()
        {
            BaseUI.Common.StripMarketDepth mktDepth = null;
            try
            {
                // A null from GetTxWorkForm means there is no work form to search.
                Form frm = GetTxWorkForm();
                if (frm == null)
                {
                    return null;
                }

                if (frm.ActiveControl == null)
                {
                    return null;
                }

                // If the active control is not a TxWorkspace, the as-cast gives null and reading
                // TabbedControlManager throws; the catch below logs that and returns null.
                DocumentManager mgr = (frm.ActiveControl as TxWorkspace).TabbedControlManager;

                // frm and ActiveControl were already checked above, so the branch really turns on
                // whether the tab manager has an active document.
                if (frm != null && mgr.View.ActiveDocument != null && frm.ActiveControl != null)
                {
                    // Only the child at index 1 of the workspace is examined, so the workspace
                    // needs at least two children for this path.
                    if (((frm.ActiveControl.Controls.Count > 1)))
                    {
                        // A docked panel ends the search right here, returning null if its first
                        // control is not a market depth or the panel is an MDI document; the
                        // active-document fallback is not tried.
                        if ((frm.ActiveControl.Controls[1] is DockPanel))
                        {
                            DockPanel panel = frm.ActiveControl.Controls[1] as DockPanel;
                            if (panel.ControlContainer.Controls[0] is BaseUI.Common.StripMarketDepth && !panel.IsMdiDocument)
                            {
                                mktDepth = panel.ControlContainer.Controls[0] as BaseUI.Common.StripMarketDepth;

                            }
                            return mktDepth;

                        }
                        else if ((frm.ActiveControl.Controls[1] is AutoHideContainer))
                        {
                            AutoHideContainer container = frm.ActiveControl.Controls[1] as AutoHideContainer;


                            DockPanel panel = container.Controls[0] as DockPanel;

                            if (panel != null)
                            {
                                if (panel.ControlContainer.Controls[0] is BaseUI.Common.StripMarketDepth && !panel.IsMdiDocument)
                                {
                                    mktDepth = panel.ControlContainer.Controls[0] as BaseUI.Common.StripMarketDepth;
                                }
                                return mktDepth;
                            }
                        }
                    }
                    // Fallback when the child at index 1 gave no answer: the active tab itself is
                    // a DockPanel, and its focused control is taken.
                    if (mgr.View.ActiveDocument.Control is DockPanel)
                    {
                        if ((mgr.View.ActiveDocument.Control as DockPanel).ActiveControl is BaseUI.Common.StripMarketDepth)
                        {
                            mktDepth = (mgr.View.ActiveDocument.Control as DockPanel).ActiveControl as BaseUI.Common.StripMarketDepth;

                        }
                        return mktDepth;

                    }
                }
                else if (frm.ActiveControl.Controls.Count > 1)
                {
                    if (frm.ActiveControl.Controls[1] is DockPanel)
                    {
                        DockPanel panel = frm.ActiveControl.Controls[1] as DockPanel;
                        if (panel.ControlContainer.Controls[0] is BaseUI.Common.StripMarketDepth)
                        {
                            mktDepth = panel.ControlContainer.Controls[0] as BaseUI.Common.StripMarketDepth;
                        }
                        return mktDepth;

                    }
                    if (frm.ActiveControl.Controls[1] is AutoHideContainer)
                    {
                        AutoHideContainer container = frm.ActiveControl.Controls[1] as AutoHideContainer;


                        DockPanel panel = container.Controls[0] as DockPanel;

                        if (panel != null)
                        {
                            if (panel.ControlContainer.Controls[0] is BaseUI.Common.StripMarketDepth)
                            {
                                mktDepth = panel.ControlContainer.Controls[0] as BaseUI.Common.StripMarketDepth;
                            }
                            return mktDepth;
                        }
                    }
                }
                // Reached when no branch found a candidate container.
                return null;

              }
            catch (Exception ex)
            {
                // Any exception in the search, for example indexing an empty container, is turned
                // into a null result.
                mktDepth = null;
                Log4FenbeNor.LogError(ex.ToString());
            }
            return mktDepth;
        }
        /// <summary>
        /// Type-parameter version of the floating lookup. It matches by exact runtime type with
        /// GetType() ==, so passing typeof(StripMarketDepth) finds a StripMarketDepth but not a
        /// class derived from it. The parameterless as-cast version would accept the derived class.
        /// </summary>
        private Control GetFloatMarketDepth(Type ControlType)
        {
            Control mktDepth = null;

            FloatForm floatFrm = Form.ActiveForm as FloatForm;

            if (null == floatFrm)
            {
                return mktDepth;
            }

            if (floatFrm.Controls.Count == 0)
            {
                return mktDepth;
            }

            DockPanel panel = floatFrm.Controls[0] as DockPanel;

            // The null check on panel comes first, so the && short-circuit avoids touching the
            // container of a non-panel child.
            if (null != panel && panel.ControlContainer.Controls[0].GetType() == ControlType)
            {
                mktDepth = panel.ControlContainer.Controls[0];
            }
            return mktDepth;
        }
        /// <summary>
        /// Type-parameter version of the tabbed search. It has the same branch order and the same
        /// MDI-document rules as the StripMarketDepth version, but matches the exact runtime type
        /// of the control.
        /// </summary>
        private Control GetTabbedMarketDepth(Type ControlType)
        {
            Control mktDepth = null;
            try
            {
                Form frm = GetTxWorkForm();
                if (frm == null)
                {
                    return null;
                }

                if (frm.ActiveControl == null)
                {
                    return null;
                }

                DocumentManager mgr = (frm.ActiveControl as TxWorkspace).TabbedControlManager;

                if (frm != null && mgr.View.ActiveDocument != null && frm.ActiveControl != null)
                {
                    if (((frm.ActiveControl.Controls.Count > 1)))
                    {
                        if ((frm.ActiveControl.Controls[1] is DockPanel))
                        {
                            DockPanel panel = frm.ActiveControl.Controls[1] as DockPanel;
                            // A null first control would throw on GetType; the catch below turns
                            // that into a null result.
                            if (panel.ControlContainer.Controls[0].GetType() == ControlType && !panel.IsMdiDocument)
                            {
                                mktDepth = panel.ControlContainer.Controls[0];

                            }
                            return mktDepth;

                        }
                        else if ((frm.ActiveControl.Controls[1] is AutoHideContainer))
                        {
                            AutoHideContainer container = frm.ActiveControl.Controls[1] as AutoHideContainer;


                            DockPanel panel = container.Controls[0] as DockPanel;

                            if (panel != null)
                            {
                                if (panel.ControlContainer.Controls[0].GetType() == ControlType && !panel.IsMdiDocument)
                                {
                                    mktDepth = panel.ControlContainer.Controls[0];
                                }
                                return mktDepth;
                            }
                        }
                    }
                    if (mgr.View.ActiveDocument.Control is DockPanel)
                    {
                        // A panel with no focused control throws on GetType, and the catch turns
                        // that into null.
                        if ((mgr.View.ActiveDocument.Control as DockPanel).ActiveControl.GetType() == ControlType && (mgr.View.ActiveDocument.Control as DockPanel).ActiveControl.GetType() == ControlType)
                        {
                            mktDepth = (mgr.View.ActiveDocument.Control as DockPanel).ActiveControl;
                        }
                        return mktDepth;

                    }
                }
                else if (frm.ActiveControl.Controls.Count > 1)
                {
                    // No active document: docked panel at index 1, with no IsMdiDocument test.
                    if (frm.ActiveControl.Controls[1] is DockPanel)
                    {
                        DockPanel panel = frm.ActiveControl.Controls[1] as DockPanel;
                        if (panel.ControlContainer.Controls[0].GetType() == ControlType)
                        {
                            mktDepth = panel.ControlContainer.Controls[0];
                        }
                        return mktDepth;

                    }
                    // Reached only when the child at index 1 is not a DockPanel.
                    if (frm.ActiveControl.Controls[1] is AutoHideContainer)
                    {
                        AutoHideContainer container = frm.ActiveControl.Controls[1] as AutoHideContainer;

                        DockPanel panel = container.Controls[0] as DockPanel;

                        if (panel != null)
                        {
                            if (panel.ControlContainer.Controls[0].GetType() == ControlType)
                            {
                                mktDepth = panel.ControlContainer.Controls[0];
                            }
                            return mktDepth;
                        }
                    }
                }
                return null;

            }
            catch (Exception ex)
            {
                mktDepth = null;
                Log4FenbeNor.LogError(ex.ToString());
            }
            return mktDepth;
        }
        /// <summary>
        /// Same floating-window lookup as GetFloatMarketDepth, but it casts the panel's first
        /// control to OtherBoardMarketWatch, giving null for any other control type.
        /// </summary>
        private BaseUI.DALVEVIK.Common.OtherBoardMarketWatch GetFloatOtherBoardMarketWatch()
        {
            BaseUI.DALVEVIK.Common.OtherBoardMarketWatch mktDepth = null;

            FloatForm floatFrm = Form.ActiveForm as FloatForm;

            if (null == floatFrm)
            {
                return mktDepth;
            }

            if (floatFrm.Controls.Count == 0)
            {
                return mktDepth;
            }

            DockPanel panel = floatFrm.Controls[0] as DockPanel;

            if (null != panel)
            {
                mktDepth = panel.ControlContainer.Controls[0] as BaseUI.DALVEVIK.Common.OtherBoardMarketWatch;
            }
            return mktDepth;
        }

        /// <summary>
        /// Sets up the session once the user is known. When the password is still valid, it builds
        /// menus, settings, the connection handler, event subscriptions and the other-board data
        /// lists. When the password has expired, it only warns and opens the password change.
        /// Exceptions are logged, and the value returned is bOK.
        /// </summary>
        private bool AfterLogonProcess()
        {
            bool bOK = false;
            // RestoreQATLayout runs before the try, so an exception from it is not caught here and
            // goes to the caller.
            RestoreQATLayout();
            try
            {                
                if (!CacheManager.CacheManager.IsPasswordExpired)
                {
                    // Alert forms left from earlier are disposed; the list itself is not cleared
                    // by this code.
                    if (CacheManager.CacheManager.MessageCenterAlert.AlertFormList.Count > 0)
                    {
                        foreach (Form item in CacheManager.CacheManager.MessageCenterAlert.AlertFormList)
                        {
                            item.Dispose();
                        }
                    }
                    // The workspace manager gets this form as its MDI parent before EndInit
                    // completes its initialization.
                    txDocWSManager.MdiParent = this;

                    // A failure in EndInit is logged and setup continues with the rest of the
                    // steps.
                    try                                       
                    {
                        ((ISupportInitialize)txDocWSManager).EndInit();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }

                    // ribbon is passed by ref, so any instance Initialize assigns is the one
                    // configured by every later step.
                    Initialize(this, ribbonStatusBar, ref ribbon);

                    Dictionary<string, FenbeNorMenuMaster> FenbeNorMenues = null;

                    // The menu definitions are reloaded from CFG\DataSource\MenuMaster.xml under
                    // the startup folder on every run.
                    CacheManager.CacheManager.LoadMenuMasterDB(Application.StartupPath + @"\CFG\DataSource\" + "MenuMaster.xml");

                    // The menu set is keyed "INVESTOR" or "DEALER" according to the user type in
                    // the cache.
                    if (CacheManager.CacheManager.IsInvestor)
                    {
                        FenbeNorMenues = CacheManager.CacheManager.MenuDB.Menu["INVESTOR"];
                    }
                    else
                    {
                        FenbeNorMenues = CacheManager.CacheManager.MenuDB.Menu["DEALER"];
                    }

                    // A null menu set goes to the error branch below, which warns and exits the
                    // application.
                    if (FenbeNorMenues != null)
                    {
                        // The user's own files are found by the logged-on user: his settings, saved
                        // by Application Settings, take the place of the shipped ones, and name his
                        // shortcuts file.
                        CacheManager.CacheManager.LoggedInUser = CacheManager.CacheManager.UserContext.UserCode;
                        CacheManager.CacheManager.ApplicationSettings = CacheManager.CacheManager.LoadApplicationSettingsDB(System.IO.File.Exists(CacheManager.CacheManager.GetActiveUserAppSettingsPath()) ? CacheManager.CacheManager.GetActiveUserAppSettingsPath() : CacheManager.CacheManager.GetDefaultAppSettingsPath());
                        Log4FenbeNor.LogInformation("Shortcut ... Loading");
                        // The shortcut bindings load only after ApplicationSettings has been
                        // replaced, so they use the settings of this user.
                        CacheManager.CacheManager.GetShortcutsDBBinding(true);
                        // Ribbon mode: the market phase button and the expand/collapse item go
                        // into the page header. A re-logon also turns on ShowExpandCollapseButton.
                        if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                        {
                            if (IsinReLogonProcess)
                            {
                                ribbon.ShowExpandCollapseButton = DefaultBoolean.True;
                                ribbon.PageHeaderItemLinks.Add(btnMarketPhase);
                                ribbon.PageHeaderItemLinks.Add(ribbon.ExpandCollapseItem);
                            }
                            else
                            {
                                ribbon.PageHeaderItemLinks.Add(btnMarketPhase);
                                ribbon.PageHeaderItemLinks.Add(ribbon.ExpandCollapseItem);
                            }

                            LoadRibbonMenu(FenbeNorMenues);
                        }
                        else
                        {
                            // Standard menu mode: the market phase button is added to the ribbon
                            // header only when the bar-menu layout is also off.
                            LoadStandardMenu(FenbeNorMenues);
                            if (!CacheManager.CacheManager.ApplicationSettings.UseBarMenuUI)
                            {
                                ribbon.PageHeaderItemLinks.Add(btnMarketPhase);
                            }
                        }
                        CacheManager.CacheManager.LoadIndexCurrencySymbols();
                        // Menu items are looked up in barManager or in the ribbon according to the
                        // same setting that chose the menu. MNU_LOGON is disabled without a null
                        // check, while the other items are changed only if they exist.
                        if (CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                        {
                            barManager.Items["MNU_LOGON"].Enabled = false;
                            if(barManager.Items["MNU_RECONNECT"] != null)
                                barManager.Items["MNU_RECONNECT"].Enabled = false;
                            if (barManager.Items["MNU_PRICEFEEDRECONNECT"] != null)
                                barManager.Items["MNU_PRICEFEEDRECONNECT"].Enabled = false;
                            // Both connection flags start false for the new session, before the
                            // tooltip is refreshed and the handler is connected.
                            _isPrimaryConnected = false;
                            _isSecondaryConnected = false;
                            // On re-logon, the funds transfer item is enabled for investors and
                            // disabled for dealers. On a first logon it is left as the menu build
                            // set it.
                            if (IsinReLogonProcess)
                            {
                                if (CacheManager.CacheManager.IsInvestor)
                                {
                                    if (barManager.Items["MNU_ONLINEFUNDSTRANSFER"] != null)
                                        barManager.Items["MNU_ONLINEFUNDSTRANSFER"].Enabled = true;
                                }
                                else
                                {
                                    if (barManager.Items["MNU_ONLINEFUNDSTRANSFER"] != null)
                                        barManager.Items["MNU_ONLINEFUNDSTRANSFER"].Enabled = false;
                                }
                            }
                        }
                        else
                        {
                            ribbon.Items["MNU_LOGON"].Enabled = false;
                            if (ribbon.Items["MNU_RECONNECT"] != null)
                                ribbon.Items["MNU_RECONNECT"].Enabled = false;
                            if (ribbon.Items["MNU_PRICEFEEDRECONNECT"] != null)
                                ribbon.Items["MNU_PRICEFEEDRECONNECT"].Enabled = false;
                            _isPrimaryConnected = false;
                            _isSecondaryConnected = false;
                            if (IsinReLogonProcess)
                            {
                                if (CacheManager.CacheManager.IsInvestor)
                                {
                                    if (ribbon.Items["MNU_ONLINEFUNDSTRANSFER"] != null)
                                        ribbon.Items["MNU_ONLINEFUNDSTRANSFER"].Enabled = true;
                                }
                                else
                                {
                                    if (ribbon.Items["MNU_ONLINEFUNDSTRANSFER"] != null)
                                        ribbon.Items["MNU_ONLINEFUNDSTRANSFER"].Enabled = false;
                                }
                            }
                        }
                        // Runs after both connection flags are reset, so the tooltip reflects the
                        // disconnected state.
                        UpdateConnectionSuperToolTip();
                        // On re-logon the handler is torn down and initialized again, while a
                        // first logon only initializes it. The boolean result is not checked here.
                        if (IsinReLogonProcess)
                        {
                            ReConnectMTASHandler(false, "MTAS");
                        }
                        else
                        {
                            InitMTASHandler();
                        }
                    }
                    else
                    {
                        // Error branch: warns, marks cancel as pressed, asks the _processCompleted
                        // callback to "Dispose", and calls Application.Exit in finally even if the
                        // callback throws.
                        Log4FenbeNor.LogError("Error Loding in Main Menu : IsInvestor : " + CacheManager.CacheManager.IsInvestor.ToString());
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox
                            .Show(this,
                                  "Error Starting Appplication !!",
                                  "Error",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Warning);

                        try
                        {
                            blCXLButtonPressed = true;
                            if (_processCompleted != null)
                                _processCompleted.Invoke(new BaseObject(), "Dispose");
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                        finally
                        {
                            // Application.Exit returns to this method, so the steps after this
                            // if/else still run in the same call.
                            Application.Exit();
                        }
                    }
                    // Remove-then-add keeps one subscription per handler even when this method
                    // runs again on re-logon.
                    CacheManager.CacheManager.IndexChanged -= new IndexDetailsChanged(CacheManager_IndexChanged);
                    CacheManager.CacheManager.IndexChanged += new IndexDetailsChanged(CacheManager_IndexChanged);

                    CacheManager.CacheManager.MarketStatsChanged -= new MarketStatsChanged(CacheManager_MarketStatsChanged);
                    CacheManager.CacheManager.MarketStatsChanged += new MarketStatsChanged(CacheManager_MarketStatsChanged);
                    // Caption buttons are changed on the UI thread through Invoke when this method
                    // runs on another thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.MaximizeBox = true;
                            this.MinimizeBox = true;
                            this.CloseBox = true;

                        });
                    }

                    else
                    {
                        this.MaximizeBox = true;
                        this.MinimizeBox = true;
                        this.CloseBox = true;
                    }
                    // The flag is cleared so that a later run counts as a first logon unless
                    // something sets it again.
                    IsinReLogonProcess = false;
                    CacheManager.CacheManager.ApplicationSettings.IndexSettings.EnableClassicIndex = true; // Inflow & Outflow HeatMap ClassicIndex Changes                    
                    // Alert configuration is applied after ApplicationSettings has been loaded for
                    // this user.
                    SetAlertConfigurations();
                    // The ribbon starts collapsed after logon.
                    ribbon.Minimized = true;
                    // Registers one empty BindingList for each of eight other-market boards. If
                    // any Add throws, the boards after it are skipped and the error is only
                    // logged.
                    try
                    {
                        CacheManager.CacheManager.OtherMarketDataSource.Add(OtherMarket.NON_CERTIFIED, new BindingList<FenbeNor.ObjectFactory.Transactional.OtherMarketWatch>());
                        CacheManager.CacheManager.OtherMarketDataSource.Add(OtherMarket.SME, new BindingList<FenbeNor.ObjectFactory.Transactional.OtherMarketWatch>());
                        CacheManager.CacheManager.OtherMarketDataSource.Add(OtherMarket.MFSS, new BindingList<FenbeNor.ObjectFactory.Transactional.OtherMarketWatch>());
                        CacheManager.CacheManager.OtherMarketDataSource.Add(OtherMarket.DEBT, new BindingList<FenbeNor.ObjectFactory.Transactional.OtherMarketWatch>());
                        // The watches of the other boards of the ribbon (OtherBoardMarketWatch) read theirs too.
                        CacheManager.CacheManager.OtherMarketDataSource.Add(OtherMarket.Oddlot, new BindingList<FenbeNor.ObjectFactory.Transactional.OtherMarketWatch>());
                        CacheManager.CacheManager.OtherMarketDataSource.Add(OtherMarket.Bulk, new BindingList<FenbeNor.ObjectFactory.Transactional.OtherMarketWatch>());
                        CacheManager.CacheManager.OtherMarketDataSource.Add(OtherMarket.FRNEG, new BindingList<FenbeNor.ObjectFactory.Transactional.OtherMarketWatch>());
                        CacheManager.CacheManager.OtherMarketDataSource.Add(OtherMarket.Auction, new BindingList<FenbeNor.ObjectFactory.Transactional.OtherMarketWatch>());
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                }
                else
                {
                    // Expired password: the warning is shown on the UI thread, and then the
                    // change-password view is opened with false.
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, this, "Password Expired. Change your password to activate your login", "Contoso Trader", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        });
                    }
                    else
                    {
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, this, "Password Expired. Change your password to activate your login", "Contoso Trader", MessageBoxButtons.OK, MessageBoxIcon.Warning);                       
                    }
                    CreateChangePassword(false);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged; the method still returns bOK.
                Log4FenbeNor.LogError(ex.ToString());
            }
            return bOK;
        }
        #endregion
        #region MTAS HANDLING
        /// <summary>
        /// Picks a proxy first: the active proxy config, or else the first entry of
        /// ProxyServerDetails. It writes the proxy's IP and port into slots 4 and 5 of
        /// MtasHttpParams, then calls RequestHandler.initHandler with the user code, the session
        /// and that array. The method returns initHandler's result, or false if initHandler throws.
        /// </summary>
        private bool InitMTASHandler()
        {
            bool bInitOK = true;
            // Request For HTTP Proxy from Server Master based on Priory Wise
            try
            {
                if (CacheManager.CacheManager.MtasHttpParams != null)
                {

                    // Example: if no proxy is active but ProxyServerDetails has two entries,
                    // ElementAt(0) takes whichever entry that collection enumerates first.
                    ServerConfig serConfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveProxyConfig();
                    if (serConfig != null)
                    {
                        CacheManager.CacheManager.MtasHttpParams[4] = serConfig.IPAddress;
                        // The port is stored as text because the parameter array holds strings.
                        CacheManager.CacheManager.MtasHttpParams[5] = serConfig.Port.ToString();
                    }
                    else if (CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.Count > 0)
                    {
                        CacheManager.CacheManager.MtasHttpParams[4] = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.IPAddress;
                        CacheManager.CacheManager.MtasHttpParams[5] = CacheManager.CacheManager.ServerConfigMaster.ProxyServerDetails.ElementAt(0).Value.Port.ToString();
                    }
                }
            }
            catch
            {
            }

            //Proxy details are passed to MTASHandler with the init handler method.
            try
            {
                Log4FenbeNor.LogInformation(String.Format("IntialiseMtasHandler >> RequestUserCode={0}", _requestUserCodeMTAS));
                // The MTAS user code and session fields are passed along with the parameter array.
                bInitOK = RequestHandler.initHandler(_requestUserCodeMTAS, _requestSessionMTAS, CacheManager.CacheManager.MtasHttpParams);
                if (bInitOK)
                {
                    Log4FenbeNor.LogInformation("IntialiseMtasHandler >> Success.");
                }
                else
                {
                    Log4FenbeNor.LogInformation("IntialiseMtasHandler >> Error in sending web-params to MTASHandler.RequestHandler.");
                }
            }
            catch (Exception ex)
            {
                bInitOK = false;
                Log4FenbeNor.LogError(ex.ToString());
            }

            return bInitOK;

        }
        /// <summary>
        /// Unsubscribes the MTAS handler and returns whether that worked. Exceptions are logged
        /// with their message only and give false.
        /// </summary>
        private bool UnIntialiseMTASHandler()
        {
            bool bOK = false;
            try
            {
                bOK = RequestHandler.UnSbscribeHandler();
                if (bOK)
                {
                    Log4FenbeNor.LogInformation("UnIntialiseMtasHandler >> Success.");
                }
                else
                {
                    Log4FenbeNor.LogInformation("UnIntialiseMtasHandler >> Failure.");
                }
            }
            catch (Exception ex)
            {
                bOK = false;
                Log4FenbeNor.LogError("UnIntialiseMtasHandler >> " + ex.Message);
            }
            return bOK;
        }
        /// <summary>
        /// Unsubscribes and then initializes again; the unsubscribe result is ignored and only the
        /// init result is returned. IsResultHandled set to true skips the success or failure log
        /// lines.
        /// </summary>
        private bool ReConnectMTASHandler(bool IsResultHandled = false, String MsgTitle = "MTAS")
        {
            bool bOK = false;
            try
            {
                // Unsubscribing first means initHandler is called again right after the old
                // handler is released.
                RequestHandler.UnSbscribeHandler();
                bOK = InitMTASHandler();
                if (!IsResultHandled)
                {
                    if (bOK)
                    {
                        Log4FenbeNor.LogInformation("HandlerRequest: Successfully handler re-connected to Server!");
                    }
                    else
                    {
                        Log4FenbeNor.LogInformation("HandlerRequest: Error in connecting to Server! Please try after sometime, or Restart the application.");
                    }
                }
            }
            catch (Exception ex)
            {
                bOK = false;
                Log4FenbeNor.LogError("ReConnectHandler >> " + ex.Message);
            }

            return bOK;
        }
         #endregion
        /// <summary>
        /// Setting TopMost true and then false around base.OnShown brings the form above other
        /// windows when it first appears, without leaving it always on top.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            TopMost = true;
            BringToFront();
            Activate();
            base.OnShown(e);
            TopMost = false;
        }

        /// <summary>
        /// Lets other code ask whether the ribbon is collapsed, which AfterLogonProcess sets to
        /// true.
        /// </summary>
        public bool IsRibbonControlMinimized
        {
            get
            {
                return ribbon.Minimized;
            }

        }

        /// <summary>
        /// Both handled messages break out to base.WndProc, so Windows still does its default
        /// processing after these steps.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                //To refresh improper UI
                case WM_ACTIVATEAPP:
                    // A nonzero wParam means this application is being activated; deactivation is
                    // ignored.
                    IntPtr WParam = m.WParam;
                    if (WParam.ToInt32() != 0)
                    {
                        ApplicationFocus.ProcessApplicationFocus();
                    }
                    break;
                case WM_SYSCOMMAND:
                    // The low four bits of wParam are masked off before comparing the command, for
                    // example 0xF022 & 0xFFF0 = 0xF020.
                    int command = 0xFFF0 & m.WParam.ToInt32();
                    if (command == SC_MINIMIZE)
                    {
                        // On minimize, the active dock panel of the active workspace is kept in
                        // LastActivePanel. With no active workspace, the old value is kept.
                        TxWorkspace wsp = GetActiveWorkspaces();

                        if (wsp != null)
                        {
                            LastActivePanel = wsp.DockControlManager.ActivePanel;
                        }
                    }
                    break;
            }
            base.WndProc(ref m);
        }
    }
}
