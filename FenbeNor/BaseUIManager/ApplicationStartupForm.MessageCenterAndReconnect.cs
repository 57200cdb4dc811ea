/*
 * Builds and registers docked panels in the active workspace, and runs the connection-failure
 * dialog for the main form. Market-watch names and message-center panels are recorded in
 * CacheManager.WorkspacesManager under the logged-in user and the active document's caption.
 * Market-watch names are also mirrored as buttons under the MNU_USER_DEFINED_MARKETS menu, taken
 * from the ribbon or the bar manager depending on UseStandardMenuUI. The panel creators first look
 * for an existing panel by name; if one exists they only bring it forward and return null, so
 * callers must treat null as "nothing new to dock". AutoReconnectServer builds one modal dialog
 * held in frmConnectorDialog, whose buttons either drive reconnects through MenuItemClick or exit
 * the application, and FormClosed clears that field so the next failure builds a fresh dialog.
 */
using System;
using System.IO;
using System.Net.Sockets;
using DevExpress.LookAndFeel;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.BaseUI.Common;
using FenbeNor.DataLayer;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using FenbeNor.Strategy.BaseUI;
using FenbeNor.Interfaces;
using FenbeNor.Workspace;
using FenbeNor.VersionControler;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.Graph.UI;
using FenbeNor.CustomEditors;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.BaseUI.DALVEVIK.Common;
using TxMessageCenter = FenbeNor.BaseUI.Common.MessageCenter;
using FenbeNor.BaseUI.DALVEVIK;
using Positions = FenbeNor.BaseUI.Market.Positions;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

using AxSTOCKCHARTXLib;


namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Registers a market watch in the active workspace's cached control list and adds a
        /// matching button under the active workspace's submenu. Nothing happens when no document
        /// is active.
        /// </summary>
        void AddMarketwatchPanelDetailsToWS(string WatchName)
        {
            try
            {
                if (this.viewWorkspace.ActiveDocument != null)
                {
                    // A watch already registered returns here before any menu work, so the menu is
                    // only touched the first time a name is registered in this workspace.
                    if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey(WatchName) == true)
                    {
                        return;
                    }

                    // Clears the shared market-watch selection whenever a new watch is registered.
                    CacheManager.CacheManager.MarketWatchSelectedItem = null;
                    WorkspaceControlsDetails objWCD = new WorkspaceControlsDetails();
                    objWCD.Caption = WatchName;
                    // Every market watch is stored under the fixed control name MARKETWATCH with
                    // empty layout file paths, and is keyed by its watch name, so two watches with
                    // the same name cannot both be registered.
                    objWCD.ControlName = "MARKETWATCH";
                    objWCD.GridLayoutFile = "";
                    objWCD.MarketwatchFile = "";
                    objWCD.Name = WatchName;
                    objWCD.UILayoutFile = "";

                    CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Add(WatchName, objWCD);

                    BarSubItem bT = null;
                    // The same MNU_USER_DEFINED_MARKETS item is looked up in whichever menu system
                    // is in use, ribbon or standard bars.
                    if (CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI == false)
                    {
                        bT = this.ribbon.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                    }
                    else
                    {
                        bT = this.barManager.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                    }

                    // The submenu is matched on CacheManager.ActiveWSName, while registration
                    // above used the active document caption. There is no break, so every link
                    // whose caption matches gets the button.
                    foreach (BarItemLink it in bT.ItemLinks)
                    {
                        if (it.Caption.Equals(CacheManager.CacheManager.ActiveWSName) == true)
                        {
                            if (it.Item as BarSubItem != null)
                            {
                                BarSubItem workspaceMenu = it.Item as BarSubItem;

                                bool blItemFound = false;

                                // Menu buttons are compared by item Name, which
                                // CreateBarButtonItemMenuItem is given as WatchName, so a watch
                                // already listed is not added twice.
                                foreach (BarItemLink itSub in workspaceMenu.ItemLinks)
                                {
                                    if (itSub.Item.Name == WatchName)
                                    {
                                        blItemFound = true;

                                        break;
                                    }
                                }

                                if (blItemFound == false)
                                {
                                    BarButtonItem itMenu = CreateBarButtonItemMenuItem(WatchName, "MNU_USER_DEFINED_MARKETS", 78);

                                    workspaceMenu.AddItem(itMenu);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Ensures a workspace submenu and a watch button inside it exist under
        /// MNU_USER_DEFINED_MARKETS. Unlike AddMarketwatchPanelDetailsToWS it only changes the menu
        /// and writes nothing to WorkspacesManager. A null workspace name does nothing.
        /// </summary>
        void UpdateMWPanelMenuDetailsToWS(string WatchName, string WorkspaceName)
        {
            try
            {
                if (WorkspaceName != null)
                {
                    BarSubItem bT = null;
                    if (CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI == false)
                    {
                        bT = this.ribbon.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                    }
                    else
                    {
                        bT = this.barManager.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                    }

                    // The workspace submenu is created when none is named after this workspace
                    // yet, as CreateWorkspaceMenu checks it, so the loop below finds it.
                    bool blWSFound = false;
                    foreach (BarItemLink it in bT.ItemLinks)
                    {
                        if (it.Item.Name == WorkspaceName)
                        {
                            blWSFound = true;

                            break;
                        }
                    }

                    if (blWSFound == false)
                    {
                        // If CreateBarSubMenuItem returns null, nothing is added, the loop below
                        // finds no match, and the watch button is silently not created.
                        BarSubItem bsub = CreateBarSubMenuItem(WorkspaceName, "MNU_USER_DEFINED_MARKETS", 78);

                        if (bsub != null)
                        {
                            bT.ItemLinks.Add(bsub);
                        }
                    }

                    // This loop matches on Caption, while the existence check above matched on
                    // item Name. The new submenu is only found here if its caption equals
                    // WorkspaceName.
                    foreach (BarItemLink it in bT.ItemLinks)
                    {
                        if (it.Caption.Equals(WorkspaceName) == true)
                        {
                            if (it.Item as BarSubItem != null)
                            {
                                BarSubItem workspaceMenu = it.Item as BarSubItem;

                                bool blItemFound = false;

                                foreach (BarItemLink itSub in workspaceMenu.ItemLinks)
                                {
                                    if (itSub.Item.Name == WatchName)
                                    {
                                        blItemFound = true;

                                        break;
                                    }
                                }

                                if (blItemFound == false)
                                {
                                    BarButtonItem itMenu = CreateBarButtonItemMenuItem(WatchName, "MNU_USER_DEFINED_MARKETS", 78);

                                    workspaceMenu.AddItem(itMenu);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Opens a message-center panel of the given type in the active workspace, or brings the
        /// existing one forward. A new panel is docked, named, registered in the workspace cache,
        /// repositioned, and then given its caption and icon.
        /// </summary>
        void CreatePanelMessageCenter(MessgeCenterType MessageCenterType)
        {
            try
            {
                // Requires at least one workspace document. The code below then reads
                // ActiveDocument and casts its Control to TxWorkspace.
                if (this.viewWorkspace.Documents.Count > 0)
                {
                    Control control = CreateMessageCenter(MessageCenterType);
                    // A null result means either a panel of this type already exists and was just
                    // activated, or creation failed and was logged. Either way nothing new is
                    // docked.
                    if (control == null) return;

                    control.Dock = DockStyle.Fill;

                    // The book is created with the control's own Text as title.
                    // SetMessageCenterAttributes later overwrites the panel's caption.
                    DevExpress.XtraBars.Docking.DockPanel messageCenterPanel = (((TxWorkspace)viewWorkspace.ActiveDocument.Control).CreateBook(control.Text, control, ControlLocation.Default));

                    if ((messageCenterPanel) != null)
                    {
                        // The panel name "MessageCenter_" plus the type name is the same key
                        // CreateMessageCenter searches with FindPanel, which is how a second
                        // request for the same type finds this panel instead of creating another.
                        SetPanelParams(messageCenterPanel, "MessageCenter_" + MessageCenterType.ToString());

                        // Registration is keyed by the type name alone (for example "Status"), so
                        // reopening a type after closing its panel does not add a duplicate entry.
                        if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey(MessageCenterType.ToString()) == false)
                        {
                            WorkspaceControlsDetails objWCD = new WorkspaceControlsDetails();
                            objWCD.Caption = MessageCenterType.ToString();
                            objWCD.ControlName = MessageCenterType.ToString();
                            objWCD.GridLayoutFile = "";
                            objWCD.MarketwatchFile = "";
                            objWCD.Name = MessageCenterType.ToString();
                            objWCD.UILayoutFile = "";

                            CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Add(objWCD.ControlName, objWCD);
                        }



                        ResetPanelLocation(messageCenterPanel);

                        // Runs last so the fixed caption and icon are applied after SetPanelParams
                        // and ResetPanelLocation have handled the panel.
                        SetMessageCenterAttributes(messageCenterPanel, MessageCenterType);
                    }
                }
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }
        }

        /// <summary>
        /// Returns a new message-center control only when the active workspace has no panel of this
        /// type. An existing panel is activated and null is returned; null is also returned when no
        /// document or control is active.
        /// </summary>
        Control CreateMessageCenter(MessgeCenterType MessageCenterType)
        {
            TxMessageCenter location = null;

            try
            {
                if ((this.viewWorkspace.ActiveDocument != null) && (this.viewWorkspace.ActiveDocument.Control != null))
                {
                    DevExpress.XtraBars.Docking.DockPanel panel = null;

                    TxWorkspace workspace = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;

                    // The lookup name must match the one SetPanelParams assigns in
                    // CreatePanelMessageCenter.
                    panel = this.FindPanel(workspace, "MessageCenter_" + MessageCenterType.ToString());

                    if (panel != null)
                    {
                        ActivatePanel(panel);

                        return null;
                    }

                    location = CreateMessageCenterBaseControl(MessageCenterType);
                }
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }

            return location;
        }

        /// <summary>
        /// Creates the control, fills its parent, tags it with its type and applies its font. If
        /// any step throws, the partly built instance, or null if construction itself failed, is
        /// still returned after logging.
        /// </summary>
        TxMessageCenter CreateMessageCenterBaseControl(MessgeCenterType MessageCenterType)
        {
            TxMessageCenter MessageCenter = null;
            try
            {
                MessageCenter = new TxMessageCenter();
                MessageCenter.Dock = DockStyle.Fill;
                MessageCenter.MessageCenterType = MessageCenterType;
                MessageCenter.SetFont();
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }
            return MessageCenter;
        }

        /// <summary>
        /// Sets the docked panel's icon and caption by message-center type, overriding the title
        /// the panel was created with.
        /// </summary>
        void SetMessageCenterAttributes(DevExpress.XtraBars.Docking.DockPanel panel, MessgeCenterType MessageCenterType)
        {
            try
            {
                Manager ImageLoader = new Manager();
                // Loads 16x16 menu icons under the "en-US" culture from the CFG\Resources folder
                // below the application's startup directory. The manager is built again on each
                // call.
                ImageLoader.ResourceManager(ResourceTypes.Images16x16, "MenuSmallIcons", "en-US", Application.StartupPath + "\\" + @"CFG\Resources\");
                Image Image = null;
                // Only these four types are handled. Any other type keeps its existing text and
                // image, and a missing image leaves the panel's current image while the caption is
                // still set.
                switch (MessageCenterType)
                {
                    case MessgeCenterType.Status:
                        Image = ImageLoader.GetImage("_000056");
                        if (Image != null)
                        {
                            panel.Image = Image;
                        }
                        panel.Text = "Alert";
                        break;
                    case MessgeCenterType.Information:
                        Image = ImageLoader.GetImage("_000054");
                        if (Image != null)
                        {
                            panel.Image = Image;
                        }
                        panel.Text = "Exchange Confirmation";
                        break;
                    case MessgeCenterType.SystemInfoInDetail:
                        Image = ImageLoader.GetImage("_000055");
                        if (Image != null)
                        {
                            panel.Image = Image;
                        }
                        panel.Text = "Intellect Log";
                        break;
                    case MessgeCenterType.MarketNews:
                        Image = ImageLoader.GetImage("_000029");
                        if (Image != null)
                        {
                            panel.Image = Image;
                        }
                        panel.Text = "Market News";
                        break;
                }
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }
        }

        /// <summary>
        /// Opens the order-position summary, or, if a panel named UIMaster_OrderPositionSummary
        /// already exists, activates it and resets its book and returns null, so nothing new is
        /// docked.
        /// </summary>
        Control CreateOrderPositionSummary(ItemClickEventArgs e)
        {
            Positions positions = null;

            try
            {
                if ((this.viewWorkspace.ActiveDocument != null) && (this.viewWorkspace.ActiveDocument.Control != null))
                {
                    DevExpress.XtraBars.Docking.DockPanel panel = null;

                    TxWorkspace workspace = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;

                    panel = this.FindPanel(workspace, "UIMaster_OrderPositionSummary");

                    if (panel != null)
                    {
                        ActivatePanel(panel);

                        // Unlike the message-center path, an existing positions panel is also
                        // reset with ResetBook, not only brought forward.
                        ResetBook(panel);

                        return null;
                    }

                    positions = CreateOrderPositionSummaryBaseControl(e);
                }
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }

            return positions;
        }

        /// <summary>
        /// Builds a positions control with an empty object list and a new query request, passing on
        /// the menu click arguments.
        /// </summary>
        Positions CreateOrderPositionSummaryBaseControl(ItemClickEventArgs e)
        {
            Positions OrderPositionSummary = null;
            try
            {
                OrderPositionSummary = new Positions(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);


                // Each layout file is optional and applied only if present under CFG\Layout. The
                // layout-control XML is restored before the header settings are applied from
                // Positions_NonSplit.xml.
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay_HeaderMinimized.xml") == true)
                {

                    OrderPositionSummary.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay_HeaderMinimized.xml");

                }



                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml") == true)
                {

                    OrderPositionSummary.HeaderorderBookSettings(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml");

                }



                OrderPositionSummary.Dock = DockStyle.Fill;

                OrderPositionSummary.WorkspaceName = CacheManager.CacheManager.ActiveWSName;

                // The order-view group starts collapsed regardless of what the restored layout
                // contains.
                OrderPositionSummary.lcgOrderView.Expanded = false;
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }
            return OrderPositionSummary;
        }

        /// <summary>
        /// Same flow as CreateOrderPositionSummary, but checks for a panel named
        /// UIMaster_OrderPositionInvSummary, so both summaries can be open at once.
        /// </summary>
        Control CreateOrderPositionInvSummary(ItemClickEventArgs e)
        {
            Positions positions = null;

            try
            {
                if ((this.viewWorkspace.ActiveDocument != null) && (this.viewWorkspace.ActiveDocument.Control != null))
                {
                    DevExpress.XtraBars.Docking.DockPanel panel = null;

                    TxWorkspace workspace = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;

                    panel = this.FindPanel(workspace, "UIMaster_OrderPositionInvSummary");

                    if (panel != null)
                    {
                        ActivatePanel(panel);

                        ResetBook(panel);

                        return null;
                    }

                    positions = CreateOrderPositionInvSummaryBaseControl(e);
                }
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }

            return positions;
        }

        /// <summary>
        /// Builds the control exactly as CreateOrderPositionSummaryBaseControl does, with the same
        /// two layout files, so the two summaries only differ by the panel they are docked in.
        /// </summary>
        Positions CreateOrderPositionInvSummaryBaseControl(ItemClickEventArgs e)
        {
            Positions OrderPositionSummary = null;
            try
            {
                OrderPositionSummary = new Positions(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);


                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay_HeaderMinimized.xml") == true)
                {

                    OrderPositionSummary.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay_HeaderMinimized.xml");

                }



                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml") == true)
                {

                    OrderPositionSummary.HeaderorderBookSettings(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml");

                }



                OrderPositionSummary.Dock = DockStyle.Fill;

                OrderPositionSummary.WorkspaceName = CacheManager.CacheManager.ActiveWSName;

                OrderPositionSummary.lcgOrderView.Expanded = false;
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }
            return OrderPositionSummary;
        }

        /// <summary>
        /// Shows the connection-failure dialog, building it first. Calls from other threads are
        /// re-run synchronously on the UI thread through Invoke.
        /// </summary>
        void AutoReconnectServer()
        {
            try
            {

                if (this.InvokeRequired)
                {
                    MethodInvoker mi = AutoReconnectServer;
                    this.Invoke(mi);
                }
                else
                {
                    // The dialog is only built while frmConnectorDialog is null. Any further call
                    // while it exists, shown or not, does nothing, until FormClosed clears the
                    // field.
                    if (frmConnectorDialog == null)
                    {
                        frmConnectorDialog = new TxForm();
                        frmConnectorDialog.MinimizeBox = false;
                        frmConnectorDialog.MaximizeBox = false;
                        frmConnectorDialog.CloseBox = false;

                        frmConnectorDialog.Name = "ConnectionFailure";
                        frmConnectorDialog.Text = "Connection Failure";

                        frmConnectorDialog.KeyPreview = true;
                        frmConnectorDialog.StartPosition = FormStartPosition.CenterScreen;
                        frmConnectorDialog.ShowInTaskbar = false;

                        // Removing each handler before adding it keeps one subscription per event
                        // even if this code runs against a form that already has them.
                        frmConnectorDialog.KeyUp -= new KeyEventHandler(frmConnectorDialog_KeyUp);
                        frmConnectorDialog.KeyUp += new KeyEventHandler(frmConnectorDialog_KeyUp);
                        frmConnectorDialog.FormClosing -= new FormClosingEventHandler(frmConnectorDialog_FormClosing);
                        frmConnectorDialog.FormClosing += new FormClosingEventHandler(frmConnectorDialog_FormClosing);
                        frmConnectorDialog.FormClosed -= new FormClosedEventHandler(frmConnectorDialog_FormClosed);
                        frmConnectorDialog.FormClosed += new FormClosedEventHandler(frmConnectorDialog_FormClosed);


                        FenbeNor.BaseUI.DALVEVIK.Common.TxConnectorUI ctlConnector = new TxConnectorUI();
                        
                        frmConnectorDialog.Controls.Add(ctlConnector);
                        ctlConnector.ConnectClick -= new EventHandler(ctlConnector_ConnectClick);
                        ctlConnector.ConnectClick += new System.EventHandler(ctlConnector_ConnectClick);
                        ctlConnector.CloseClick -= new EventHandler(ctlConnector_CloseClick);
                        ctlConnector.CloseClick += new EventHandler(ctlConnector_CloseClick);

                        // The form is sized from the connector control plus a fixed margin; for
                        // example, a 400x300 control gives a 417x343 dialog.
                        frmConnectorDialog.Size = new System.Drawing.Size(ctlConnector.Width + 17, ctlConnector.Height + 43);
                        frmConnectorDialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

                        ctlConnector.Dock = DockStyle.Fill;

                        // While the lock screen is visible, the dialog is built and kept in
                        // frmConnectorDialog but not shown, and a later AutoReconnectServer call
                        // will not show it either, because the field is no longer null.
                        if ((_lockScreenForm == null) || (_lockScreenForm.Visible == false))
                        {
                            Log4FenbeNor.LogInformation("CONN :: Calling... ShowConnectorDialog");

                            ShowConnectorDialog();
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("CONN :: LOCK screen Visble - Skipped... ShowConnectorDialog");
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }
        }

        /// <summary>
        /// Shows the stored dialog modally, owned by this form, only when it exists and is hidden.
        /// The splash form is closed first and the dialog is centered. ShowDialog blocks the UI
        /// thread until the dialog closes.
        /// </summary>
        void ShowConnectorDialog()
        {
            try
            {
                if (frmConnectorDialog != null && frmConnectorDialog.Visible == false)
                {
                    if (this.InvokeRequired)
                    {
                        MethodInvoker mi = delegate()
                            {
                                CloaseProcessSpashForm();
                                frmConnectorDialog.CenterToScreen();
                                frmConnectorDialog.ShowDialog(this);
                            };
                        this.Invoke(mi);
                    }
                    else
                    {
                        CloaseProcessSpashForm();
                        frmConnectorDialog.CenterToScreen();
                        frmConnectorDialog.ShowDialog(this);
                    }
                }
            }
            catch (Exception Exc)
            {
                Log4FenbeNor.LogError(Exc.ToString());
            }
        }

        private void frmConnectorDialog_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Decides whether the connection dialog may close. It never closes while a reconnect is
        /// still possible or a connection flag is set, and only certain system-driven reasons
        /// bypass that.
        /// </summary>
        void frmConnectorDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // For a user close, it is cancelled if either reconnect menu item exists and is
            // enabled, or if either the primary or secondary connection flag is set. It closes
            // only when all four conditions are false.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI == false)
                {
                    if (
                        (
                             (
                                this.ribbon.Items["MNU_RECONNECT"] != null && this.ribbon.Items["MNU_RECONNECT"].Enabled == true)
                                ||
                                (this.ribbon.Items["MNU_PRICEFEEDRECONNECT"] != null && this.ribbon.Items["MNU_PRICEFEEDRECONNECT"].Enabled == true)
                            || (_isPrimaryConnected || _isSecondaryConnected)
                       )
                  )
                    {
                        e.Cancel = true; 
                    }
                }
                else
                {
                    if (((this.barManager.Items["MNU_RECONNECT"] != null && this.barManager.Items["MNU_RECONNECT"].Enabled == true)
                        || (this.barManager.Items["MNU_PRICEFEEDRECONNECT"] != null && this.barManager.Items["MNU_PRICEFEEDRECONNECT"].Enabled == true)
                        || (_isPrimaryConnected || _isSecondaryConnected)))
                    {
                        e.Cancel = true;
                    }
                }

            }
            else
            {
                // Any other close reason is cancelled unless it comes from Application.Exit, Task
                // Manager or Windows shutdown. This is what lets ctlConnector_CloseClick end the
                // application with the dialog open.
                if (e.CloseReason != CloseReason.ApplicationExitCall
                    && e.CloseReason != CloseReason.TaskManagerClosing
                    && e.CloseReason != CloseReason.WindowsShutDown)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Clearing the field lets the next AutoReconnectServer call build a new dialog instead of
        /// returning early.
        /// </summary>
        void frmConnectorDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            frmConnectorDialog = null;
        }

        /// <summary>
        /// The old connection is closed through _processCompleted first, so the reconnect handlers below start
        /// from closed sockets. If _processCompleted is null this step is skipped and reconnect is still
        /// attempted.
        /// </summary>
        void ctlConnector_ConnectClick(object sender, System.EventArgs e)
        {
            try
            {
                // Closing the Data handlers and close the sockets..........

                if (_processCompleted != null)
                {
                    Log4FenbeNor.LogInformation("Manual CLOSE Connection Requested...");
                    _processCompleted.Invoke(new BaseObject(), "CLOSE_CONNECTION");
                }


                Log4FenbeNor.LogInformation("Manual Re-Connection Requested...");
                // With the primary flag set, a trading reconnect and then a price-feed reconnect
                // are sent through MenuItemClick. Each uses a throwaway BarButtonItem whose Name
                // carries the menu command, so MenuItemClick acts as if that menu item were
                // clicked.
                if (_isPrimaryConnected)
                {
                    DevExpress.XtraBars.BarButtonItem barItemReconnect = new DevExpress.XtraBars.BarButtonItem();
                    DevExpress.XtraBars.ItemClickEventArgs eReconnect = new ItemClickEventArgs(barItemReconnect, null);
                    eReconnect.Item.Name = "MNU_RECONNECT";

                    MenuItemClick(sender, eReconnect);

                    // Blocks the calling thread for 15 ms between the two reconnect commands.
                    Thread.Sleep(15);


                    DevExpress.XtraBars.BarButtonItem barItemPriceReconnect = new DevExpress.XtraBars.BarButtonItem();
                    DevExpress.XtraBars.ItemClickEventArgs ePriceReconnect = new ItemClickEventArgs(barItemPriceReconnect, null);
                    ePriceReconnect.Item.Name = "MNU_PRICEFEEDRECONNECT";

                    MenuItemClick(sender, ePriceReconnect);
                }

                // This check is separate from the one above, so when both flags are set the
                // price-feed reconnect is sent twice. When neither flag is set, only the close
                // step runs.
                if (_isSecondaryConnected)
                {
                    DevExpress.XtraBars.BarButtonItem barItemReconnect = new DevExpress.XtraBars.BarButtonItem();
                    DevExpress.XtraBars.ItemClickEventArgs eReconnect = new ItemClickEventArgs(barItemReconnect, null);
                    eReconnect.Item.Name = "MNU_PRICEFEEDRECONNECT";

                    MenuItemClick(sender, eReconnect);
                }
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Sets the cancel flag in the shared cache before exiting, where other code can read it.
        /// Application.Exit closes the dialog with ApplicationExitCall as the reason, which
        /// frmConnectorDialog_FormClosing allows.
        /// </summary>
        void ctlConnector_CloseClick(object sender, System.EventArgs e)
        {
            CacheManager.CacheManager.blCXLButtonPressed = true;

            Application.Exit();
        }

        /// <summary>
        /// Requests the connection dialog to close from any thread, marshalled through Invoke.
        /// frmConnectorDialog_FormClosing may still cancel the close, so the dialog can stay open
        /// after this returns.
        /// </summary>
        void AutoCloseReconnectServer()
        {
            if (this.InvokeRequired)
            {
                // The null check runs inside the delegate on the UI thread, where FormClosed may
                // have already cleared the field.
                MethodInvoker mi = delegate()
                    {
                        if (frmConnectorDialog != null)
                        {
                            frmConnectorDialog.Close();
                        }
                    };
                this.Invoke(mi);
            }
            else
            {
                if (frmConnectorDialog != null)
                {
                    frmConnectorDialog.Close();
                }
            }
        }
    }
}
