/*
 * Builds the main ribbon window and wires it to the shared static CacheManager. The constructor
 * registers the form as the cache's UI manager and alert owner, styles the message-center alert,
 * and subscribes handlers to ribbon, workspace-view, cache, ticker, window-size and OS session
 * events. Two ribbon index items get a tooltip, a double-click statistics view and a right-click
 * menu built from CacheManager.IndexCacheDict; a menu choice is written to the index settings and
 * persisted. Resizing hides or restores the active workspace's floating panels, shows pending news
 * and reapplies the lock screen. The clock methods share _sysTime and serialize on _timeLocker,
 * each redrawing the status-bar clock on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

using FenbeNor.Strategy.BaseUI;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Workspace;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;
using FenbeNor.BaseUI.DALVEVIK;
using FenbeNor.Graph.UI;
using FenbeNor.Graph.Utilities;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.BaseControls.Controls;

using FenbeNor.ObjectFactory.MarketDetails;


namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, FenbeNor.ObjectFactory.IUIManager
    {
        /// <summary>
        /// Absolute path to Quick.xml in the Utilities folder beside the executable, fixed when the
        /// form is constructed.
        /// </summary>
        readonly string QUICK_FILE = Application.StartupPath + @"\Utilities\Quick.xml";

        DevExpress.Utils.ImageCollection m_ImgSmall = new DevExpress.Utils.ImageCollection(true);

        private TxWaitForm m_WaitForm = new TxWaitForm();

        private TxTabControl _tabCtrlOrderEntry = new TxTabControl();
        private TxForm _OrderEntry = new TxForm();
        private TxTabControl _tabCtrlOBOrderEntry = new TxTabControl();
        private TxForm _OBOrderEntry = new TxForm();
        /// <summary>
        /// Clock value for the status bar; it starts at construction time and only UpdateTime
        /// advances it, one second per call that gets the lock, so it is not re-read from the
        /// system clock.
        /// </summary>
        private DateTime _sysTime = DateTime.Now;

        /// <summary>
        /// Two-level lookup of TxForm instances, the outer key selecting an inner dictionary keyed
        /// by a second string.
        /// </summary>
        private Dictionary<string, Dictionary<string, TxForm>> _wsForms = new Dictionary<string, Dictionary<string, TxForm>>();
        private DialogResult _logonResponse = DialogResult.Cancel;
        private MarketNews _mktNews = new MarketNews();
        TxForm _mktNewForm = new TxForm();

        // Resource
        string _wsMsg = "Workspace not yet created, Create a workspace and then try";
        String _requestUserCodeMTAS = "115000009";
        String _requestSessionMTAS = "115000009%20%20%20000142";
        private int _gcCleanTickCount = 10;
        
        /// <summary>
        /// InitializeComponent runs first because every subscription below targets designer-created
        /// controls such as ribbon, viewWorkspace, xtraTicker1 and tickerTape1, which are null
        /// before it.
        /// </summary>
        public ApplicationStartupForm()
        {
            InitializeComponent();

            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;

            // CacheManager is a static type, so after these assignments cache-side code reaches
            // this form as its IUIManager and as the owner of message-center alerts.
            CacheManager.UIManager = this;
            CacheManager.MessageCenterAlertOwner = this;
            // Fixed display options for the shared alert control; SetAlertConfigurations then adds
            // the delay, location and maximum count taken from the user's alert settings.
            CacheManager.MessageCenterAlert.ControlBoxPosition = DevExpress.XtraBars.Alerter.AlertFormControlBoxPosition.Top;
            CacheManager.MessageCenterAlert.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Slow;
            CacheManager.MessageCenterAlert.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveVertical;
            CacheManager.MessageCenterAlert.AllowHtmlText = true;
            CacheManager.MessageCenterAlert.ShowCloseButton = true;
            CacheManager.MessageCenterAlert.ShowPinButton = true;
            CacheManager.MessageCenterAlert.ShowToolTips = true;
            CacheManager.MessageCenterAlert.AutoHeight = true;
            SetAlertConfigurations();


            CacheManager.IsInvestorCacheEnabled = true;
            CacheManager.IsGridHighlighModeInDays = false;

            // Each handler is removed before it is added, so this instance's handler stays
            // attached once even if the same subscription code runs again for this form.
            CacheManager.MessageCenterAlert.FormLoad -= new DevExpress.XtraBars.Alerter.AlertFormLoadEventHandler(MessageCenterAlert_FormLoad);
            CacheManager.MessageCenterAlert.FormLoad += new DevExpress.XtraBars.Alerter.AlertFormLoadEventHandler(MessageCenterAlert_FormLoad);


            ribbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(ribbon_ShowCustomizationMenu);

            // These view events connect the tabbed workspace host to this form's document query,
            // context-menu, activation and close handlers.
            viewWorkspace.QueryControl -= new DevExpress.XtraBars.Docking2010.Views.QueryControlEventHandler(WSViewQueryControl);
            viewWorkspace.QueryControl += new DevExpress.XtraBars.Docking2010.Views.QueryControlEventHandler(WSViewQueryControl);
            viewWorkspace.PopupMenuShowing -= new DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventHandler(WSViewPopupMenuShowing);
            viewWorkspace.PopupMenuShowing += new DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventHandler(WSViewPopupMenuShowing);

            viewWorkspace.DocumentActivated -= new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(WSViewDocumentActivated);
            viewWorkspace.DocumentActivated += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(WSViewDocumentActivated);
            viewWorkspace.DocumentClosing -= new DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventHandler(WSViewDocumentClosing);
            viewWorkspace.DocumentClosing += new DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventHandler(WSViewDocumentClosing);
            viewWorkspace.DocumentClosed -= new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(WSViewDocumentClosed);
            viewWorkspace.DocumentClosed += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(WSViewDocumentClosed);
            viewWorkspace.DocumentDeactivated -= new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(WSViewDocumentDeactivated);
            viewWorkspace.DocumentDeactivated += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(WSViewDocumentDeactivated);
            
            // Server data and panel activation arrive through static CacheManager events, so these
            // handlers may run on whatever thread raises them.
            CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

            CacheManager.MarketNewsRecived += new ServerDataRecivedCompleted(CacheManager_MarketNewsRecived);
            CacheManager.OnPanelActivated -= new FenbeNor.ObjectFactory.ActivePanelChanged(CacheManager_OnPanelActivated);// Fix Mulitple Event Add ON RESEND MODE 
            CacheManager.OnPanelActivated += new FenbeNor.ObjectFactory.ActivePanelChanged(CacheManager_OnPanelActivated);

            // Because the form implements IMessageFilter, this registration lets it inspect
            // messages on the application's message loop before they are dispatched to their
            // target controls.
            Application.AddMessageFilter(this);

            CacheManager.TradeInfoEvent -= new PropertyChangedEventHandler(CacheManager_TradeInfoEvent);
            CacheManager.TradeInfoEvent += new PropertyChangedEventHandler(CacheManager_TradeInfoEvent);

            xtraTicker1.XtraTickerPreferenceMenu -= new ItemClickEventHandler(xtraTicker1_XtraTickerPreferenceMenu);
            xtraTicker1.XtraTickerPreferenceMenu += new ItemClickEventHandler(xtraTicker1_XtraTickerPreferenceMenu);
            tickerTape1.TickerTapePreferenceMenu -= new ItemClickEventHandler(tickerTape1_TickerTapePreferenceMenu);
            tickerTape1.TickerTapePreferenceMenu += new ItemClickEventHandler(tickerTape1_TickerTapePreferenceMenu);
            this.SizeChanged += new EventHandler(ApplicationStartupForm_SizeChanged);

            ribbon.MouseUp += new MouseEventHandler(ribbon_MouseUp);
            ribbon.MouseDoubleClick += new MouseEventHandler(ribbon_MouseDoubleClick);

            // SystemEvents are static, so these subscriptions keep a reference to this form; the
            // handlers below only log.
            Microsoft.Win32.SystemEvents.SessionSwitch += new Microsoft.Win32.SessionSwitchEventHandler(SystemEvents_SessionSwitch);
            Microsoft.Win32.SystemEvents.SessionEnded += new Microsoft.Win32.SessionEndedEventHandler(SystemEvents_SessionEnded);
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);


            // The timer is created but not started here; its Elapsed event fires only after it is
            // enabled, once per 1000 ms.
            _clockTimer = new System.Timers.Timer();
            _clockTimer.Interval = 1000;
            // With SynchronizingObject set to the form, Elapsed is marshalled onto the form's UI
            // thread instead of a thread-pool thread.
            _clockTimer.SynchronizingObject = this;
            _clockTimer.Elapsed += new System.Timers.ElapsedEventHandler(_clockTimer_Elapsed);
            CacheManager.ApplicationSettings.IndexSettings.EnableClassicIndex = true;
            CacheManager.InvestorComboSendUserNameRequest = true;

            CacheManager.FenbeNorLogInfo.PropertyChanged += new PropertyChangedEventHandler(FenbeNorLogInfo_PropertyChanged);
        }

        /// <summary>
        /// Shows the latest log-info message in a status-bar button while DoUpdateFenbeNorLogInfo
        /// is true.
        /// </summary>
        private void FenbeNorLogInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                
                if(DoUpdateFenbeNorLogInfo)
                {
                    // The user button is created once, on the first message, and reused afterwards
                    // with only its caption changing.
                    if (_barUSER == null)
                    {
                        _barUSER = new BarButtonItem();
                        ribbonStatusBar.ItemLinks.Add(_barUSER);
                        _barUSER.Alignment = BarItemLinkAlignment.Left;
                        _barUSER.Id = 1;
                        _barUSER.Name = "USER";
                    }
                    // If sender is not a MessageCenter the cast yields null, the caption read
                    // throws, and the catch below logs the exception.
                    MessageCenter FenbeNorLogInfo = sender as MessageCenter;
                    // Invoke blocks the raising thread until the caption is set on the UI thread.
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(() =>
                        {
                            _barUSER.Caption = FenbeNorLogInfo.Message;
                        }));
                    else
                        _barUSER.Caption = FenbeNorLogInfo.Message;
                   
                }


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #region Workspace Activation
        /// <summary>
        /// Supplies the tooltip for the two index items on the ribbon page, matched by the item
        /// names "indexSENSEX" and "indexNIFTY".
        /// </summary>
        private void ToolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                // Tooltip info is set only when the pointer is over a ribbon page item; otherwise
                // e.Info is left unchanged.
                if (ribbon.CalcHitInfo(e.ControlMousePosition).HitTest == DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.RibbonPageItem)
                {
                    DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitInfo Hit = ribbon.CalcHitInfo(e.ControlMousePosition);

                    if (Hit != null)
                    {
                        // The item names are matched against fixed strings; the first item shows
                        // the index stored in IndexOne, the second the one in IndexTwo.
                        if (Hit.Item.Item.Name == "indexSENSEX" ||
                           Hit.Item.Item.Name == "indexNIFTY")
                        {
                            String DispName = string.Empty;
                            String APIVersion = string.Empty;

                            // When the configured key is absent from IndexCacheDict, both strings
                            // stay empty and the tooltip below is still assigned with empty text.
                            if (Hit.Item.Item.Name == "indexSENSEX")
                            {
                         
                                    if (CacheManager.IndexCacheDict.ContainsKey(CacheManager.ApplicationSettings.IndexSettings.IndexOne))
                                    {
                                        DispName = CacheManager.IndexCacheDict[CacheManager.ApplicationSettings.IndexSettings.IndexOne].IndexName;
                                        APIVersion = CacheManager.FormatIndexTip(CacheManager.ApplicationSettings.IndexSettings.IndexOne);
                                    }
                                
                            }
                            else if (Hit.Item.Item.Name == "indexNIFTY")
                            {
                                    if (CacheManager.IndexCacheDict.ContainsKey(CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                                    {
                                        DispName = CacheManager.IndexCacheDict[CacheManager.ApplicationSettings.IndexSettings.IndexTwo].IndexName;
                                        APIVersion = CacheManager.FormatIndexTip(CacheManager.ApplicationSettings.IndexSettings.IndexTwo);
                                    }
                            }

                            // The display name is passed both as the tooltip's object and as its
                            // title, with the text from FormatIndexTip as the body.
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(DispName, APIVersion, DispName);

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the user's alert delay, start location and maximum count onto the shared alert
        /// control; the location is an integer setting cast to AlertFormLocation. If reading the
        /// settings throws, the error is logged and the values set earlier stay in force.
        /// </summary>
        private void SetAlertConfigurations()
        {
            try
            {
                CacheManager.MessageCenterAlert.AutoFormDelay = CacheManager.ApplicationSettings.AlertSettings.FormCloseDelay;
                CacheManager.MessageCenterAlert.FormLocation = (DevExpress.XtraBars.Alerter.AlertFormLocation)CacheManager.ApplicationSettings.AlertSettings.FormStartupLocation;
                CacheManager.MessageCenterAlert.FormMaxCount = CacheManager.ApplicationSettings.AlertSettings.NotifocationMaxCount;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            Log4FenbeNor.LogInformation("SystemEvents_PowerModeChangede : " + e.Mode.ToString());

              
        }
        void SystemEvents_SessionEnded(object sender, Microsoft.Win32.SessionEndedEventArgs e)
        {
            Log4FenbeNor.LogInformation("SystemEvents_SessionEnded : " + e.Reason.ToString());
        }
        /// <summary>
        /// Logs every session change, and for lock and unlock also the current thread's state.
        /// </summary>
        void SystemEvents_SessionSwitch(object sender, Microsoft.Win32.SessionSwitchEventArgs e)
        {
            Log4FenbeNor.LogInformation("SystemEvents_SessionSwitch : " + e.Reason.ToString());


            if (e.Reason == Microsoft.Win32.SessionSwitchReason.SessionLock)
            {
                Log4FenbeNor.LogInformation("SystemEvents_SessionSwitch.SessionLock Thread State : " + Thread.CurrentThread.ThreadState.ToString());
            }
            else if (e.Reason == Microsoft.Win32.SessionSwitchReason.SessionUnlock)
            {
                Log4FenbeNor.LogInformation("SystemEvents_SessionSwitch.SessionUnlock Thread State : " + Thread.CurrentThread.ThreadState.ToString());
            }
        }

        #endregion



        /// <summary>
        /// A left double-click on either index item opens the same index statistics view, whichever
        /// item was clicked.
        /// </summary>
        void ribbon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
             

            // The hit test is repeated for each check below; the Item access is reached only after
            // the HitTest comparison confirms a page item.
            if (e.Button == MouseButtons.Left && (ribbon.CalcHitInfo(e.Location)).HitTest == DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.RibbonPageItem)
            {
                if ((ribbon.CalcHitInfo(e.Location)).Item.Item.Name == "indexSENSEX")
                {
                    CreateIndexStatistics();
                }
                if ((ribbon.CalcHitInfo(e.Location)).Item.Item.Name == "indexNIFTY")
                {
                    CreateIndexStatistics();
                }

            }
        }

        /// <summary>
        /// A right-click on an index item rebuilds and shows the index picker at the pointer
        /// position.
        /// </summary>
        void ribbon_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right && (ribbon.CalcHitInfo(e.Location)).HitTest == DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitTest.RibbonPageItem)
                {
                    if ((ribbon.CalcHitInfo(e.Location)).Item.Item.Name == "indexSENSEX")
                    {

                        // BeginUpdate, ClearLinks and EndUpdate discard the previous menu's links
                        // and add the new ones in one batch, so each right-click starts from an
                        // empty menu.
                        txPopupMenuIndex.BeginUpdate();
                        txPopupMenuIndex.ClearLinks();
                        // The mode string travels in each item's Tag and tells IndexMenu_Click
                        // which setting slot, IndexOne or IndexTwo, to overwrite.
                        CreateIndexMenu("IndexOne", CacheManager.ApplicationSettings.IndexSettings.IndexOne);
                        txPopupMenuIndex.EndUpdate();
                        // The mouse point is relative to the ribbon, so the ribbon converts it to
                        // screen coordinates.
                        Point PtPopup = new Point(e.Location.X, e.Location.Y);
                        PtPopup = ribbon.PointToScreen(PtPopup);
                        txPopupMenuIndex.ShowPopup(PtPopup);
                    }
                    if ((ribbon.CalcHitInfo(e.Location)).Item.Item.Name == "indexNIFTY")
                    {

                        txPopupMenuIndex.BeginUpdate();
                        txPopupMenuIndex.ClearLinks();
                        CreateIndexMenu("IndexTwo", CacheManager.ApplicationSettings.IndexSettings.IndexTwo);
                        txPopupMenuIndex.EndUpdate();
                        Point PtPopup = new Point(e.Location.X, e.Location.Y);
                        PtPopup = ribbon.PointToScreen(PtPopup);
                        txPopupMenuIndex.ShowPopup(PtPopup);
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Adds one check item per cached index plus a final "Close Menu" item, all handled by
        /// IndexMenu_Click. An empty IndexCacheDict leaves only the close item.
        /// </summary>
        void CreateIndexMenu(string IndexMode, string CurrentIndex)
        {
            try
            {
                DevExpress.XtraBars.BarCheckItem cmnu = null;
                BaseObject objOrderObject;
                foreach (IndexStatDetailInfo IndexDetails in CacheManager.IndexCacheDict.Values)
                {
                    objOrderObject = new BaseObject();
                    cmnu = new BarCheckItem();
                    // Doubling '&' keeps the menu from treating it as a mnemonic prefix, so "A&B"
                    // displays literally.
                    cmnu.Caption = IndexDetails.DisplayName.Replace("&", "&&");
                    // When the exchange destination is known, its APIValue forms the suffix;
                    // otherwise the raw destination is used, giving names such as "NAME_APIVALUE"
                    // or "NAME_DESTINATION".
                    if(CacheManager.ExchangeDictonary.ContainsKey(IndexDetails.ExDestination))
                    {
                        cmnu.Name =IndexDetails.IndexName+"_"+ CacheManager.ExchangeDictonary[IndexDetails.ExDestination].APIValue; 
                    }
                    else
                    {
                        cmnu.Name = IndexDetails.IndexName + "_" + IndexDetails.ExDestination;
                     
                    }
                    cmnu.ItemClick += new ItemClickEventHandler(IndexMenu_Click);
                    // The check is a substring test of CurrentIndex against the item name, not an
                    // equality test, and a null CurrentIndex leaves every item unchecked.
                    if (CurrentIndex != null && CurrentIndex.Contains(cmnu.Name))
                    {
                        cmnu.Checked = true;
                    
                    }

                    // The Tag key uses the trimmed index name while the item Name above uses it
                    // untrimmed; with IndexName "ABC " and suffix "X", Name is "ABC _X" and
                    // APIVersion is "ABC_X".
                    objOrderObject.APITopic = IndexMode;
                    if (CacheManager.ExchangeDictonary.ContainsKey(IndexDetails.ExDestination))
                    {
                        objOrderObject.APIVersion = IndexDetails.IndexName.Trim() + "_" + CacheManager.ExchangeDictonary[IndexDetails.ExDestination].APIValue;
                    }
                    else
                    {
                        objOrderObject.APIVersion = IndexDetails.IndexName.Trim() + "_" + IndexDetails.ExDestination;
                    }
                    // The trimmed index name is stored as the item's parameter object.
                    objOrderObject.ParamObject = IndexDetails.IndexName.Trim();
                    cmnu.Tag = objOrderObject;
                    txPopupMenuIndex.AddItem(cmnu);
                }
                // The closing item has no Tag, so clicking it passes through IndexMenu_Click
                // without changing any setting; the popup closes on the click.
                cmnu = new BarCheckItem();
                cmnu.Caption = "Close Menu" ;
                cmnu.Name = "CancelMenu";
                cmnu.ItemClick += new ItemClickEventHandler(IndexMenu_Click);
                txPopupMenuIndex.AddItem(cmnu);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Applies an index chosen in the popup to the slot named by the Tag's APITopic, then
        /// persists the settings.
        /// </summary>
        void IndexMenu_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (e.Item.Tag != null)
                {
                    BaseObject objMenu = e.Item.Tag as BaseObject;
                    if (objMenu != null)
                    {
                        string IndexMode = objMenu.APITopic;
                        // The Tag's APIVersion must match an IndexCacheDict key exactly; otherwise
                        // nothing is changed or saved.
                        if (CacheManager.IndexCacheDict.ContainsKey(objMenu.APIVersion))
                        {
                            IndexStatDetailInfo objTemp = CacheManager.IndexCacheDict[objMenu.APIVersion];
                            // Only "IndexOne" and "IndexTwo" update a slot, each also storing the
                            // index's exchange and refreshing its ribbon item; any other mode
                            // skips both and still saves.
                            if (IndexMode.Equals("IndexOne"))
                            {
                                CacheManager.ApplicationSettings.IndexSettings.IndexOne = objMenu.APIVersion;
                                CacheManager.ApplicationSettings.IndexSettings.IndexOneExchange = objTemp.ExDestination;
                                indexSENSEX.Refresh();

                            }
                            if (IndexMode.Equals("IndexTwo"))
                            {
                                CacheManager.ApplicationSettings.IndexSettings.IndexTwo = objMenu.APIVersion;
                                CacheManager.ApplicationSettings.IndexSettings.IndexTwoExchange = objTemp.ExDestination;
                                indexNIFTY.Refresh();
                            }
                            // Saving first and then reloading replaces
                            // CacheManager.ApplicationSettings with the copy read back from the
                            // active user's settings path.
                            CacheManager.SaveApplicationSettingsDB();
                            CacheManager.ApplicationSettings = CacheManager.LoadApplicationSettingsDB(CacheManager.GetActiveUserAppSettingsPath());

                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        } 

        /// <summary>
        /// A null panel is ignored; removing before adding keeps TransPanel_ClosingPanel attached
        /// once per panel however often this is called.
        /// </summary>
        private void SubscribePanelCloseEvent(DockPanel Panel)
        {
            if (Panel != null)
            {
                Panel.ClosingPanel -= new DockPanelCancelEventHandler(TransPanel_ClosingPanel);
                Panel.ClosingPanel += new DockPanelCancelEventHandler(TransPanel_ClosingPanel);
            }
        }
     
        #region Event Methods
        /// <summary>
        /// Keeps floating panels, pending news, the order-entry form, the logon dialog and the lock
        /// screen in step with the main window's size and state. Without an active workspace, only
        /// the logon and lock checks run.
        /// </summary>
        void ApplicationStartupForm_SizeChanged(object sender, EventArgs e)
        {

            
            {
                TxWorkspace ws = GetActiveWorkspaces();
                if (ws != null)
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        // Floating panels follow the main window only when
                        // ShowHideFloatingControlsAsParent is set.
                        if (CacheManager.ApplicationSettings.ShowHideFloatingControlsAsParent)
                            ws.ShowHideFloatPanels(false);
                    }
                    else
                    {
                        if (CacheManager.ApplicationSettings.ShowHideFloatingControlsAsParent)
                            ws.ShowHideFloatPanels(true);

                        // The flag is cleared before ShowMarketNews is called, so news that
                        // arrived while minimized is shown once on restore.
                        if (_newsRecived)
                        {
                            _newsRecived = false;
                            ShowMarketNews(null);
                        }

                        // A visible order-entry form takes priority; the last active workspace
                        // panel is reactivated only when order entry is not visible.
                        if (_OrderEntry != null && _OrderEntry.Visible)
                        {
                            this._OrderEntry.BringToFront();
                            this._OrderEntry.Focus();
                        }
                        else if (CacheManager.ApplicationSettings.ShowHideFloatingControlsAsParent && LastActivePanel != null)
                        {
                            // Reactivation is queued with BeginInvoke on the workspace, so it runs
                            // after the current size-change handling rather than inside it.
                            ws.BeginInvoke(new MethodInvoker(() =>
                            {
                                ws.DockControlManager.ActivePanel = LastActivePanel;
                            }));
                        }

                    }
                }

            } 

            // The logon dialog is re-centred on every size change while it is visible.
            if (ObjLogon != null && ObjLogon.Visible)
                CenterToForm(this, ObjLogon);

            // If the application is locked and the window is restored or maximized while the lock
            // screen is still minimized, LockApplication is queued to run after this handler
            // returns.
            if (_isApplicationLocked && (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Normal) && _lockScreenForm.WindowState == FormWindowState.Minimized)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    LockApplication();
                }
                ));
            }
        }     
        #endregion

        #region UpdateTimeOnStatusBar
       
        /// <summary>
        /// Advances the clock by exactly one second and redraws it; an interval with no call, or
        /// one where the lock is not acquired, is not made up later. For example, from 10:00:00
        /// three successful calls show 10:00:03.
        /// </summary>
        private void UpdateTime()
        {
            try
            {
                // Waits at most 100 ms for _timeLocker; on timeout the tick is logged and dropped
                // without advancing _sysTime.
                if (Monitor.TryEnter(_timeLocker, 100))
                {
                    if (this.Visible && _barClock != null)
                    {
                        // The second is added even when the caption is not drawn, as long as the
                        // form is visible and the clock item exists.
                        _sysTime = _sysTime.AddSeconds(1);
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                _barClock.Caption = "Time : " + _sysTime.ToLongTimeString();
                            }));
                        }
                        else
                        {
                            _barClock.Caption = "Time : " + _sysTime.ToLongTimeString();
                        }
                  
                    }
                    // UpdateClock receives the same formatted time on every acquired tick, even
                    // when the form is hidden.
                    UpdateClock(_sysTime.ToLongTimeString());
                    Monitor.Exit(_timeLocker);
                }
                else
                {
                    Log4FenbeNor.LogInformation("UpdateTime acquired the lock Update NOT Done : " + Thread.CurrentThread.Name + " [TXTID] : " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4"));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
           
        }
        /// <summary>
        /// Redraws the clock from the current _sysTime under the same lock and 100 ms wait as
        /// UpdateTime, but without advancing it.
        /// </summary>
        private void Display_SUBSCRIB_NotifTime()
        {
            try
            {
                // Sharing _timeLocker with UpdateTime keeps this read from interleaving with an
                // advance of _sysTime.
                if (Monitor.TryEnter(_timeLocker, 100))
                {
                    if (this.Visible && _barClock != null)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                _barClock.Caption = "Time : " + _sysTime.ToLongTimeString();
                            }));
                        }
                        else
                        {
                            _barClock.Caption = "Time : " + _sysTime.ToLongTimeString();
                        }

                    }
                    UpdateClock(_sysTime.ToLongTimeString());
                    Monitor.Exit(_timeLocker);
                }
                else
                {
                    Log4FenbeNor.LogInformation("UpdateTime acquired the lock Update NOT Done : " + Thread.CurrentThread.Name + " [TXTID] : " + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4"));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
       
        #endregion

        #region Response/Notification Handlers
 
        /// <summary>
        /// Any new item that is not a DockPanel reaches ActivePanelChanged as null.
        /// </summary>
        private void CacheManager_OnPanelActivated(object OldItem, object NewItem)
        {
            ActivePanelChanged(OldItem, NewItem as DockPanel);
        }

        /// <summary>
        /// Null news data is ignored; only Data is consulted, and non-null data goes straight to
        /// ShowMarketNews.
        /// </summary>
        private void CacheManager_MarketNewsRecived(object Data = null, string Topic = null, string UID = null)
        {
            if (Data != null)
                ShowMarketNews(Data);
        }
        #endregion
      
    }
}
