/*
 * Hosts one workspace: a tabbed view of market-watch documents and a dock manager of floating
 * "book" panels, both built in the designer part. The constructor wires view and dock events, and
 * the handlers copy activity into CacheManager's static state (active watch, active panel, popup
 * flags), cancelling close, float or dock moves while the workspace is read-only. Watches are
 * added as named documents, and the view's QueryControl then raises OnMarketwatchCreated or
 * OnCurrencyMarketwatchCreated so a subscriber builds the control. Rename and delete move or
 * remove the watch's XML files and update WorkspacesManager before persisting, and whole-layout
 * load and save go through TxWorkspaceHelper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010;
using System.IO;
using FenbeNor.ObjectFactory;
using DevExpress.XtraBars.Docking;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Workspace.Properties;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;
using FenbeNor.Interfaces;
using DevExpress.Utils.Menu;

namespace FenbeNor.Workspace
{
    public partial class TxWorkspace : XtraUserControl
    {
        /// <summary>
        /// Workspace name. It is stamped into each new document's Tag, which View_QueryControl
        /// hands to the creation events, and it is the key into the logged-in user's
        /// WorkspacesManager entry for rename, delete and save.
        /// </summary>
        private string _wsName = String.Empty;
        /// <summary>
        /// Set by LoadWorkspace: to the read-only flag for a registered workspace, or to
        /// TxWorkspaceHelper.LoadWorkspace's return for a default workspace file.
        /// </summary>
        private bool _isDefault = false;
        /// <summary>
        /// Read by View_QueryControl. It is true for CreateMarketwatch and
        /// CreateCurrencyMarketwatch, so the creation event gets a null data path. The Open*
        /// methods set it to false only between AddDocument and their return, and always reset it
        /// to true afterwards.
        /// </summary>
        private bool _isNewMarketwatch = true;
        /// <summary>
        /// Guards nearly every mutating path (closing, floating, creating, renaming, deleting).
        /// LoadWorkspace overwrites it by ref from the loaded layout, so a value set through
        /// IsReadOnly lasts only until the next load.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Passed as the first event argument when an existing watch is opened. Only the
        /// two-argument Open overloads assign it and nothing clears it, so a later one-argument
        /// Open passes whatever path was set last (initially empty).
        /// </summary>
        private string _watchlistDataPath = String.Empty;

        #region Events
        /// <summary>
        /// Raised from View_QueryControl with the data path (null for a new watch), the workspace
        /// name from the document Tag, this workspace and the query args by ref. Whatever control
        /// ends up in e.Control is then recorded as CacheManager.ActiveMarketwatch.
        /// </summary>
        public event UIControlCreated OnMarketwatchCreated = null;
        /// <summary>
        /// Raised at the end of a successful rename with the old WatchName and the new upper-cased
        /// name.
        /// </summary>
        public event MarketwatchRenamed OnMarketwatchRenamed = null;
        /// <summary>
        /// Raised after a delete with the caption that was removed from WorkspacesManager.
        /// </summary>
        public event MarketwatchDeleted OnMarketwatchDeleted = null;
        /// <summary>
        /// Same signature and call pattern as OnMarketwatchCreated, but for documents whose control
        /// name contains "TxCurrencyWatchContainer".
        /// </summary>
        public event UIControlCreated OnCurrencyMarketwatchCreated = null;
        #endregion

        #region Properties
        /// <summary>
        /// Plain access to _isReadOnly. LoadWorkspace also rewrites the field, so callers setting
        /// it take effect only until the next load.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this._isReadOnly;
            }
            set
            {
                this._isReadOnly = value;
            }
        }

        /// <summary>
        /// Counts everything that uses up the CreateBook limit: tabbed plus floating documents, and
        /// dock panels that are neither hidden nor shown as tabbed documents. Example: 2 tabbed and
        /// 1 floating document, and 3 panels of which one is hidden and one is an MDI document,
        /// gives 3 + 1 = 4.
        /// </summary>
        public int BooksCount
        {
            get
            {
                int iBooksCount = 0;
                int iPanelCount = 0;

                try
                {
                    // Floating documents are held apart from Documents, so both collections are
                    // added.
                    iBooksCount = this.viewWSManager.Documents.Count + this.viewWSManager.FloatDocuments.Count;

                    foreach (DockPanel dock in this.txDockWSManagers.Panels)
                    {
                        // Panels shown as tabbed documents already appear among the view's
                        // documents (GetBaseDocumentByName shows documents can wrap a DockPanel),
                        // so skipping them avoids counting one book twice.
                        if ((dock.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden) && !dock.IsMdiDocument)
                        {
                            iPanelCount++;
                        }
                    }
                }
                catch
                {
                }

                // If the try block throws, the catch swallows it and the partial sums gathered so
                // far are returned.
                return iBooksCount + iPanelCount;
            }
        }
        /// <summary>
        /// Holds the value LoadWorkspace derived; nothing else in this class reads it.
        /// </summary>
        public bool IsDefault { get { return this._isDefault; } set { _isDefault = value; } }
        #endregion

        /// <summary>
        /// The -= then += pairs leave exactly one subscription per handler, even if the same wiring
        /// is run again on this instance.
        /// </summary>
        public TxWorkspace()
        {
            this.InitializeComponent();

            // Overrides the designer's AllowFloat = false, so documents can be dragged out as
            // floating windows; OnLoad and SetFloatDocumentsVisibility then manage those windows.
            this.viewWSManager.DocumentProperties.AllowFloat = true;

            this.viewWSManager.PopupMenuShowing -= new DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventHandler(View_PopupMenuShowing);
            this.viewWSManager.PopupMenuShowing += new DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventHandler(View_PopupMenuShowing);

            this.viewWSManager.QueryControl -= new QueryControlEventHandler(View_QueryControl);
            this.viewWSManager.QueryControl += new QueryControlEventHandler(View_QueryControl);

            this.txDockWSManagers.ClosingPanel -= new DockPanelCancelEventHandler(txDockWSManagers_ClosingPanel);
            this.txDockWSManagers.ClosingPanel += new DockPanelCancelEventHandler(txDockWSManagers_ClosingPanel);

            this.txDockWSManagers.ClosedPanel -= new DockPanelEventHandler(DockWSManager_ClosedPanel);
            this.txDockWSManagers.ClosedPanel += new DockPanelEventHandler(DockWSManager_ClosedPanel);

            this.txDockWSManagers.PopupMenuShowing -= new DevExpress.XtraBars.Docking.PopupMenuShowingEventHandler(DockWSManager_PopupMenuShowing);
            this.txDockWSManagers.PopupMenuShowing += new DevExpress.XtraBars.Docking.PopupMenuShowingEventHandler(DockWSManager_PopupMenuShowing);

            this.viewWSManager.DocumentActivated -= new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.viewWSManager_DocumentActivated);
            this.viewWSManager.DocumentActivated += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.viewWSManager_DocumentActivated);

            this.viewWSManager.DocumentClosing -= new DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventHandler(this.View_DocumentClosing);
            this.viewWSManager.DocumentClosing += new DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventHandler(this.View_DocumentClosing);

            this.txDockWSManagers.ActivePanelChanged -= new ActivePanelChangedEventHandler(txDockWSManagers_ActivePanelChanged);
            this.txDockWSManagers.ActivePanelChanged += new ActivePanelChangedEventHandler(txDockWSManagers_ActivePanelChanged);

            this.txDockWSManagers.StartDocking -= new DockPanelCancelEventHandler(txDockWSManagers_StartDocking);
            this.txDockWSManagers.StartDocking += new DockPanelCancelEventHandler(txDockWSManagers_StartDocking);

            this.viewWSManager.EndDocking -= new DocumentEventHandler(viewWSManager_EndDocking);
            this.viewWSManager.EndDocking += new DocumentEventHandler(viewWSManager_EndDocking);

            this.txDockWSManagers.Collapsed -= new DockPanelEventHandler(txDockWSManagers_Collapsed);
            this.txDockWSManagers.Collapsed += new DockPanelEventHandler(txDockWSManagers_Collapsed);

            this.txDockWSManagers.Expanded -= new DockPanelEventHandler(txDockWSManagers_Expanded);
            this.txDockWSManagers.Expanded += new DockPanelEventHandler(txDockWSManagers_Expanded);

            this.viewWSManager.ShowingDockGuides -= new ShowingDockGuidesEventHandler(viewWSManager_ShowingDockGuides);
            this.viewWSManager.ShowingDockGuides += new ShowingDockGuidesEventHandler(viewWSManager_ShowingDockGuides);

            this.txDockWSManagers.DockingOptions.ShowCaptionImage = true;

            // In integrated-panels mode the dock manager is rebound from this control to the
            // application's UI manager form, so panels are hosted by that form.
            // DockWSManager_ClosedPanel briefly unbinds and rebinds it in the same mode.
            if (CacheManager.CacheManager.IsMainFormIntegratedPanels)
            {
                this.txDockWSManagers.Form = CacheManager.CacheManager.UIManagerForm;
            }
        }

        /// <summary>
        /// After a document finishes docking, a minimized main form is brought back as maximized so
        /// the docked document is visible. Any error, such as a disposed form, is swallowed.
        /// </summary>
        private void viewWSManager_EndDocking(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            try
            {
                if (CacheManager.CacheManager.UIManagerForm != null && CacheManager.CacheManager.UIManagerForm.WindowState == FormWindowState.Minimized)
                {
                    CacheManager.CacheManager.UIManagerForm.WindowState = FormWindowState.Maximized;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// In a read-only workspace a panel that is currently floating is not allowed to start
        /// docking, so the layout loaded from file stays as it is.
        /// </summary>
        private void txDockWSManagers_StartDocking(object sender, DockPanelCancelEventArgs e)
        {
            if (this._isReadOnly && e.Panel.Dock == DockingStyle.Float)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When the application setting forbids dock options, or panels are integrated into the
        /// main form, every dock guide is turned off, so documents cannot be re-docked by dragging.
        /// </summary>
        private void viewWSManager_ShowingDockGuides(object sender, ShowingDockGuidesEventArgs e)
        {
            if (CacheManager.CacheManager.ApplicationSettings.DisAllowDockOptions || CacheManager.CacheManager.IsMainFormIntegratedPanels)
            {
                e.Configuration.DisableAllGuides();
            }
        }

        /// <summary>
        /// Focus moves to the main form before the cancel decision, so it moves even when a
        /// read-only workspace keeps the panel open.
        /// </summary>
        void txDockWSManagers_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            if (CacheManager.CacheManager.UIManagerForm != null)
            {
                CacheManager.CacheManager.UIManagerForm.Focus();
            }

            if (this._isReadOnly)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Expanding an auto-hidden panel is reported as a panel activation with no previous panel.
        /// </summary>
        void txDockWSManagers_Expanded(object sender, DockPanelEventArgs e)
        {
            CacheManager.CacheManager.FireOnPanelActivated(null, e.Panel);
        }

        /// <summary>
        /// Collapsing is reported the same way as expanding, with the collapsed panel as the
        /// current one.
        /// </summary>
        void txDockWSManagers_Collapsed(object sender, DockPanelEventArgs e)
        {
            CacheManager.CacheManager.FireOnPanelActivated(null, e.Panel);
        }

        /// <summary>
        /// Records the newly active panel (it may be null) and marks panel focus as current.
        /// viewWSManager_DocumentActivated clears that mark when a market watch is activated, so
        /// IsPanelAcive tells which of the two areas was used last.
        /// </summary>
        void txDockWSManagers_ActivePanelChanged(object sender, ActivePanelChangedEventArgs e)
        {
            if (CacheManager.CacheManager.EnableMessageParserLog)
            {
                Log4FenbeNor.LogInformation(String.Format("ActivePanelChanged : Panel={0} OldPanel={1}", (e.Panel != null) ? e.Panel.Text : "", (e.OldPanel != null) ? e.OldPanel.Text : ""));
            }

            CacheManager.CacheManager.ActiveDockPanelControl = e.Panel;
            CacheManager.CacheManager.IsPanelAcive = true;
            CacheManager.CacheManager.FireOnPanelActivated(e.OldPanel, e.Panel);
        }

        /// <summary>
        /// Only controls implementing IMarketwatch update the cache. They become ActiveMarketwatch
        /// and are asked to activate their own controls. Other documents, such as wrapped dock
        /// panels, leave the cache as it is.
        /// </summary>
        private void viewWSManager_DocumentActivated(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            try
            {
                if (e.Document.Control != null)
                {
                    IMarketwatch item = e.Document.Control as IMarketwatch;

                    if (item != null)
                    {
                        CacheManager.CacheManager.ActiveMarketwatch = e.Document.Control;
                        item.ActivateControls();
                        CacheManager.CacheManager.IsPanelAcive = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Only stored and returned through LastTabbedDocument; no method in this class reads or
        /// changes it.
        /// </summary>
        private int _LastTabbedDocument = 0;
        public int LastTabbedDocument { get { return this._LastTabbedDocument; } set { _LastTabbedDocument = value; } }

        /// <summary>
        /// Read-only cancels every close. While CacheManager.LogoffRequested is set the close goes
        /// ahead with no prompt and no save, which ProcessLogoff relies on. Otherwise Yes saves the
        /// watch and activates another document, and No cancels.
        /// </summary>
        private void View_DocumentClosing(object sender, DocumentCancelEventArgs e)
        {
            if (this._isReadOnly)
            {
                e.Cancel = true;
                return;
            }

            if (!CacheManager.CacheManager.LogoffRequested)
            {
                if (XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Do you want to close : " + e.Document.Caption, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // Only IMarketwatch controls are saved; SaveWatch ignores the null that other
                    // controls produce here.
                    IMarketwatch item = e.Document.Control as IMarketwatch;

                    if (item != null)
                    {
                        this.SaveWatch(item);
                    }

                    try
                    {
                        // EndUpdate sits in finally so the view is not left in update mode if
                        // activation throws; the error is only logged and the close is not
                        // cancelled.
                        this.viewWSManager.BeginUpdate();

                        if (this.viewWSManager.Documents.Count > 0)
                        {
                            this.viewWSManager.Controller.Activate(this.viewWSManager.Documents[1]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                    finally
                    {
                        this.viewWSManager.EndUpdate();
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs the parameterless constructor first, so all event wiring is in place before the
        /// name is stored.
        /// </summary>
        public TxWorkspace(String WorkspaceName)
            : this()
        {
            this.txDockWSManagers.DockingOptions.ShowCaptionImage = true;
            this._wsName = WorkspaceName;
        }

        /// <summary>
        /// Changing the name after loading changes which WorkspacesManager entry rename, delete and
        /// SaveWorkspaceState look up, and which Tag new documents get.
        /// </summary>
        public string WorkspaceName { get { return this._wsName; } set { this._wsName = value; } }

        #region PopupWindows
        /// <summary>
        /// Context menu for dock panels. In restricted or integrated mode every built-in item is
        /// hidden and the shown-flag cleared. In either mode, a panel whose first child is an
        /// IPersistentWidget with ShowGridLayoutContextMenu gets Save and Restore Layout items and
        /// sets the flag back to true.
        /// </summary>
        private void DockWSManager_PopupMenuShowing(object sender, DevExpress.XtraBars.Docking.PopupMenuShowingEventArgs e)
        {
            try
            {
                if (CacheManager.CacheManager.ApplicationSettings.DisAllowDockOptions || CacheManager.CacheManager.IsMainFormIntegratedPanels)
                {
                    foreach (DXMenuItem item in e.Menu.Items)
                    {
                        item.Visible = false;
                    }

                    CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
                }
                else
                {
                    CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
                }

                {
                    DockPanel dockPanel = e.Control as DockPanel;

                    if (dockPanel != null && dockPanel.ControlContainer != null && dockPanel.ControlContainer.Controls.Count > 0)
                    {
                        // Only the panel's first child control is checked, as in SaveLayout_Click
                        // and SaveAllGridLayouts.
                        IPersistentWidget persistWidget = dockPanel.ControlContainer.Controls[0] as IPersistentWidget;

                        if (persistWidget != null && persistWidget.ShowGridLayoutContextMenu)
                        {
                            CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;

                            // The added items go into the menu cast to DXSubMenuItem; if the cast
                            // gives null, the Add throws and the catch below clears the flag.
                            DXSubMenuItem subMenu = e.Menu as DXSubMenuItem;
                            // Image index 4 is keyed "Ribbon_Save_16x16.png" and index 1
                            // "Ribbon_Open_16x16.png" in the designer's image collection.
                            DXMenuItem item = new DXMenuItem("Save Layout", new EventHandler(SaveLayout_Click), this.ribbonImageCollection.Images[4]);
                            item.BeginGroup = true;
                            subMenu.Items.Add(item);

                            item = new DXMenuItem("Restore Layout", new EventHandler(RestoreLayout_Click), this.ribbonImageCollection.Images[1]);
                            item.BeginGroup = true;
                            subMenu.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the cache saying no dock-panel menu is shown, then is logged.
                CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Tags the panel "Closed", the marker ShowHideFloatPanels checks before showing a panel
        /// again, and removes it from the dock manager. In integrated mode the manager's Form is
        /// cleared, focus is moved to this control, and the Form is bound back to the UI manager
        /// form.
        /// </summary>
        private void DockWSManager_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            try
            {
                e.Panel.Tag = "Closed";
                this.txDockWSManagers.RemovePanel(e.Panel);
                ApplicationFocus.ProcessApplicationFocus();

                if (CacheManager.CacheManager.IsMainFormIntegratedPanels)
                {
                    this.txDockWSManagers.Form = null;

                    if (!this.Focused)
                    {
                        this.Focus();
                    }

                    this.txDockWSManagers.Form = CacheManager.CacheManager.UIManagerForm;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Runs whether or not the steps above threw.
                ActivatePanel();
            }
        }

        /// <summary>
        /// The view raises QueryControl when a document added by name needs its control. The
        /// control name picks the event: "TxCurrencyWatchContainer :&lt;guid&gt;" does not contain
        /// "TxWatchContainer", because "Tx" there is followed by "Currency", so currency documents
        /// never match the first test.
        /// </summary>
        void View_QueryControl(object sender, QueryControlEventArgs e)
        {
            try
            {
                if (e.Document.ControlName != null)
                {
                    if (e.Document.ControlName.Contains("TxWatchContainer"))
                    {
                        // The first watch to be built seeds ActiveWSName from its document Tag,
                        // which CreateMarketwatch and the Open methods set to _wsName; the rename
                        // and delete file paths use ActiveWSName.
                        if (CacheManager.CacheManager.ActiveWSName == null)
                        {
                            CacheManager.CacheManager.ActiveWSName = e.Document.Tag.ToString();
                        }

                        // New watches get a null data path, while opened ones get
                        // _watchlistDataPath so the subscriber can load saved contents.
                        if (this._isNewMarketwatch)
                        {
                            if (this.OnMarketwatchCreated != null)
                            {
                                if (e.Document.Tag != null)
                                {
                                    this.OnMarketwatchCreated(null, e.Document.Tag.ToString(), this, ref e);
                                }
                                else
                                {
                                    this.OnMarketwatchCreated(null, null, this, ref e);
                                }
                            }

                            // Records whichever control the event handler placed in e.Control; if
                            // no handler set one, that is whatever e.Control already held.
                            CacheManager.CacheManager.ActiveMarketwatch = e.Control;
                        }
                        else
                        {
                            OnMarketwatchCreated(this._watchlistDataPath, e.Document.Tag.ToString(), this, ref e);
                            CacheManager.CacheManager.ActiveMarketwatch = e.Control;
                        }
                    }
                    else if (e.Document.ControlName.Contains("TxCurrencyWatchContainer"))
                    {
                        if (CacheManager.CacheManager.ActiveWSName == null)
                        {
                            CacheManager.CacheManager.ActiveWSName = e.Document.Tag.ToString();
                        }

                        if (this._isNewMarketwatch)
                        {
                            if (this.OnCurrencyMarketwatchCreated != null)
                            {
                                if (e.Document.Tag != null)
                                {
                                    this.OnCurrencyMarketwatchCreated(null, e.Document.Tag.ToString(), this, ref e);
                                }
                                else
                                {
                                    this.OnCurrencyMarketwatchCreated(null, null, this, ref e);
                                }
                            }

                            CacheManager.CacheManager.ActiveMarketwatch = e.Control;
                        }
                        else
                        {
                            OnCurrencyMarketwatchCreated(this._watchlistDataPath, e.Document.Tag.ToString(), this, ref e);
                            CacheManager.CacheManager.ActiveMarketwatch = e.Control;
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
        /// Hides built-in items whose caption contains "Close All". Documents whose control is
        /// exactly a DockPanel (GetType equality, so subclasses fall to the else branch) get layout
        /// items; every other document gets rename, delete and save-workspace items. Those item
        /// handlers act on the view's ActiveDocument.
        /// </summary>
        void View_PopupMenuShowing(object sender, DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraBars.Docking2010.Customization.BaseViewControllerMenu menu = e.Menu;

            foreach (DXMenuItem item in menu.Items)
            {
                if (item.Caption.Contains("Close All"))
                {
                    item.Visible = false;
                }
            }

            // GetDocument may return null when the menu was not opened over a document; then only
            // the Close All hiding applies.
            DevExpress.XtraBars.Docking2010.Views.BaseDocument document = e.GetDocument();

            try
            {
                if (document != null)
                {
                    if (document.Control.GetType().Equals(typeof(DockPanel)))
                    {
                        DockPanel dockPanel = document.Control as DockPanel;

                        if (dockPanel != null && dockPanel.ControlContainer != null && dockPanel.ControlContainer.Controls.Count > 0)
                        {
                            IPersistentWidget persistWidget = dockPanel.ControlContainer.Controls[0] as IPersistentWidget;

                            if (persistWidget != null && persistWidget.ShowGridLayoutContextMenu)
                            {
                                DXMenuItem item = new DXMenuItem("Save Layout", new EventHandler(SaveLayout_Click), this.ribbonImageCollection.Images[4]);
                                item.BeginGroup = true;
                                menu.Items.Add(item);

                                item = new DXMenuItem("Restore Layout", new EventHandler(RestoreLayout_Click), this.ribbonImageCollection.Images[1]);
                                item.BeginGroup = true;
                                menu.Items.Add(item);
                            }
                        }
                    }
                    else
                    {
                        // Market watch Menu Items
                        DXMenuItem item = new DXMenuItem("Rename Market watch", new EventHandler(RenameWatch_Click), this.ribbonImageCollection.Images[4]);
                        item.BeginGroup = true;
                        menu.Items.Add(item);

                        // The caption includes the title of the document the menu belongs to, for
                        // example "Delete Market watch - NIFTY".
                        item = new DXMenuItem("Delete Market watch - " + document.Caption, new EventHandler(DeleteWatch_Click), this.ribbonImageCollection.Images[4]);
                        item.BeginGroup = true;
                        menu.Items.Add(item);

                        item = new DXMenuItem("Save Workspace", new EventHandler(SaveWorkspace_Click), this.ribbonImageCollection.Images[4]);
                        item.BeginGroup = true;
                        menu.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for a new name for the active watch. The input is upper-cased and trimmed ("
        /// nifty50 " becomes "NIFTY50"), then must be a valid file name, at most 15 characters and
        /// not already a key in the workspace's controls. A 16-character name is rejected with a
        /// message.
        /// </summary>
        private void RenameWatch_Click(object sender, EventArgs e)
        {
            if (this._isReadOnly)
            {
                return;
            }

            try
            {
                if (this.viewWSManager.ActiveDocument != null)
                {
                    InputBox inputBox = new InputBox("Enter the Watch Name", "Enter the New Marketwatch Name");
                    inputBox.ShowDialog();
                    inputBox.MaxLength = 15;

                    // A null Data (nothing entered) ends the rename with no message.
                    if (inputBox.Data == null) return;

                    String mwName = inputBox.Data.ToUpper().Trim();

                    bool ToRename = false;

                    // Any result other than OK ends the rename silently.
                    if (inputBox.m_MWResult == DialogResult.OK)
                    {
                        if (UtilitiesBase.IsValidFilename(mwName))
                        {
                            // to handle the marketwatch name greater than 15 chars
                            if (mwName.Length > 15)
                            {
                                XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Maximum length should be 15 characters only", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                // The duplicate check runs only when the user has a
                                // WorkspacesManager entry; without one the name is accepted as it
                                // is.
                                if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                                {
                                    if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].WorkspaceControls.ContainsKey(mwName))
                                    {
                                        ToRename = true;
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Watch already found", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                                else
                                {
                                    ToRename = true;
                                }

                                if (ToRename)
                                {
                                    // File names are built from the control's WatchName, while the
                                    // dictionary key below is the document Caption, so both are
                                    // updated.
                                    String OldName = (this.viewWSManager.ActiveDocument.Control as FenbeNor.Interfaces.IMarketwatch).WatchName;

                                    // Example for user U, active workspace W and old name NIFTY:
                                    // StartupPath\CFG\Workspace\U\Marketwatches\W\NIFTY_Marketwatch_Layout.xml,
                                    // plus _Marketwatch_Grid.xml and _DATA.xml. The folder comes
                                    // from CacheManager.ActiveWSName, not WorkspaceName.
                                    String SourcePath1 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + OldName + "_Marketwatch_Layout.xml";
                                    String SourcePath2 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + OldName + "_Marketwatch_Grid.xml";
                                    String SourcePath3 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + OldName + "_DATA.xml";
                                    String DestinationPath1 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + mwName + "_Marketwatch_Layout.xml";
                                    String DestinationPath2 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + mwName + "_Marketwatch_Grid.xml";
                                    String DestinationPath3 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + mwName + "_DATA.xml";

                                    // Each file is moved only if it exists. File.Move throws if
                                    // the destination already exists; the catch then logs it and
                                    // the remaining steps are skipped.
                                    if (System.IO.File.Exists(SourcePath1))
                                    {
                                        System.IO.File.Move(SourcePath1, DestinationPath1);
                                    }

                                    if (System.IO.File.Exists(SourcePath2))
                                    {
                                        System.IO.File.Move(SourcePath2, DestinationPath2);
                                    }

                                    if (System.IO.File.Exists(SourcePath3))
                                    {
                                        System.IO.File.Move(SourcePath3, DestinationPath3);
                                    }

                                    // The entry keeps its details object; only its Caption
                                    // changes, and it is removed and re-added so the dictionary
                                    // key matches the new caption.
                                    WorkspaceControlsDetails MarketWatches = CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].WorkspaceControls[this.viewWSManager.ActiveDocument.Caption];
                                    MarketWatches.Caption = mwName;

                                    CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].WorkspaceControls.Remove(this.viewWSManager.ActiveDocument.Caption);
                                    CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].WorkspaceControls.Add(mwName, MarketWatches);

                                    // The tab caption and the control's WatchName are updated
                                    // before the control saves itself, so its save writes under
                                    // the new name.
                                    this.viewWSManager.ActiveDocument.Caption = mwName;
                                    (this.viewWSManager.ActiveDocument.Control as FenbeNor.Interfaces.IMarketwatch).WatchName = mwName;
                                    (this.viewWSManager.ActiveDocument.Control as FenbeNor.Interfaces.IMarketwatch).MarketwatchSave(false, false);

                                    // save the workspace after rename
                                    SaveWorkspaceState();

                                    // Subscribers hear of the rename only after files, dictionary
                                    // and workspace state are all updated.
                                    if (this.OnMarketwatchRenamed != null)
                                    {
                                        this.OnMarketwatchRenamed(OldName, mwName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Enter the Valid Name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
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
        /// Saves the grid layout of the dock manager's current ActivePanel, which is the panel
        /// whose menu was opened only when that panel is also the active one.
        /// </summary>
        private void SaveLayout_Click(object sender, EventArgs e)
        {
            DockPanel dockPanel = this.txDockWSManagers.ActivePanel;

            if (dockPanel != null && dockPanel.ControlContainer != null && dockPanel.ControlContainer.Controls.Count > 0)
            {
                IPersistentWidget persistWidget = dockPanel.ControlContainer.Controls[0] as IPersistentWidget;

                if (persistWidget != null)
                {
                    persistWidget.SaveIGridLayout();
                }
            }
        }

        /// <summary>
        /// Resets the active panel's grid to its default layout, with the same first-child lookup
        /// as SaveLayout_Click.
        /// </summary>
        private void RestoreLayout_Click(object sender, EventArgs e)
        {
            DockPanel dockPanel = this.txDockWSManagers.ActivePanel;

            if (dockPanel != null && dockPanel.ControlContainer != null && dockPanel.ControlContainer.Controls.Count > 0)
            {
                IPersistentWidget persistWidget = dockPanel.ControlContainer.Controls[0] as IPersistentWidget;

                if (persistWidget != null)
                {
                    persistWidget.RestoreIDefaultGridLayout();
                }
            }
        }

        /// <summary>
        /// The context-menu route to SaveWorkspaceState.
        /// </summary>
        private void SaveWorkspace_Click(object sender, EventArgs e)
        {
            SaveWorkspaceState();
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits: the confirmation appears only when an active
        /// document with a control exists, and the WorkspacesManager checks run only after Yes. A
        /// confirmed watch that is not registered under this workspace is left as it is.
        /// </summary>
        private void DeleteWatch_Click(object sender, EventArgs e)
        {
            if (this._isReadOnly)
            {
                return;
            }

            try
            {
                if (this.viewWSManager.ActiveDocument != null && this.viewWSManager.ActiveDocument.Control != null && XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Do you want to delete the current Market watch : " + this.viewWSManager.ActiveDocument.Caption, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser) && CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(WorkspaceName) && CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].WorkspaceControls.ContainsKey(this.viewWSManager.ActiveDocument.Caption))
                {
                    String mwName = this.viewWSManager.ActiveDocument.Caption;

                    // The three files are named from the control's WatchName in the ActiveWSName
                    // folder, the same pattern RenameWatch_Click moves.
                    String filePath = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + (this.viewWSManager.ActiveDocument.Control as FenbeNor.Interfaces.IMarketwatch).WatchName + "_Marketwatch_Layout.xml";
                    String filePath1 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + (this.viewWSManager.ActiveDocument.Control as FenbeNor.Interfaces.IMarketwatch).WatchName + "_Marketwatch_Grid.xml";
                    String filePath2 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + (this.viewWSManager.ActiveDocument.Control as FenbeNor.Interfaces.IMarketwatch).WatchName + "_DATA.xml";

                    // The dictionary entry is removed first, so even if a file delete throws, the
                    // watch is already gone from the registry.
                    CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].WorkspaceControls.Remove(mwName);

                    if (System.IO.File.Exists(filePath))
                    {
                        System.IO.File.Delete(filePath);
                    }

                    if (System.IO.File.Exists(filePath1))
                    {
                        System.IO.File.Delete(filePath1);
                    }

                    if (System.IO.File.Exists(filePath2))
                    {
                        System.IO.File.Delete(filePath2);
                    }

                    (this.viewWSManager.ActiveDocument.Control as FenbeNor.Interfaces.IMarketwatch).DisposeMe();

                    // save the workspace after closing the marketwatch/book
                    SaveWorkspaceState();

                    if (this.OnMarketwatchDeleted != null)
                    {
                        this.OnMarketwatchDeleted(mwName);
                    }

                    // Moving to the first remaining document has its own try, so a failure there
                    // is logged without affecting the delete.
                    try
                    {
                        if (this.viewWSManager.Documents.Count > 0)
                        {
                            this.viewWSManager.Controller.Activate(this.viewWSManager.Documents[0]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion 

        #region Public Procedures
        /// <summary>
        /// Adds a floating dock panel holding Item, titled with Type. It returns null when
        /// read-only or when BooksCount has reached CacheManager.WorkspaceBooksCount (for example 5
        /// of 5 open shows the limit message). On an exception it logs and returns whatever panel
        /// was created so far.
        /// </summary>
        public DockPanel CreateBook(string Type, Control Item, ControlLocation Location = ControlLocation.Default)
        {
            if (this._isReadOnly)
            {
                return null;
            }

            DockPanel dockPanel = null;

            try
            {
                if (this.BooksCount >= CacheManager.CacheManager.WorkspaceBooksCount)
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Max Books(s) / Marketwatch(s) already opened, close existing Books(s) / Marketwatch(s) and then try", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return null;
                }

                dockPanel = txDockWSManagers.AddPanel(DockingStyle.Float);

                if (CacheManager.CacheManager.IsMainFormIntegratedPanels)
                {
                    // In integrated mode the new panel cannot be docked as a tabbed document.
                    dockPanel.Options.AllowDockAsTabbedDocument = false;
                }

                dockPanel.Text = Type;
                // The floating window starts at the hosted control's current size.
                dockPanel.FloatSize = new Size(Item.Width, Item.Height);

                if (dockPanel.FloatForm != null)
                {
                    dockPanel.FloatForm.ShowInTaskbar = false;
                }

                // Fresh GUID names and ID keep each panel and hosted control distinct, even when
                // several books share the same Type text.
                dockPanel.Name = Guid.NewGuid().ToString();
                Item.Name = Guid.NewGuid().ToString();
                dockPanel.ControlContainer.Controls.Add(Item);
                dockPanel.ID = Guid.NewGuid();

                dockPanel.Image = Resources.EditTask_16x16;

                // move the books to a specified location
                if (Location == ControlLocation.Default)
                {
                    // ControlLocation.Default centers the panel on the primary screen;
                    // CenterToScreen also makes it visible.
                    this.CenterToScreen(dockPanel);
                }
                else if (Location == ControlLocation.BottomRight)
                {
                    Point newLocation = new Point();

                    if (this != null && this.Visible == true)
                    {
                        newLocation.Y = this.Height - dockPanel.Height;
                        if ((newLocation.Y) - 100 > 0)
                        {
                            newLocation.Y = newLocation.Y - 100;
                        }
                        newLocation.X = this.Width - dockPanel.Width - 30;
                        dockPanel.FloatLocation = newLocation;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return dockPanel;
        }

        /// <summary>
        /// Only floating panels are touched. True shows each one not tagged "Closed", first adding
        /// its float form to the ParentForm of the manager's Form as an owned form when both exist.
        /// False hides floating panels not shown as MDI documents.
        /// </summary>
        public void ShowHideFloatPanels(bool Mode)
        {
            try
            {
                foreach (DockPanel dockPanel in this.txDockWSManagers.Panels)
                {
                    if (dockPanel.Dock == DockingStyle.Float)
                    {
                        if (Mode)
                        {
                            bool isClosed = false;

                            if (dockPanel.Tag != null)
                            {
                                if (dockPanel.Tag.ToString() == "Closed")
                                {
                                    isClosed = true;
                                }
                            }

                            if (!isClosed)
                            {
                                if (dockPanel.FloatForm != null && this.txDockWSManagers.Form.ParentForm != null)
                                {
                                    this.txDockWSManagers.Form.ParentForm.AddOwnedForm(dockPanel.FloatForm);
                                }

                                dockPanel.Show();
                            }
                        }
                        else
                        {
                            if (!dockPanel.IsMdiDocument)
                            {
                                dockPanel.Hide();
                            }
                        }
                    }
                }

                ActivatePanel();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Example: a 1920x1040 primary working area and a 400x300 panel give a float location of
        /// (960 - 200, 520 - 150) = (760, 370). Only the primary screen is used.
        /// </summary>
        private void CenterToScreen(DockPanel Item)
        {
            Item.FloatLocation = (new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2));
            Item.Visibility = DockVisibility.Visible;
        }

        /// <summary>
        /// Called after rename and delete and from the menu. Errors are logged, not raised, so
        /// callers carry on whatever the outcome.
        /// </summary>
        internal void SaveWorkspaceState()
        {
            try
            {
                // WS.xml is written first. The per-workspace layout and grid layouts are saved
                // only when this workspace is registered for the logged-in user, to the user's
                // folder that LoadWorkspace reads it from.
                CacheManager.CacheManager.SaveWorkspace(System.Windows.Forms.Application.StartupPath + "\\CFG\\DataSource\\WS.xml");

                if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser) && CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(WorkspaceName))
                {
                    // The layout file name comes from the workspace's DockManagerFileName, the
                    // same file LoadWorkspace reads for a registered workspace, and the read-only
                    // flag is passed along with it.
                    TxWorkspaceHelper.SaveWorkspace(this.viewWSManager, this.txDockWSManagers, System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\" + CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].DockManagerFileName, this._isReadOnly);
                    this.SaveAllGridLayouts();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Saves one watch with the same (false, false) arguments used after a rename; a null Item
        /// is skipped and any exception is logged.
        /// </summary>
        internal void SaveWatch(FenbeNor.Interfaces.IMarketwatch Item)
        {
            try
            {
                if (Item != null)
                {
                    Item.MarketwatchSave(false, false);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the active document's control whatever its type, or null when there is no active
        /// document or control, or when an error is logged.
        /// </summary>
        public Control GetActiveMarketWatch()
        {
            Control active = null;

            try
            {
                //Current implementation have support only for marketwatches.
                if (this.viewWSManager.ActiveDocument != null && this.viewWSManager.ActiveDocument.Control != null)
                {
                    active = this.viewWSManager.ActiveDocument.Control;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return active;
        }

        /// <summary>
        /// Empties the dock manager, then closes every document. The close skips the prompt only if
        /// CacheManager.LogoffRequested was set before this call, as View_DocumentClosing checks.
        /// </summary>
        public void ProcessLogoff()
        {
            try
            {
                this.txDockWSManagers.Clear();
                this.viewWSManager.Controller.CloseAll();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// For each IMarketwatch in tabbed and floating documents, deletes its Grid, DATA and
        /// Layout XML files from the ActiveWSName folder, then closes all documents and clears the
        /// dock manager. Read-only workspaces return without change.
        /// </summary>
        public void ProcessDeleteWorkspace()
        {
            try
            {
                if (this._isReadOnly)
                {
                    return;
                }

                String filePath, filePath2;

                // Non-IMarketwatch documents, such as wrapped dock panels, have no files here and
                // are skipped.
                foreach (BaseDocument document in this.viewWSManager.Documents)
                {
                    IMarketwatch marketWatch = document.Control as IMarketwatch;

                    if (marketWatch != null)
                    {
                        filePath = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + marketWatch.WatchName + "_Marketwatch_Grid.xml";
                        filePath2 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + marketWatch.WatchName + "_DATA.xml";

                        if (System.IO.File.Exists(filePath))
                        {
                            System.IO.File.Delete(filePath);
                        }

                        if (System.IO.File.Exists(filePath2))
                        {
                            System.IO.File.Delete(filePath2);
                        }

                        filePath = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + marketWatch.WatchName + "_Marketwatch_Layout.xml";

                        if (System.IO.File.Exists(filePath))
                        {
                            System.IO.File.Delete(filePath);
                        }
                    }
                }

                foreach (BaseDocument document in this.viewWSManager.FloatDocuments)
                {
                    IMarketwatch marketWatch = document.Control as IMarketwatch;

                    if (marketWatch != null)
                    {
                        filePath = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + marketWatch.WatchName + "_Marketwatch_Grid.xml";
                        filePath2 = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + marketWatch.WatchName + "_DATA.xml";

                        if (System.IO.File.Exists(filePath))
                        {
                            System.IO.File.Delete(filePath);
                        }

                        if (System.IO.File.Exists(filePath2))
                        {
                            System.IO.File.Delete(filePath2);
                        }

                        filePath = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + marketWatch.WatchName + "_Marketwatch_Layout.xml";

                        if (System.IO.File.Exists(filePath))
                        {
                            System.IO.File.Delete(filePath);
                        }
                    }
                }

                // Documents are closed before panels are cleared, the reverse of ProcessLogoff.
                this.viewWSManager.Controller.CloseAll();
                this.txDockWSManagers.Clear();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// One try surrounds the loop, so an exception from one widget stops the save for every
        /// panel after it.
        /// </summary>
        public void SaveAllGridLayouts()
        {
            try
            {
                foreach (DockPanel panel in this.txDockWSManagers.Panels)
                {
                    if (panel.ControlContainer != null && panel.ControlContainer.Controls.Count > 0)
                    {
                        IPersistentWidget persistWidget = panel.ControlContainer.Controls[0] as IPersistentWidget;

                        if (persistWidget != null)
                        {
                            persistWidget.SaveIGridLayout();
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
        /// Same traversal as SaveAllGridLayouts, resetting each persistent widget to its default
        /// grid layout; one failure likewise ends the loop.
        /// </summary>
        public void RestoreAllDefaultGridLayout()
        {
            try
            {
                foreach (DockPanel panel in this.txDockWSManagers.Panels)
                {
                    if (panel.ControlContainer != null && panel.ControlContainer.Controls.Count > 0)
                    {
                        IPersistentWidget persistWidget = panel.ControlContainer.Controls[0] as IPersistentWidget;

                        if (persistWidget != null)
                        {
                            persistWidget.RestoreIDefaultGridLayout();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Overridden Methods
        /// <summary>
        /// Floating document windows without an owner are given the containing form, so as owned
        /// forms they stay above it and minimize with it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            foreach (BaseDocument document in this.viewWSManager.FloatDocuments)
            {
                if (document.Form.Owner == null)
                {
                    document.Form.Owner = this.FindForm();
                }
            }
        }

        /// <summary>
        /// With ShowHideFloatingControlsAsParent on, floating document windows are hidden when
        /// focus leaves this control and shown again on OnEnter.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (CacheManager.CacheManager.ApplicationSettings.ShowHideFloatingControlsAsParent)
            {
                SetFloatDocumentsVisibility(false);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            if (CacheManager.CacheManager.ApplicationSettings.ShowHideFloatingControlsAsParent)
            {
                SetFloatDocumentsVisibility(true);
            }
        }

        /// <summary>
        /// Covers floating documents only; floating dock panels are handled by ShowHideFloatPanels.
        /// </summary>
        public void SetFloatDocumentsVisibility(bool visibility)
        {
            foreach (BaseDocument document in this.viewWSManager.FloatDocuments)
            {
                if (visibility)
                {
                    document.Form.Show();
                }
                else
                {
                    document.Form.Hide();
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns the document selector and its preview on or off together.
        /// </summary>
        public void EnableDisableDocumentSelector(bool enable)
        {
            this.viewWSManager.UseDocumentSelector = (enable) ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            this.viewWSManager.DocumentSelectorProperties.ShowPreview = enable;
        }
        /// <summary>
        /// Acts only when the main form is already in the requested state. Example: with the main
        /// form minimized, Minimized minimizes each floating panel's FloatForm, while Maximized
        /// does nothing. Matching forms also lose their icon and taskbar button.
        /// </summary>
        public void SetWinState(FormWindowState state)
        {
            if (CacheManager.CacheManager.UIManagerForm.WindowState == state)
            {
                foreach (DockPanel dockPanel in this.txDockWSManagers.Panels)
                {
                    if (dockPanel.Dock == DockingStyle.Float)
                    {
                        DevExpress.XtraBars.Docking.FloatForm form = dockPanel.Parent as DevExpress.XtraBars.Docking.FloatForm;

                        if (form != null)
                        {
                            form.ShowIcon = false;
                            form.ShowInTaskbar = false;
                            form.WindowState = state;
                        }
                    }
                }
            }
        }

        #region Marketwatch Operations
        /// <summary>
        /// Adds a tab captioned WatchName with control name "TxWatchContainer :&lt;guid&gt;", so
        /// each call is distinct, and Tag set to this workspace's name. The control itself is
        /// supplied through View_QueryControl with a null data path.
        /// </summary>
        public void CreateMarketwatch(string WatchName)
        {
            if (this._isReadOnly)
            {
                return;
            }

            this._isNewMarketwatch = true;

            BaseDocument mw = this.viewWSManager.AddDocument(WatchName, "TxWatchContainer :" + Guid.NewGuid().ToString());
            mw.Image = Resources.EditTask_16x16;
            mw.Tag = _wsName;
            this.viewWSManager.Controller.Activate(mw);
        }

        /// <summary>
        /// Same as CreateMarketwatch, but the "TxCurrencyWatchContainer" prefix routes creation to
        /// OnCurrencyMarketwatchCreated.
        /// </summary>
        public void CreateCurrencyMarketwatch(string WatchName)
        {
            if (this._isReadOnly)
            {
                return;
            }

            this._isNewMarketwatch = true;

            BaseDocument mw = this.viewWSManager.AddDocument(WatchName, "TxCurrencyWatchContainer :" + Guid.NewGuid().ToString());
            mw.Image = Resources.EditTask_16x16;
            mw.Tag = _wsName;
            this.viewWSManager.Controller.Activate(mw);
        }

        /// <summary>
        /// Returns true only when a new document was added. A tabbed document with the same caption
        /// (ordinal, case-sensitive) is activated instead and false is returned; floating documents
        /// are not searched.
        /// </summary>
        public bool OpenMarketwatch(string WatchName)
        {
            bool result = false;

            try
            {
                if (this._isReadOnly)
                {
                    return false;
                }

                foreach (BaseDocument document in this.viewWSManager.Documents)
                {
                    if (document.Caption.Equals(WatchName))
                    {
                        this.viewWSManager.Controller.Activate(document);
                        return result;
                    }
                }

                // False only while this document is added and activated, so View_QueryControl
                // passes _watchlistDataPath rather than null.
                this._isNewMarketwatch = false;
                BaseDocument mw = this.viewWSManager.AddDocument(WatchName, "TxWatchContainer :" + Guid.NewGuid().ToString());
                mw.Image = Resources.EditTask_16x16;
                mw.Tag = _wsName;
                this.viewWSManager.Controller.Activate(mw);
                result = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // Reset runs on the success, duplicate-return and error paths; only the read-only
            // return skips it, having never changed the flag.
            this._isNewMarketwatch = true;
            return result;
        }

        /// <summary>
        /// The caption match covers every tabbed document whatever its kind, so a currency watch
        /// named like an open regular watch just activates that watch.
        /// </summary>
        public bool OpenCurrencyMarketwatch(string WatchName)
        {
            bool result = false;

            try
            {
                if (this._isReadOnly)
                {
                    return false;
                }

                foreach (BaseDocument document in this.viewWSManager.Documents)
                {
                    if (document.Caption.Equals(WatchName))
                    {
                        this.viewWSManager.Controller.Activate(document);
                        return result;
                    }
                }

                this._isNewMarketwatch = false;
                BaseDocument mw = this.viewWSManager.AddDocument(WatchName, "TxCurrencyWatchContainer :" + Guid.NewGuid().ToString());
                mw.Image = Resources.EditTask_16x16;
                mw.Tag = _wsName;
                this.viewWSManager.Controller.Activate(mw);
                result = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            this._isNewMarketwatch = true;
            return result;
        }

        /// <summary>
        /// Stores Path before activation, so the creation event receives it as the data path for
        /// this watch.
        /// </summary>
        public bool OpenMarketwatch(string WatchName, string Path)
        {
            bool result = false;

            try
            {
                if (this._isReadOnly)
                {
                    return false;
                }

                foreach (BaseDocument document in this.viewWSManager.Documents)
                {
                    if (document.Caption.Equals(WatchName))
                    {
                        this.viewWSManager.Controller.Activate(document);
                        return result;
                    }
                }

                this._isNewMarketwatch = false;
                BaseDocument mw = this.viewWSManager.AddDocument(WatchName, "TxWatchContainer :" + Guid.NewGuid().ToString());
                mw.Image = Resources.EditTask_16x16;
                mw.Tag = _wsName;
                _watchlistDataPath = Path;
                this.viewWSManager.Controller.Activate(mw);
                result = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            this._isNewMarketwatch = true;
            return result;
        }

        /// <summary>
        /// Currency counterpart of the two-argument OpenMarketwatch: Path is stored before
        /// activation, and creation goes to OnCurrencyMarketwatchCreated.
        /// </summary>
        public bool OpenCurrencyMarketwatch(string WatchName, string Path)
        {
            bool result = false;

            try
            {
                if (this._isReadOnly)
                {
                    return false;
                }

                foreach (BaseDocument document in this.viewWSManager.Documents)
                {
                    if (document.Caption.Equals(WatchName))
                    {
                        this.viewWSManager.Controller.Activate(document);
                        return result;
                    }
                }

                this._isNewMarketwatch = false;
                BaseDocument mw = this.viewWSManager.AddDocument(WatchName, "TxCurrencyWatchContainer :" + Guid.NewGuid().ToString());
                mw.Image = Resources.EditTask_16x16;
                mw.Tag = _wsName;
                _watchlistDataPath = Path;
                this.viewWSManager.Controller.Activate(mw);
                result = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            this._isNewMarketwatch = true;
            return result;
        }

        /// <summary>
        /// Removes the active document by its control; unlike View_DocumentClosing, no prompt is
        /// shown and no watch save is called here.
        /// </summary>
        public void CloseMarketwatch()
        {
            try
            {
                if (this._isReadOnly)
                {
                    return;
                }

                if (this.viewWSManager.Documents.Count > 0 && this.viewWSManager.ActiveDocument != null && this.viewWSManager.ActiveDocument.Control != null)
                {
                    this.viewWSManager.RemoveDocument(this.viewWSManager.ActiveDocument.Control);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }
        #endregion
        #endregion

        /// <summary>
        /// Expose the designer's dock manager, tabbed view and document manager for outside callers
        /// such as layout and visibility code.
        /// </summary>
        public DockManager DockControlManager
        {
            get { return this.txDockWSManagers; }
        }

        public DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView ActiveTabView
        {
            get { return this.viewWSManager; }
        }

        public DocumentManager TabbedControlManager
        {
            get { return this.txDocWorkspaceManager; }
        }

        /// <summary>
        /// Unlike SaveWorkspaceState, this writes to the file given and has no try, so errors from
        /// the layout helper reach the caller. Every document's control is then saved, with
        /// non-IMarketwatch controls becoming null and skipped by SaveWatch.
        /// </summary>
        public void SaveWorkspace(String FileName)
        {
            TxWorkspaceHelper.SaveWorkspace(this.viewWSManager, this.txDockWSManagers, FileName, this._isReadOnly);

            foreach (BaseDocument document in this.viewWSManager.Documents)
            {
                if (document.Control != null)
                {
                    this.SaveWatch(document.Control as FenbeNor.Interfaces.IMarketwatch);
                }
            }

            foreach (BaseDocument document in this.viewWSManager.FloatDocuments)
            {
                if (document.Control != null)
                {
                    this.SaveWatch(document.Control as FenbeNor.Interfaces.IMarketwatch);
                }
            }

            this.SaveAllGridLayouts();
        }

        /// <summary>
        /// A workspace registered for the logged-in user loads from
        /// CFG\Workspace\&lt;user&gt;\&lt;DockManagerFileName&gt; and is marked loaded. Otherwise
        /// CFG\Workspace\Default\&lt;name&gt;.xml is loaded. In both cases _isReadOnly is filled by
        /// ref from the file.
        /// </summary>
        public void LoadWorkspace(String WorkspaceName)
        {
            try
            {
                // IsWorkspaceLoading is set for the whole load and cleared after the catch, so it
                // is reset even when the helper throws.
                CacheManager.CacheManager.IsWorkspaceLoading = true;

                CacheManager.CacheManager.ActiveWSName = WorkspaceName;

                if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                {
                    if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(WorkspaceName))
                    {
                        String fileName = System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\" + CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].DockManagerFileName;

                        TxWorkspaceHelper.LoadWorkspace(this.viewWSManager, this.txDockWSManagers, fileName, ref _isReadOnly, WorkspaceName);

                        CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][WorkspaceName].IsLoaded = true;
                        ActivatePanel();

                        // For a registered workspace the default flag simply mirrors the read-only
                        // flag the helper just set.
                        this._isDefault = this._isReadOnly;
                    }
                    else
                    {
                        // For an unregistered workspace the helper's return value decides whether
                        // it counts as default.
                        this._isDefault = TxWorkspaceHelper.LoadWorkspace(this.viewWSManager, this.txDockWSManagers, System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\Default\\" + WorkspaceName + ".xml", ref _isReadOnly, WorkspaceName);
                        ActivatePanel();
                    }
                }
                else
                {
                    this._isDefault = TxWorkspaceHelper.LoadWorkspace(this.viewWSManager, this.txDockWSManagers, System.Windows.Forms.Application.StartupPath + "\\CFG\\Workspace\\Default\\" + WorkspaceName + ".xml", ref _isReadOnly, WorkspaceName);
                    ActivatePanel();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            CacheManager.CacheManager.IsWorkspaceLoading = false;
        }

        /// <summary>
        /// Searches tabbed then floating documents for a caption, skipping wrapped dock panels. A
        /// tabbed match is activated; a floating match gets focus and replaces any tabbed result.
        /// Returns null when nothing matches or on error.
        /// </summary>
        public BaseDocument GetBaseDocumentByName(string Name)
        {
            BaseDocument result = null;

            try
            {
                foreach (BaseDocument document in this.viewWSManager.Documents)
                {
                    if (!(document.Control is DockPanel) && document.Caption == Name)
                    {
                        result = document;
                        this.viewWSManager.Controller.Activate(result);
                        break;
                    }
                }

                foreach (BaseDocument document in this.viewWSManager.FloatDocuments)
                {
                    if (!(document.Control is DockPanel) && document.Caption == Name)
                    {
                        result = document;
                        result.Form.Focus();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result = null;
                Log4FenbeNor.LogError(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// First panel whose Text equals Name (for books, the Type given to CreateBook) becomes the
        /// active panel. A hidden one is shown, any other is focused. Exceptions yield null without
        /// logging.
        /// </summary>
        public DockPanel GetDockPanelByName(string Name)
        {
            DockPanel result = null;

            try
            {
                foreach (DockPanel panel in this.txDockWSManagers.Panels)
                {
                    if (panel.Text == Name)
                    {
                        result = panel;
                        this.txDockWSManagers.ActivePanel = result;

                        if (result.Visibility == DockVisibility.Hidden)
                        {
                            result.Show();
                            break;
                        }

                        result.Focus();
                        break;
                    }
                }
            }
            catch (Exception)
            {
                result = null;
            }

            return result;
        }

        public void ActivatePanel()
        {

        }
    }
}
