/*
 * Drives the main ribbon form's startup and shutdown and keeps its status areas current.
 * StartupProcess applies the theme, message catalog and default font while a wait form is shown.
 * The Load handler titles the window, restores or maximizes it, shows logon and creates the DDE
 * server, and FormClosed persists layout and state. Market-statistics and index notifications may
 * arrive on worker threads; each takes a per-area lock and updates ribbon captions or the index
 * controls directly on the UI thread, or through BeginInvoke otherwise. UIMaster entries held in
 * CacheManager drive panel docking, titles and sizes, while workspace closing and menu enabling
 * read shared flags and workspace maps from CacheManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using FenbeNor.UIFocusHelper;
using System.Threading;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using System.Runtime.InteropServices;
using AxSTOCKCHARTXLib;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm ,IMessageFilter , FenbeNor.ObjectFactory.IUIManager
    {
        #region - Startup Procedures - 

        /// <summary>
        /// Runs the theme, message and font setup in a fixed order. Any exception jumps to the
        /// catch, which logs and returns without rethrowing, so CloseForm is reached only on the
        /// success path.
        /// </summary>
        void StartupProcess()
        {
            try
            {
                #region - Set Theme -

                // A cached theme wins; with none cached, the skin name "DevExpress Dark Style" is
                // used as the fallback.
                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(CacheManager.CacheManager.CurrentTheme.ThemeName);
                }
                else
                {
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");
                }
                // Stores the active look-and-feel in CacheManager after SetSkinStyle, so the
                // cached object reflects whichever skin was chosen above.
                CacheManager.CacheManager.CurrentLookUnFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel;
                Utilities.Log4FenbeNor.LogInformation("CurrentLookUnFeel Completed...");

                #endregion

                Utilities.Log4FenbeNor.LogInformation("LoadLanguageMasterDB Completed...");

                #region - Load SplashScreen -
                // Shows TxWaitForm owned by this form with both fade flags false; it stays up
                // until CloseForm below.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(BaseControls.Controls.TxWaitForm), false, false);
                #endregion

                #region - Load Message Transactions -
                // Message definitions are read from CFG\DataSource\MessageBulder.xml under the
                // application's startup folder.
                CacheManager.CacheManager.TransactionMessages = new FenbeNor.Utilities.TransactionMessages(Application.StartupPath + @"\CFG\DataSource\MessageBulder.xml");
                #endregion //LoadMessageTransactions

                #region - Set DefaultFont -
                // DevExpress appearances without their own font use AppearanceObject.DefaultFont,
                // so this sets the application-wide font from ApplicationSettings.
                DevExpress.Utils.AppearanceObject.DefaultFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                #endregion

                Utilities.Log4FenbeNor.LogInformation("Apllication Startup procedure completed...");

                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion //Startup

        #region - Base form Events -

        /// <summary>
        /// Load handler: it logs version and settings, sets the title, restores or maximizes the
        /// window, hides the ticker panels and shows logon. Only after ShowLogon returns does it
        /// create the DDE server and adjust the ribbon header items.
        /// </summary>
        private void ApplicationStartupForm_Load(object sender, EventArgs e)
        {
            try
            {
                ///Log some Intial information On Startup
                FenbeNor.VersionControler.VersionControler vc = new VersionControler.VersionControler();
                // The version from VersionControler is written to the log together with the
                // product name and IsProEdition.
                Version CurrentVersion= vc.GetCurrentVersion();
                Utilities.Log4FenbeNor.LogInformation(string.Format("{0} of ver. {1} has PROEDN {2}", Application.ProductName, CurrentVersion, CacheManager.CacheManager.IsProEdition));
                Utilities.Log4FenbeNor.LogInformation(string.Format("ApplicationType = {0}", CacheManager.CacheManager.ApplicationSettings.ApplicationType));

                // The window title comes from a language resource: key GWSPRO for the pro edition,
                // GWS otherwise.
                if (CacheManager.CacheManager.IsProEdition)
                    this.Text = CacheManager.CacheManager.LanguageResource.GetString("GWSPRO");
                else
                    this.Text = CacheManager.CacheManager.LanguageResource.GetString("GWS");

                // With UseAppState the saved window state is restored; without it the form simply
                // opens maximized.
                if (CacheManager.CacheManager.ApplicationSettings.UseAppState)
                {
                    RestoreAppState();
                }
                else
                {
                    this.WindowState = FormWindowState.Maximized;
                }

                CacheManager.CacheManager.LoadSmallIcons();

                // Both ticker panels are passed false here, so they start hidden at load.
                ShowTickerPanel(false);
                ShowRollingTickerPanel(false);           

                ShowLogon();

                // The DDE server is created with the name FENBENOR and this form as its second
                // argument, and is stored in CacheManager.
                CacheManager.CacheManager.DDEServer = new Utilities.FenbeNorDDEServer("FENBENOR", this);

                // Removes the market-phase button and the ribbon's expand/collapse item from the
                // page header area.
                ribbon.PageHeaderItemLinks.Remove(btnMarketPhase);
                ribbon.PageHeaderItemLinks.Remove(ribbon.ExpandCollapseItem);

                // The helper is constructed for txPopupMenuIndex, and its reference is not kept
                // here.
                new FenbeNor.BaseUI.PopupMenuCloseHelper(txPopupMenuIndex);

                // The disclaimer resource holds parts separated by '~'. For example, "Line
                // one~Line two" gives a two-element InstrumentDisclaimer array, and text with no
                // '~' gives a single element.
                InstrumentDisclaimer = CacheManager.CacheManager.LanguageResource.GetString("InstrumentDisclaimer").Split(new char[] { '~' });

                SystemProperties cs = new SystemProperties();
                // Logs the SystemInformation text between two rows of tildes, each on its own
                // line.
                Log4FenbeNor.LogInformation(Environment.NewLine + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~ System Properties ~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~" + Environment.NewLine + cs.SystemInformation() + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
            }
            catch (Exception ex)
            {
                // Startup failures are logged with full exception text and reported with a generic
                // message box before the exit sequence below.
                Utilities.Log4FenbeNor.LogError(ex.ToString());
                XtraMessageBox.Show("Error Starting Appplication !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // On any load failure, the cancel flag is set so closing documents do not prompt,
                // _processCompleted is asked to dispose, and the application exits whether or not that call
                // throws.
                try
                {
                    blCXLButtonPressed = true;
                    if (_processCompleted != null)
                        _processCompleted(new BaseObject(), "Dispose");
                }
                catch (Exception ex1)
                {
                    Utilities.Log4FenbeNor.LogError(ex1.ToString());
                }
                finally
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Only records in _mainFormClosing that the main form is closing; nothing is saved until
        /// FormClosed.
        /// </summary>
        private void ApplicationStartupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _mainFormClosing = true;
        }

        /// <summary>
        /// Saves the quick access toolbar layout first and then the application state, once the
        /// form has closed.
        /// </summary>
        private void ApplicationStartupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveQATLayout();//Save QAT layout
            SaveAppState();
        }
        #endregion

        #region - TradeStatistics -

        /// <summary>
        /// Runs an action with the given SynchronizationContext installed on the current thread.
        /// The previous context, even null, is restored in finally, so an exception from the action
        /// cannot leave the temporary context installed.
        /// </summary>
        static void ChangeSynchronizationContext(SynchronizationContext synchronizationContext, Action actionUnderSynchronizationContext)
        {
            SynchronizationContext prev = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(synchronizationContext);
            try
            {
                actionUnderSynchronizationContext();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(prev);
            }
        }
        /// <summary>
        /// Used to update TradeInfo while Building Menu on Startup
        /// </summary>
        void UpdateTradeInfo()
        {
            // Reads the cached MktBrdStatsInfo rather than a passed payload and writes the four
            // ribbon captions on the calling thread under _turnOverUpdateLocker. Using gotLock
            // with Monitor.Enter ensures Exit runs only if the lock was actually taken.
            bool gotLock = false;
            try
            {
                Monitor.Enter(_turnOverUpdateLocker, ref gotLock);
                {
                    try
                    {
                        // Each caption is optional: a ribbon item missing from Items is skipped.
                        // The pattern is QtyFormat followed by 0, so with QtyFormat "#,##" a total
                        // of 1234567 becomes "Turnover : 1,234,567" in a culture using comma
                        // grouping.
                        if (ribbon.Items["TURNOVER"] != null)
                            ribbon.Items["TURNOVER"].Caption = string.Format("Turnover : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.TotalTurnover);

                        if ( ribbon.Items["GAINER"] != null)
                            ribbon.Items["GAINER"].Caption = string.Format("Gainer : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.Gainers);

                        if (ribbon.Items["LOSER"] != null)
                            ribbon.Items["LOSER"].Caption = string.Format("Loser: {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.Losers);

                        if (ribbon.Items["UNCHANGED"] != null)
                            ribbon.Items["UNCHANGED"].Caption = string.Format("Unchanged : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.Unchanged);

                    }
                    catch (Exception ex)
                    {
                        // Errors while setting captions are logged, and the lock is still released
                        // by the outer finally.
                        Utilities.Log4FenbeNor.LogError(ex.ToString());
                    }
                }
            }
            finally
            {
                if (gotLock)
                {
                    Monitor.Exit(_turnOverUpdateLocker);
                }
            }
        }

        /// <summary>
        /// Applies a MktBrdStatsInfo payload to the same four captions as UpdateTradeInfo; a null
        /// Data leaves the captions unchanged.
        /// </summary>
        void CacheManager_MarketStatsChanged(object Data = null)
        {
            bool gotLock = false;
            try
            {
                // The lock is taken before the thread check. Worker threads post the update with
                // BeginInvoke so the lock is never held while waiting on the UI thread.
                // Notifications are applied one at a time, in the order they take the lock.
                Monitor.Enter(_turnOverLocker, ref gotLock);
                if (InvokeRequired)
                {
                    // Nothing is posted while the form is disposing or disposed, since BeginInvoke
                    // needs a live window handle.
                    if (!Disposing && !IsDisposed)
                    {
                        try
                        {
                            MethodInvoker UIMethodInvoker = new MethodInvoker(() =>
                            {
                                // The conditions are checked again inside the posted delegate
                                // because the form may be disposed, or relogon may start, between
                                // posting and execution on the UI thread.
                                if (!Disposing && !IsDisposed && !IsinReLogonProcess)
                                {
                                    FenbeNor.ObjectFactory.MarketDetails.MktBrdStatsInfo m = Data as FenbeNor.ObjectFactory.MarketDetails.MktBrdStatsInfo;
                                    if (Data != null)
                                    {
                                        if (ribbon.Items["TURNOVER"] != null)
                                            ribbon.Items["TURNOVER"].Caption = string.Format("Turnover : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", m.TotalTurnover);

                                        if (ribbon.Items["GAINER"] != null)
                                            ribbon.Items["GAINER"].Caption = string.Format("Gainer : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", m.Gainers);

                                        if (ribbon.Items["LOSER"] != null)
                                            ribbon.Items["LOSER"].Caption = string.Format("Loser: {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", m.Losers);

                                        if (ribbon.Items["UNCHANGED"] != null)
                                            ribbon.Items["UNCHANGED"].Caption = string.Format("Unchanged : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", m.Unchanged);

                                    }
                                }
                            });

                            // BeginInvoke returns at once, so the lock is released while the
                            // delegate is still queued; the caption writes run later on the UI
                            // thread.
                            BeginInvoke(UIMethodInvoker);
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                }
                else
                {
                    // On the UI thread the captions are set directly, behind the same disposal and
                    // relogon guards.
                    if (!Disposing && !IsDisposed && !IsinReLogonProcess)
                    {
                        try
                        {
                            FenbeNor.ObjectFactory.MarketDetails.MktBrdStatsInfo m = Data as FenbeNor.ObjectFactory.MarketDetails.MktBrdStatsInfo;

                            if (Data != null)
                            {
                                if (ribbon.Items["TURNOVER"] != null)
                                    ribbon.Items["TURNOVER"].Caption = string.Format("Turnover : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", m.TotalTurnover);

                                if (ribbon.Items["GAINER"] != null)
                                    ribbon.Items["GAINER"].Caption = string.Format("Gainer : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", m.Gainers);

                                if (ribbon.Items["LOSER"] != null)
                                    ribbon.Items["LOSER"].Caption = string.Format("Loser: {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", m.Losers);

                                if (ribbon.Items["UNCHANGED"] != null)
                                    ribbon.Items["UNCHANGED"].Caption = string.Format("Unchanged : {0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", m.Unchanged);

                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                }
            }
            finally
            {
                if (gotLock)
                {
                    Monitor.Exit(_turnOverLocker);
                }   
            }
        }

        #endregion

        #region - Index -

        /// <summary>
        /// Refreshes both index controls under _indexLocker when IndexName matches IndexOne or
        /// IndexTwo. It waits for the lock without a timeout and calls Refresh on the calling
        /// thread. The empty catch swallows every exception, including one raised by a null
        /// IndexName.
        /// </summary>
        void UpdateIndexInfo(string IndexName)
        {
            bool gotLock = false;
            try
            {
                Monitor.Enter(_indexLocker, ref gotLock);
                try
                {
                    if (!Disposing && !IsDisposed && !IsinReLogonProcess)
                    {
                        // Only exact, case-sensitive matches with the configured names trigger a
                        // refresh, and both controls are refreshed whichever of the two matched.
                        if (IndexName.Equals(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne) || IndexName.Equals(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                        {
                            if (indexSENSEX != null)
                            {
                                indexSENSEX.Refresh();

                            }
                            if (indexNIFTY != null)
                            {
                                indexNIFTY.Refresh();

                            }
                        }
                    }
                }
                catch
                {
                }
            }
            finally
            {
                if (gotLock)
                {
                    Monitor.Exit(_indexLocker);
                }
            }
        }

        /// <summary>
        /// Index notification handler. It waits at most 100 ms for _indexLocker, which
        /// UpdateIndexInfo also takes. If the lock stays busy, the update is dropped and only an
        /// information line is logged.
        /// </summary>
        void CacheManager_IndexChanged(string IndexName)
        {
            if (Monitor.TryEnter(_indexLocker, 100))
            {
                try
                {
                    if (!Disposing && !IsDisposed && !IsinReLogonProcess)
                    {
                        // A name such as "12_ABC" is split on '_'. If "12" is a key in
                        // SectorIdDetails whose SectorName is "Bank", tmpIndex becomes "Bank_ABC".
                        // Only the first two parts are used, so "12_A_B" becomes "Bank_A", and a
                        // name without '_' leaves tmpIndex equal to IndexName.
                        string[] tmpSectorIndex = IndexName.Split( new char[]{'_'} );
                        string tmpIndex = IndexName;
                        if ((tmpSectorIndex.Length > 1) && (CacheManager.CacheManager.SectorIdDetails.ContainsKey(tmpSectorIndex[0])))
                        {
                            tmpIndex = string.Format("{0}_{1}", CacheManager.CacheManager.SectorIdDetails[tmpSectorIndex[0]].SectorName, tmpSectorIndex[1]);
                        }
                        // Tracing of each notification is written only when EnableMessageParserLog
                        // is on.
                        if (CacheManager.CacheManager.EnableMessageParserLog)
                        {
                            Log4FenbeNor.LogInformation(string.Format("CacheManager_IndexChanged > IndexName={0} tmpIndex={1}", IndexName, tmpIndex));
                        }
                        // A refresh happens if either the raw name or the sector-translated name
                        // equals IndexOne or IndexTwo. For strings, == performs the same exact
                        // ordinal comparison as Equals.
                        if ((IndexName.Equals(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne)
                            || IndexName.Equals(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo) ||
                            (tmpIndex == CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne)
                            || (tmpIndex == CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo)))
                        {
                            // Refresh touches controls, so calls from a worker thread are
                            // posted with BeginInvoke and do not wait on the UI thread while
                            // holding the index lock.
                            if (InvokeRequired)
                            {
                                if (!Disposing)
                                {
                                    MethodInvoker UIMethodInvoker = new MethodInvoker(delegate
                                    {
                                        if (indexSENSEX != null)
                                        {
                                            indexSENSEX.Refresh();

                                        }
                                        if (indexNIFTY != null)
                                        {
                                            indexNIFTY.Refresh();

                                        }
                                    });

                                    BeginInvoke(UIMethodInvoker);
                                }
                            }
                            else
                            {
                                if (indexSENSEX != null)
                                {
                                    indexSENSEX.Refresh();

                                }
                                if (indexNIFTY != null)
                                {
                                    indexNIFTY.Refresh();

                                }
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(_indexLocker);
                }
            }
            else
            {
                // Logs the current thread's name and its managed id as four-digit hexadecimal; for
                // example, id 26 is written as 001A.
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("Index Update acquired the lock Update NOT Done : " + Thread.CurrentThread.Name + " [TXTID] : " + Thread.CurrentThread.ManagedThreadId.ToString("X4"));
            }
        }
        #endregion //Index

        #region - IUIManager & SetUIParam -

        /// <summary>
        /// Returns the DisplayName of the UIMaster entry for Name. It returns null when Name is not
        /// registered, or when the lookup throws, in which case the exception is logged.
        /// </summary>
        string GetPanelParams(string Name)
        {
            string key = null;
            try
            {
                UIParent uiObject = null;

                if (!CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey(Name))
                    return null;

                uiObject = CacheManager.CacheManager.UIMasterDB.UIMaster[Name];
                key = uiObject.DisplayName;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return key;
        }

        /// <summary>
        /// Configures a dock panel from its UIMaster entry; an unregistered Name leaves the panel
        /// untouched.
        /// </summary>
        void SetPanelParams(DevExpress.XtraBars.Docking.DockPanel panel, string Name)
        {
            try
            {
                UIParent uiObject = null;

                if (!CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey(Name))
                    return;

                uiObject = CacheManager.CacheManager.UIMasterDB.UIMaster[Name];

                // Docking rules apply in precedence order. DisAllowDockOptions or
                // IsMainFormIntegratedPanels turns every option off; otherwise IgnoreDockOptions
                // turns every option on; otherwise each side and floating follow the UIMaster
                // entry. Tabbed-document docking is on in the last two cases regardless of the
                // entry.
                if (CacheManager.CacheManager.ApplicationSettings.DisAllowDockOptions 
                    || CacheManager.CacheManager.IsMainFormIntegratedPanels)
                {
                    panel.Options.AllowDockBottom = false;
                    panel.Options.AllowDockFill = false;
                    panel.Options.AllowDockLeft = false;
                    panel.Options.AllowDockRight = false;
                    panel.Options.AllowDockTop = false;
                    panel.Options.AllowFloating = false;
                    panel.Options.AllowDockAsTabbedDocument = false;
                }
                else if (CacheManager.CacheManager.ApplicationSettings.IgnoreDockOptions)
                {
                    panel.Options.AllowDockBottom = true;
                    panel.Options.AllowDockFill = true;
                    panel.Options.AllowDockLeft = true;
                    panel.Options.AllowDockRight = true;
                    panel.Options.AllowDockTop = true;
                    panel.Options.AllowFloating = true;
                    panel.Options.AllowDockAsTabbedDocument = true;
                }
                else
                {
                    panel.Options.AllowDockBottom = uiObject.AllowBottomDock;
                    panel.Options.AllowDockFill = uiObject.AllowFillDock;
                    panel.Options.AllowDockLeft = uiObject.AllowLeftDock;
                    panel.Options.AllowDockRight = uiObject.AllowRightDock;
                    panel.Options.AllowDockTop = uiObject.AllowTopDock;
                    panel.Options.AllowFloating = uiObject.AllowFloating;
                    panel.Options.AllowDockAsTabbedDocument = true;
                }
                panel.Text = uiObject.DisplayName;
                panel.Name = uiObject.Name;
                // FloatSize changes only when the entry carries a non-empty ControlContainerSize,
                // so an unset size keeps the panel's existing float size.
                if (uiObject.ControlContainerSize != Size.Empty)
                {
                    panel.FloatSize = uiObject.ControlContainerSize;
                }

                // The handlers are attached to the panel's parent, not to the panel itself.
                // Removing before adding keeps exactly one subscription when this runs again for
                // the same panel; without the removal, each call would add another handler. If
                // Parent is null, the exception is logged after Text and Name have already been
                // set.
                panel.Parent.LocationChanged -= new EventHandler(_panel_LocationChanged);
                panel.Parent.LocationChanged += new EventHandler(_panel_LocationChanged);
                panel.Parent.SizeChanged -= new EventHandler(_panel_SizeChanged);
                panel.Parent.SizeChanged += new EventHandler(_panel_SizeChanged);

                uiObject = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Resizes Item to the UIMaster ControlContainerSize for Name. A null Item, an unregistered
        /// Name or an empty size leaves the control as it is.
        /// </summary>
        void SetControlSize(Control Item, string Name)
        {
            try
            {
                if (Item != null)
                {
                    UIParent uiObject = null;

                    if (!CacheManager.CacheManager.UIMasterDB.UIMaster.ContainsKey(Name))
                        return;

                    uiObject = CacheManager.CacheManager.UIMasterDB.UIMaster[Name];

                    if (uiObject.ControlContainerSize != Size.Empty)
                    {
                        Item.Size = uiObject.ControlContainerSize;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion //IUIManager

        #region - Panel Events -

        /// <summary>
        /// Handles closing a workspace document. When no cancel flag is set and no logoff is
        /// pending, the user is asked to confirm, and any answer but Yes cancels the close. When a
        /// flag or logoff is set, the prompt is skipped and the logged-in user's workspace entry,
        /// if present, is marked not loaded.
        /// </summary>
        void WSViewDocumentClosing(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs e)
        {
            if (!blCXLButtonPressed && !CacheManager.CacheManager.blCXLButtonPressed && !CacheManager.CacheManager.LogoffRequested)
            {
                //Check whether it's necessary or not to close the workspaces !
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want close workspace : " + e.Document.Caption, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (CacheManager.CacheManager.LoggedInUser != null && CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser) && CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(e.Document.Caption.ToUpper()))
            {
                // Workspace keys are upper-case captions, so a document captioned "Daily View"
                // maps to the key "DAILY VIEW".
                CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][e.Document.Caption.ToUpper()].IsLoaded = false;
            }
            // The UIManager cancel flag stays raised while this document lives and is cleared from
            // its Disposed event.
            CacheManager.CacheManager.UIManager.blCXLButtonPressed = true;
            e.Document.Disposed += (s, m) =>
            {
                CacheManager.CacheManager.UIManager.blCXLButtonPressed = false;
            };
            // Outside a logoff, the workspace is saved and then the closed workspace is marked not
            // loaded; during a logoff, no save happens here.
            if (!CacheManager.CacheManager.LogoffRequested)
            {
                SaveWorkspace();
                if (CacheManager.CacheManager.LoggedInUser != null && CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser) && CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(e.Document.Caption.ToUpper()))
                {
                    CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][e.Document.Caption.ToUpper()].IsLoaded = false;
                }
            }
        }
        #endregion

        #region - ToolBar And RibbonPage Items -

        /// <summary>
        /// Enables or disables the four workspace menu items. Off the UI thread, it calls itself
        /// again through ribbon.Invoke, which waits for the UI call to finish, and then returns.
        /// </summary>
        private void EnableDisableWorkspaceMenu(bool Mode)
        {
            try
            {
                if (ribbon.InvokeRequired)
                {
                    ribbon.Invoke(new InvokeThreadSafeBoolean(EnableDisableWorkspaceMenu), new object[] { Mode });
                    return;
                }

                // UseStandardMenuUI selects where the items are looked up: in ribbon items when
                // false and in barManager items when true. Items not found by name are skipped.
                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                {
                    DevExpress.XtraBars.BarItem MI = ribbon.Items["MNU_SAVE_WORKSPACE"];
                    if (MI != null)
                        MI.Enabled = Mode;
                    MI = ribbon.Items["MNU_RENAME_WORKSPACE"];
                    if (MI != null)
                        MI.Enabled = Mode;
                    MI = ribbon.Items["MNU_DEL_WORKSPACE"];
                    if (MI != null)
                        MI.Enabled = Mode;
                    MI = ribbon.Items["MNU_CLOSE_WORKSPACE"];
                    if (MI != null)
                        MI.Enabled = Mode;
                }
                else
                {
                    DevExpress.XtraBars.BarItem MI = barManager.Items["MNU_SAVE_WORKSPACE"];
                    if (MI != null)
                        MI.Enabled = Mode;
                    MI = barManager.Items["MNU_RENAME_WORKSPACE"];
                    if (MI != null)
                        MI.Enabled = Mode;
                    MI = barManager.Items["MNU_DEL_WORKSPACE"];
                    if (MI != null)
                        MI.Enabled = Mode;
                    MI = barManager.Items["MNU_CLOSE_WORKSPACE"];
                    if (MI != null)
                        MI.Enabled = Mode;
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
