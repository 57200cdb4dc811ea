/*
 * Builds the dockable widgets for the main form's workspace, shows and tears down a modal lock
 * screen, and opens, closes and looks up workspace documents. Each factory method constructs a
 * control, wires its completion events to the form's shared handlers, docks it to fill and returns
 * it. Any exception is logged and the method returns whatever it held, which may be null. The
 * panel-based creators first search the active TxWorkspace with FindPanel; if a panel exists they
 * bring it forward and return null instead of a new control. The static _isApplicationLocked flag
 * is set just before the lock dialog opens and is cleared in its FormClosed handler only for a
 * UserClosing close; the SizeChanged handler reads it in between.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;

using FenbeNor.Workspace;
using FenbeNor.BaseUI;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.Graph.UI;
using FenbeNor.ResourceManager;

using Common = FenbeNor.BaseUI.Common;
using FenbeNor.BaseControls.Controls;


namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm
    {
        /// <summary>
        /// helper function to show the circuit filter tracker
        /// </summary>
        /// <param name="e"></param>
        /// <returns>CircuitFilterTracker</returns>
        private FenbeNor.BaseUI.Common.CircuitFilterTracker CreateCircuitFilterTrackerBaseControl( DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starting at null means a constructor failure makes the method return null, so
            // callers must handle a null control.
            FenbeNor.BaseUI.Common.CircuitFilterTracker control = null;
            try
            {
                // The tracker starts from an empty binding list and a fresh
                // TranscationsQueryRequest, and receives the ribbon click arguments that triggered
                // it.
                control = new FenbeNor.BaseUI.Common.CircuitFilterTracker(new BindingList<BaseObject>(), new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest(), e);
                // Removing the handler before adding it means repeating this pair never leaves
                // UI_OperationCompleted attached twice; on a control created a line earlier, the
                // removal does nothing.
                control.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                control.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                control.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                // If the failure happens after construction, the partly configured control is
                // still returned, not null.
                Log4FenbeNor.LogError(ex.ToString());
            }
            return control;
        }

        /// <summary>
        /// CreateTraderLimitBaseControl
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private TraderLimit CreateTraderLimitBaseControl( DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TraderLimit control = null;
            try
            {
                // Takes an empty list, a new transactional TraderLimit object as its request, the
                // click arguments and a grid layout file name passed as a literal.
                control = new FenbeNor.BaseUI.DALVEVIK.Common.TraderLimit(new BindingList<BaseObject>(), new FenbeNor.ObjectFactory.Transactional.TraderLimit(), e, "Grid_TaderLimit_DALVEVIK.xml");
                control.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                control.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                control.Dock = DockStyle.Fill;
                // These sizes are only an initial size; once the control sits in a parent, Fill
                // docking resizes it to that parent.
                control.Height = 250;
                control.Width = 325;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return control;
        }

        /// <summary>
        /// Marshals itself onto the UI thread, then builds a fresh lock form and shows it modally
        /// over the main form.
        /// </summary>
        private void LockApplication()
        {
            try
            {
                // Invoke is synchronous and ShowDialog blocks, so a background caller waits here
                // until the lock form closes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new InvokeProcessCallback(LockApplication));
                }
                else
                {
                    // A second call while a lock form is visible does nothing, so lock dialogs
                    // never stack; a closed or hidden form is replaced.
                    if (_lockScreenForm == null || !_lockScreenForm.Visible)
                    {
                        _lockScreenForm = new TxForm();
                        // The handlers go onto each new instance, so every lock form reports
                        // closing, closed and size changes to this form.
                        _lockScreenForm.FormClosing += new FormClosingEventHandler(_lockScreenForm_FormClosing);
                        _lockScreenForm.FormClosed += new FormClosedEventHandler(_lockScreenForm_FormClosed);
                        _lockScreenForm.SizeChanged += new EventHandler(_lockScreenForm_SizeChanged);

                        FenbeNor.BaseUI.Common.Lock lockControl = new FenbeNor.BaseUI.Common.Lock();
                        lockControl.Dock = DockStyle.Fill;
                        _lockScreenForm.ControlBox = false;
                        // The form's width matches the Lock control's, and its height adds 50
                        // pixels; for example, a 400×300 Lock gives a 400×350 form.
                        _lockScreenForm.Size = new Size(lockControl.Width, lockControl.Height + 50);
                        _lockScreenForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                        _lockScreenForm.MinimizeBox = false;
                        _lockScreenForm.MaximizeBox = false;
                        // With the control box and the close, minimise and maximise boxes all off,
                        // the title bar offers no buttons to leave the dialog.
                        _lockScreenForm.CloseBox = false;
                        _lockScreenForm.Controls.Add(lockControl);
                        // KeyPreview lets the form see key events before the Lock control does.
                        _lockScreenForm.KeyPreview = true;
                        _lockScreenForm.StartPosition = FormStartPosition.CenterScreen;
                        _lockScreenForm.ShowInTaskbar = false;
                        _lockScreenForm.Text = "Lock Screen";

                        // The main window is maximised before the dialog appears, so the window
                        // behind the lock is always full size.
                        if (this.WindowState != FormWindowState.Maximized)
                        {
                            this.WindowState = FormWindowState.Maximized;
                        }
                        _lockScreenForm.CenterToScreen();

                        // This runs before ShowDialog because code placed after ShowDialog runs
                        // only once the lock is released.
                        CloaseProcessSpashForm();
                        // Setting TopMost on and then off raises the form to the top of the
                        // z-order without leaving it permanently above other windows.
                        _lockScreenForm.TopMost = true;
                        _lockScreenForm.TopMost = false;
                        _lockScreenForm.BringToFront();
                        // The flag must be set before ShowDialog blocks, because the SizeChanged
                        // handler reads it while the dialog is open.
                        ApplicationStartupForm._isApplicationLocked = true;
                        // Passing this makes the main form the owner; the call returns only after
                        // the FormClosing handler lets the close go through.
                        _lockScreenForm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// _lockScreenForm_SizeChanged
        /// called when app is locked and size has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lockScreenForm_SizeChanged(object sender, EventArgs e)
        {
            // The local starts at null on every call, so the delegate is rebuilt each time the
            // branch runs.
            MethodInvoker methodInvokerDelegate=null;
            try
            {
                //if app is locked agnd is minimized - minimized it
                if (ApplicationStartupForm._isApplicationLocked)
                {
                    ////if lockform is minimised - minimize main form
                    if (this._lockScreenForm.WindowState == FormWindowState.Minimized)
                    {
                        // The main form is minimised with the lock form, then the two tracked
                        // secondary forms are closed.
                        this.WindowState = FormWindowState.Minimized;

                        // Both branches close the same two forms; the delegate route only moves
                        // that work onto the UI thread.
                        if (this.InvokeRequired)
                        {
                            if (methodInvokerDelegate == null)
                            {
                                methodInvokerDelegate = delegate
                                {
                                    //close order book if opens
                                    if (_marketPhaseForm != null)
                                    {
                                        _marketPhaseForm.Close();
                                    }

                                    //close new order form if open
                                    if (_mktNewForm != null)
                                    {
                                        _mktNewForm.Close();
                                    }
                                };
                            }
                            this.Invoke(methodInvokerDelegate);
                        }
                        else
                        {
                            //close order book if opens
                            if (_marketPhaseForm != null)
                            {
                                _marketPhaseForm.Close();
                            }

                            //close new order form if open
                            if (_mktNewForm != null)
                            {
                                _mktNewForm.Close();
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

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lockScreenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is allowed by default and is cancelled only when every part of the
            // condition below holds.
            bool cancelLockClosing = false;
            MethodInvoker methodInvokerDelegate = null;
            if (sender != null)
            {
                // Cancels a close only if the user started it, the form's first control is a Lock,
                // and its UnlockValid is not null; other close reasons, and forms without a Lock
                // first, close normally.
                if (e.CloseReason == CloseReason.UserClosing
                    && (sender as TxForm).Controls.Count > 0 && (sender as TxForm).Controls[0] is Common.Lock && (((sender as TxForm).Controls[0] as Common.Lock).UnlockValid != null))
                {
                    cancelLockClosing = true;
                    

                    // The check is made on the lock form, and the captured tempForm reference is
                    // the one used to invoke the message box.
                    if ( _lockScreenForm.InvokeRequired)
                    {
                        TxForm tempForm = this._lockScreenForm;

                        if (methodInvokerDelegate == null)
                        {
                            methodInvokerDelegate = delegate
                            {
                                    // The message text is looked up from LanguageResource under
                                    // the UNAUTHORISED_ACTION key; the lock form owns the box, so
                                    // it stays in front of the lock.
                                    CacheManager.CacheManager.CustomMessageBox.Show(this._lockScreenForm, CacheManager.CacheManager.LanguageResource.GetString("UNAUTHORISED_ACTION"), "Unlock Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            };
                        }
                        tempForm.Invoke(methodInvokerDelegate);
                            
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this._lockScreenForm, CacheManager.CacheManager.LanguageResource.GetString("UNAUTHORISED_ACTION"), "Unlock Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // e.Cancel is set only when sender is not null; with a null sender the close
                // continues.
                e.Cancel = cancelLockClosing;
            }

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
                private void _lockScreenForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The unlock steps run only for a UserClosing close that has a sender.
            if(sender!=null)
            {
                if(e.CloseReason==CloseReason.UserClosing)
                {
                    //unlock and restore focus
                    ApplicationFocus.ProcessOwnerFocus(sender);

                    // The flag is cleared between the two focus calls, so ProcessApplicationFocus
                    // already sees the application as unlocked.
                    ApplicationStartupForm._isApplicationLocked = false;
                    ApplicationFocus.ProcessApplicationFocus();
                    // Dropping the reference makes the next LockApplication build a new form; a
                    // form closed for another reason is no longer Visible, so it is replaced
                    // anyway.
                    _lockScreenForm = null;
                }
            }

            // ShowConnectorDialog runs after every close of the lock form, whatever the reason or
            // sender.
            Log4FenbeNor.LogInformation("CONN :: Calling... ShowConnectorDialog from _lockScreenForm_FormClosed");
            ShowConnectorDialog();
        }

        /// <summary>
        /// helper funtion to invoke statement control
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private FenbeNor.BaseUI.Common.StockStatement CreatePayInPayOutBaseControl( DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FenbeNor.BaseUI.Common.StockStatement control = null;

            try
            {
                // Unlike the other factories, this one seeds the binding list with one
                // PayInPayOutSummary and passes an accounting StockStatement as its request.
                control = new FenbeNor.BaseUI.Common.StockStatement(new BindingList<BaseObject> { new FenbeNor.ObjectFactory.Accounting.PayInPayOutSummary() }, new FenbeNor.ObjectFactory.Accounting.StockStatement(), e);
                // Each of the three layout files under the startup folder's CFG\Layout is applied
                // only if it exists; a missing file leaves that part in its default layout. Each
                // check uses the same string as its load.
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\\\PayInPayoutLay.xml"))
                {
                    control.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\\\PayInPayoutLay.xml");

                }
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\\\PayInPayoutHeaderLay.xml"))
                {
                    control.HeaderorderBookSettings(Application.StartupPath + "\\CFG\\Layout\\\\PayInPayoutHeaderLay.xml");
                }
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\GrouplessStatementHeaderLayout.xml"))
                {
                    control.StatementHeaderSettings(Application.StartupPath + "\\CFG\\Layout\\GrouplessStatementHeaderLayout.xml");
                }
                control.Width = 450;
                control.Height = 275;
                control.Dock = DockStyle.Fill;
                // The workspace name is copied from the cache when the control is created and does
                // not follow later workspace changes.
                control.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                control.ProcessCompleted -= new System.ComponentModel.ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                control.ProcessCompleted += new System.ComponentModel.ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                // Auto-refresh starts last, after ProcessCompleted is wired, so a completion
                // raised by the first refresh reaches ObjStatement_ProcessCompleted.
                control.InvokeAutoRefresh();

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return control;
        }

        /// <summary>
        /// helper funtion to show close day merger data in grouping
        /// </summary>
        /// <returns>CtoDQueryCarryForward</returns>
        private FenbeNor.BaseUI.Common.CtoDQueryCarryForward CreateCtoDQueryCarryForwardBaseControl()
        {
            FenbeNor.BaseUI.Common.CtoDQueryCarryForward control = null;
            try
            {
                // Passes null for the click arguments because this creator is called without a
                // ribbon event.
                control = new FenbeNor.BaseUI.Common.CtoDQueryCarryForward(new BindingList<BaseObject>(), new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest(), null);
                control.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                // Subscribed without a prior removal; the control was just created, so it holds
                // exactly one subscription.
                control.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                control.Dock = DockStyle.Fill;
                // Refresh is started only after the workspace name and handler are set, so the
                // first results are handled.
                control.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return control;
        }

        /// <summary>
        /// helper to show the hotkeys details
        /// </summary>
        /// <returns></returns>
        private ShortCutHelp CreateShortcutKeysBaseControl()
        {
            ShortCutHelp control = null;
            try
            {
                control = new ShortCutHelp();
                control.Dock = DockStyle.Fill;
                // A key assigned, reset or removed there reaches its menu item at once.
                CacheManager.CacheManager.ShortcutList.ListChanged -= ShortcutList_ListChanged;
                CacheManager.CacheManager.ShortcutList.ListChanged += ShortcutList_ListChanged;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return control;
        }

        /// <summary>
        /// Gives the ribbon's item of a changed shortcut its new key, as the ribbon's build does; a watch reloads
        /// MenuDB, whose entries then hold no item.
        /// </summary>
        private void ShortcutList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only edits of an existing entry are handled; adds, deletes, moves and resets are
            // ignored.
            if (e.ListChangedType != ListChangedType.ItemChanged)
                return;
            // Reads the entry at NewIndex from sender, which must be the shortcut list itself for
            // this cast to work.
            FenbeNor.ObjectFactory.DB_Layers.Shortcuts changed = ((IList<FenbeNor.ObjectFactory.DB_Layers.Shortcuts>)sender)[e.NewIndex];
            // The indexer overwrites an existing key and adds a missing one, so the dictionary
            // always holds the latest key for this menu.
            CacheManager.CacheManager.ShortcutDictonary[changed.MenuKey] = changed.Shortcut;
            // Every menu group that holds this MenuKey, and whose key also names a ribbon item,
            // gets AssignShortcut with that menu entry's Shortcut and MenuID. A key present in two
            // groups updates the same ribbon item twice.
            foreach (SerializableDictionary<string, FenbeNorMenuMaster> menus in CacheManager.CacheManager.MenuDB.Menu.Values)
            {
                FenbeNorMenuMaster menu;
                object item;
                if (menus.TryGetValue(changed.MenuKey, out menu) && (item = ribbon.Items[changed.MenuKey]) != null)
                    AssignShortcut(menu.Shortcut, menu.MenuID, ref item);
            }
        }

        /// <summary>
        /// helper to show the instrument selection list
        /// </summary>
        /// <returns></returns>
        private InstrumentSelect CreateInstrumentSelectBaseControl()
        {
            InstrumentSelect control = null;
            try
            {
                // No events are wired here; the control only needs to be docked.
                control = new InstrumentSelect();
                control.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return control;
        }

        /// <summary>
        /// Helper function to show alert settings
        /// </summary>
        /// <returns></returns>
        private Control CreateMarketAlerts()
        {
            FenbeNor.BaseUI.Common.AlertSettings control = null;
            try
            {
                // With no active document the method creates nothing and returns null.
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel panel = null;

                    TxWorkspace tempWS = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // Alert settings live in at most one panel per workspace, found by the fixed
                    // name UIMaster_AlertSettings.
                    panel = FindPanel(tempWS, "UIMaster_AlertSettings");
                    //check whether group already exist or not
                    if (panel != null)
                    {
                        ActivatePanel(panel);
                        // Null tells the caller the existing panel was shown, so no new control is
                        // to be docked.
                        return null;
                    }

                    // Reached only when the active workspace has no alert panel yet.
                    control = CreateMarketAlertsBaseControl();
                    
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return control;
        }

        /// <summary>
        /// Helper function to create the alert settings control
        /// </summary>
        /// <returns></returns>
        private FenbeNor.BaseUI.Common.AlertSettings CreateMarketAlertsBaseControl()
        {
            FenbeNor.BaseUI.Common.AlertSettings control = null;
            try
            {
                control = new FenbeNor.BaseUI.Common.AlertSettings();
                control.Dock = DockStyle.Fill;
                // Script events go to the same handler that the market watches use, and completion
                // results go to AlertSettings_UIProcessCompleted.
                control.ScriptEvent += new ScriptOperations(ObjMktWatch_ScriptEvent);
                control.UIProcessCompleted += new OperationCompeled(AlertSettings_UIProcessCompleted);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return control;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Item"></param>
        /// <param name="Type"></param>
        private void AlertSettings_UIProcessCompleted(BaseObject Item, string Type)
        {
            // Alert results are forwarded only when a _processCompleted handler is attached; otherwise they are
            // dropped.
            if (_processCompleted != null)
            {
                _processCompleted(Item, Type);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        private void ActivatePanel(DevExpress.XtraBars.Docking.DockPanel item)
        {
            try
            {
                // Becomes true only when the panel was hidden, so InitializeControl runs only when
                // a hidden panel is shown again, not on every activation.
                bool initControl = false;

                // An auto-hidden panel is made visible before it becomes the dock manager's active
                // panel.
                if (item.Visibility == DevExpress.XtraBars.Docking.DockVisibility.AutoHide)
                {
                    item.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                }

                item.DockManager.ActivePanel = item;

                if (item.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden)
                {
                    // A "Closed" tag is cleared as the panel is shown again.
                    if (item.Tag != null && item.Tag.Equals("Closed"))
                    {
                        item.Tag = null;
                    }
                    initControl = true;

                    item.Show();
                }

                if (item.ControlContainer != null)
                {
                    // Reading Controls[0] on an empty container throws, and the catch below logs
                    // it, so nothing gets focus in that case.
                    if (item.ControlContainer.Controls[0] != null)
                    {
                        IPersistentWidget ipersistant = item.ControlContainer.Controls[0] as IPersistentWidget;
                        if (ipersistant != null)
                        {
                            if (initControl)
                            {
                                ipersistant.InitializeControl();
                            }
                        }

                        // Focus is followed by Select so the hosted widget, not just the panel,
                        // becomes the active control.
                        item.ControlContainer.Controls[0].Focus();
                        item.ControlContainer.Controls[0].Select();
                    }
                    else
                    {
                        item.Focus();
                    }

                }
                else
                {
                    item.Focus();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="WatchName"></param>
        private void CreateMarketwatchControl(string WatchName)
        {
            try
            {
                // The active TxWorkspace creates the watch, and the newest watch is then fetched
                // back to set its workspace caption and activate it.
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    (viewWorkspace.ActiveDocument.Control as TxWorkspace).CreateMarketwatch(WatchName);
                    SplitMarketWatch m = (viewWorkspace.ActiveDocument.Control as TxWorkspace).GetActiveMarketWatch() as SplitMarketWatch;
                    if (m != null)
                    {
                        m.WorkspaceName = viewWorkspace.ActiveDocument.Caption;
                        m.ActivateControls();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="WatchName"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool OpenMarketwatchControl(string WatchName, string FileName)
        {
            // Stays false unless the workspace's OpenMarketwatch reports success; every refusal
            // path returns false.
            bool opened = false;
            try
            {
                // With no workspace open, the user gets both an alert and a message-centre entry,
                // and nothing opens.
                TxWorkspace tempWS = GetActiveWorkspaces();
                if (tempWS == null)
                {
                    CacheManager.CacheManager.ShowAlertMessage("Workspace", "Workspace not yet created", true);
                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Others, "Workspace not yet created", Severity.Medium);
                    return false;
                }
                // The book limit counts open books; for example, with a limit of 5 and 5 books
                // already open, a sixth is refused with a warning.
                if (tempWS.BooksCount >= CacheManager.CacheManager.WorkspaceBooksCount)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Max Book(s) already opened, close existing books and then try", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return opened;
                }

                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null && (viewWorkspace.ActiveDocument.Control as TxWorkspace).OpenMarketwatch(WatchName, FileName))
                {
                    opened = true;
                    SplitMarketWatch m = (viewWorkspace.ActiveDocument.Control as TxWorkspace).GetActiveMarketWatch() as SplitMarketWatch;
                    if (m != null)
                    {
                        // The cached selected item is cleared, so the new watch starts without an
                        // earlier selection.
                        CacheManager.CacheManager.MarketWatchSelectedItem = null;
                        // Each handler is removed before it is added, so reopening the same watch
                        // instance never doubles its subscriptions.
                        m.ScriptEvent -= new ScriptOperations(ObjMktWatch_ScriptEvent);
                        m.ScriptEvent += new ScriptOperations(ObjMktWatch_ScriptEvent);
                        m.LoadScript -= new MarketWatchScriptLoad(MarketktWatch_LoadScript);
                        m.LoadScript += new MarketWatchScriptLoad(MarketktWatch_LoadScript);
                        m.LinkWindow -= new OperationCompeled(ObjMktWatch_LinkWindow);
                        m.LinkWindow += new OperationCompeled(ObjMktWatch_LinkWindow);
                        m.MarketWatchMenuClicked -= new DevExpress.XtraBars.ItemClickEventHandler(MenuItemClick);
                        m.MarketWatchMenuClicked += new DevExpress.XtraBars.ItemClickEventHandler(MenuItemClick);
                        m.OnQuickOrderEntry -= Widget_OnQuickOrderEntry;
                        m.OnQuickOrderEntry += Widget_OnQuickOrderEntry;
                        m.ProcessCompleted -= new OperationCompeled(UI_OperationCompleted);
                        m.ProcessCompleted += new OperationCompeled(UI_OperationCompleted);

                        //attchthe transac odr click
                        m.TransactionOrderClicked -= new DevExpress.XtraBars.ItemClickEventHandler(MenuItemClick);
                        m.TransactionOrderClicked += new DevExpress.XtraBars.ItemClickEventHandler(MenuItemClick);

                        if (viewWorkspace.ActiveDocument != null)
                        {
                            m.WorkspaceName = viewWorkspace.ActiveDocument.Caption;
                        }
                        // The file is loaded only after every handler is attached, so events
                        // raised while loading are handled.
                        m.OpenMW(FileName, WatchName);
                        m.ActivateControls();
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // The result is true even if the active watch is not a SplitMarketWatch and so was not
            // wired.
            return opened;
        }

        /// <summary>
        /// Loadable script raise the event to server to do the script addition and refreshing the data
        /// </summary>
        /// <param name="UID"></param>
        private void RaiseDepthRefreshClick(string UID)
        {
            // With no subscriber the request is dropped; otherwise the UID is carried in APITopic
            // of a new BaseObject under the "MarketwatchScriptAdd" type.
            if ((this._processCompleted != null))
            {
                BaseObject scriptItem = new BaseObject();
                scriptItem.APITopic = UID;
                _processCompleted(scriptItem, "MarketwatchScriptAdd");
                scriptItem = null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="Watchname"></param>
        /// <returns></returns>
        private Control CreateOtherBoardMarketWatch(DevExpress.XtraBars.ItemClickEventArgs e, OtherMarket Watchname)
        {
            OtherBoardMarketWatch control = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel panel = null;
                    TxWorkspace tempWS = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // The board enum's name is the panel name, so each board has at most one panel
                    // per workspace.
                    panel = FindPanel(tempWS, Watchname.ToString());
                    //check whether group already exist or not
                    if (panel != null)
                    {
                        ActivatePanel(panel);
                        // Null tells the caller the existing board panel was brought forward.
                        return null;
                    }

                    control = CreateOtherBoardMarketwatchControl(e, Watchname);
                    // If the factory returned null, this call throws, and the catch logs it and
                    // returns null.
                    control.SetActiveBoard(Watchname.ToString());
                    // The new board watch is recorded as the cache's active market watch.
                    CacheManager.CacheManager.ActiveMarketwatch = control;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return control;
        }
        /// <summary>
        /// CreateOtherBoardMarketwatchControl
        /// </summary>
        /// <param name="e"></param>
        /// <param name="Watchname"></param>
        /// <returns></returns>
        private OtherBoardMarketWatch CreateOtherBoardMarketwatchControl(DevExpress.XtraBars.ItemClickEventArgs e, OtherMarket Watchname)
        {
            OtherBoardMarketWatch control = null;
            try
            {
                control = new OtherBoardMarketWatch(Watchname);
                control.Dock = DockStyle.Fill;

                control.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                control.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                control.LoadScript += new MarketWatchScriptLoad(MarketktWatch_LoadScript);
                // The request is sent after its events are wired, so the first load reaches
                // MarketktWatch_LoadScript.
                control.SendRequest();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return control;
        }

        /// <summary>
        /// CloseWorkspaces
        /// </summary>
        private void CloseWorkspaces()
        {
            try
            {
                TxWorkspace m;
                // Every workspace document logs off before CloseAll; documents that are not
                // TxWorkspace skip logoff but are still closed.
                foreach (BaseDocument document in viewWorkspace.Documents)
                {
                    m = document.Control as TxWorkspace;
                    if (m != null)
                    {
                        m.ProcessLogoff();
                    }
                }
                viewWorkspace.Controller.CloseAll();
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }

        /// <summary>
        /// CloseActiveWorkspaces
        /// </summary>
        private void CloseActiveWorkspaces()
        {
            try
            {
                if (viewWorkspace.ActiveDocument != null)
                {
                    if (viewWorkspace.ActiveDocument.Control != null)
                    {
                        TxWorkspace m = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                        if (m != null)
                        {
                            // The workspace is saved before ProcessDeleteWorkspace runs on it.
                            SaveWorkspace();
                            m.ProcessDeleteWorkspace();
                        }
                    }
                    // LogoffRequested is forced to true only while the active document closes, so
                    // code run during Close sees it set; the earlier value is then restored.
                    bool isLoggedInValue = CacheManager.CacheManager.LogoffRequested;
                    CacheManager.CacheManager.LogoffRequested = true;

                    viewWorkspace.Controller.Close(viewWorkspace.ActiveDocument);

                    CacheManager.CacheManager.LogoffRequested = isLoggedInValue;

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private TxWorkspace GetActiveWorkspaces()
        {
            // Null means there is no active document or its control is not a TxWorkspace.
            TxWorkspace m = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    m = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return m;
        }

        /// <summary>
        /// CreateWorkspaceListMenu
        /// </summary>
        /// <param name="parent"></param>
        private void CreateWorkspaceListMenu(DevExpress.XtraBars.BarSubItem parent, int ImageIndex)
        {
            try
            {

                // A user with no saved workspaces gets no entries, and the parent menu is left as
                // it was.
                if (!CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser)) return;

                BarButtonItem m;
                foreach (KeyValuePair<string, WorkspaceManager> editor in CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser])
                {
                    // Each saved workspace name becomes a button under the shared user-workspace
                    // menu key and the given image index.
                    m = CreateBarButtonItemMenuItem(editor.Key, "MNU_USER_DEFINED_WORKSPACE", ImageIndex);
                    if (m != null)
                    {
                        // The custom menu UI adds the button through the container's
                        // LinksPersistInfo; the standard menu UI adds it to ItemLinks directly.
                        if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                        {
                            (parent as BarLinkContainerItem).LinksPersistInfo.Add(new LinkPersistInfo(m));
                        }
                        else
                        {
                            (parent as BarCustomContainerItem).ItemLinks.Add(m);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
