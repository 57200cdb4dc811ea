/*
 * Creates, docks and manages marketwatch panels inside the active workspace document of the ribbon
 * startup form. CreatePanelMarketwatch either brings an existing panel of the given name forward
 * or asks CreatePanelMarketwatchControl to build a SplitMarketWatch, which it then docks on the
 * left and wires to the closing and popup-menu handlers. CreatePanelMarketwatchControl sets
 * CacheManager.ActiveWSName, picks the watch type from the name, restores header settings and
 * layout, finds a data file through a chain of fallback folders, records the panel in the
 * workspace details and fills the instrument list. The popup handler adds Rename and Delete items
 * whose Tag holds the dock panel; those handlers move or delete the watch's XML files, rekey or
 * remove its entry in CacheManager.WorkspacesManager, and then save the workspace. Each entry
 * point catches and logs its own exceptions, so failures never reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using Dapfor.Net.Data;
using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.Interfaces;
using System.IO;
using DevExpress.LookAndFeel;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using Environment = System.Environment;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Opens the named marketwatch in the active workspace document, or focuses it if a panel
        /// with that name already exists. Nothing happens when no document is open or the active
        /// document has no control.
        /// </summary>
        private void CreatePanelMarketwatch(string WatchName)
        {           
            try
            {
                // The count is checked first so that ActiveDocument is only read when at least one
                // document exists.
                if (viewWorkspace.Documents.Count > 0 && viewWorkspace.ActiveDocument.Control != null)
                {
                    // The lookup is by panel name, and new panels get the watch name as their
                    // Name, so asking for the same watch twice finds the existing panel instead of
                    // docking a duplicate.
                    DockPanel pnlMarketWatch = (viewWorkspace.ActiveDocument.Control as Workspace.TxWorkspace).GetDockPanelByName(WatchName);
                    if (pnlMarketWatch != null)//To bring the focus with the marketwatch panel
                    {
                        // The marketwatch sits two levels deep (dock panel, then container, then
                        // the watch control); the closing and popup handlers reach it by the same
                        // path.
                        if (pnlMarketWatch.Controls[0].Controls[0] is IMarketwatch)
                        {
                            (pnlMarketWatch.Controls[0].Controls[0] as SplitMarketWatch).ActivateControls();
                        }
                    }
                    else // Marketwatch control creation
                    {
                        // The active document caption is passed as the workspace name, so
                        // CreatePanelMarketwatchControl takes its non-null branches: it updates
                        // the existing panel details rather than adding new ones, and it searches
                        // that workspace's folders for the data file.
                        Control objMarketWatch = CreatePanelMarketwatchControl(WatchName, viewWorkspace.ActiveDocument.Caption);
                        // A null result means construction of the control itself threw; in that
                        // case nothing is docked.
                        if (objMarketWatch != null)
                        {
                            objMarketWatch.Dock = DockStyle.Fill;

                            // CreateBook wraps the control in a new dock panel on the left side of
                            // the workspace and returns that panel, or null, in which case no
                            // handlers or layout are applied.
                            pnlMarketWatch = (viewWorkspace.ActiveDocument.Control as Workspace.TxWorkspace).CreateBook(WatchName, objMarketWatch, ControlLocation.Left);

                            if (pnlMarketWatch != null)
                            {
                                // Each handler is removed before it is added, so creating another
                                // panel never leaves a second subscription on an object that
                                // already has one, and a handler fires once per event.
                                pnlMarketWatch.ClosingPanel -= new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(pnlWatch_ClosingPanel);
                                pnlMarketWatch.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(pnlWatch_ClosingPanel);
                                pnlMarketWatch.DockManager.PopupMenuShowing -= new DevExpress.XtraBars.Docking.PopupMenuShowingEventHandler(DockManager_PopupMenuShowing);
                                pnlMarketWatch.DockManager.PopupMenuShowing += new DevExpress.XtraBars.Docking.PopupMenuShowingEventHandler(DockManager_PopupMenuShowing);
                                // Applies the panel settings kept for the MARKETWATCH panel kind.
                                SetPanelParams(pnlMarketWatch, "MARKETWATCH");
                                // Text and Name both carry the watch name: Name is what
                                // GetDockPanelByName matches, and Text is what the rename and
                                // delete handlers read back as the watch name.
                                pnlMarketWatch.Text = WatchName;
                                pnlMarketWatch.Name = WatchName;
                                ResetPanelLocation(pnlMarketWatch);
                                CreatePanelCustomCountrol(pnlMarketWatch, true);

                                //Marketwatch Should be minimised by default
                                (objMarketWatch as SplitMarketWatch).UIMode = "HeaderCollapsed";
                                // The header-minimized layout is preferred and the full layout
                                // file is the fallback; if neither file exists, the layout control
                                // keeps whatever arrangement it already had.
                                if (File.Exists(Application.StartupPath + @"\CFG\Layout\Marketwatch_Layout_HeaderMinimized.xml"))
                                {
                                    (objMarketWatch as SplitMarketWatch).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\Marketwatch_Layout_HeaderMinimized.xml");
                                }
                                else if (File.Exists(Application.StartupPath + @"\CFG\Layout\Marketwatch_Layout.xml"))
                                {
                                    (objMarketWatch as SplitMarketWatch).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\Marketwatch_Layout.xml");
                                }
                            }
                        }                    
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; a panel may be left docked without its layout applied if
                // a later step threw.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds and configures a SplitMarketWatch for the given watch and workspace.
        /// WorkspaceName null means a new watch: its panel details are added rather than updated
        /// and its data file is looked up under CacheManager.ActiveWSName. Returns null only when
        /// the constructor throws; if a later step throws, the exception is logged and the partly
        /// configured control is still returned.
        /// </summary>
        private SplitMarketWatch CreatePanelMarketwatchControl(string WatchName, string WorkspaceName = null)
        {
            SplitMarketWatch objMarketWatch = null;
            try
            {
                // ActiveWSName is global state set before anything else, so every path and cache
                // lookup below uses this workspace; when WorkspaceName is null it becomes null
                // too, and string concatenation renders that folder segment as empty.
                CacheManager.CacheManager.ActiveWSName = WorkspaceName;

                #region Creating the marketwatch control

                // The watch starts with an empty thread-safe instrument list; instruments arrive
                // later through SetDataSource or OpenMW.
                objMarketWatch = new SplitMarketWatch(new ThreadSafeBindingList<InstrumentMaster>(), WatchName);

                /// Setting the property default values 
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\\MarketWatch_HeaderBookSetting.xml"))
                {
                    // Header defaults come from shared files under CFG\Layout, not from the user's
                    // workspace, and each is applied only if its file exists.
                    objMarketWatch.RestoreMarketWatchHeaderBookSetting(Application.StartupPath + @"\CFG\Layout\\MarketWatch_HeaderBookSetting.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\\MarketWatch_HeaderSetting.xml"))
                {
                    objMarketWatch.RestoreMarketWatchHeader(Application.StartupPath + @"\CFG\Layout\\MarketWatch_HeaderSetting.xml");
                }

                // The watch type is chosen by exact, case-sensitive name match and the first match
                // wins: the four fixed names are tested before the sector list, so a sector key
                // equal to one of them gets the fixed type. SME, ATB, DEBT and sector watches are
                // volatile, which later disables Rename for them; SPOTWATCH and CSE set only the
                // type, and any other name keeps the constructor's default type.
                if (objMarketWatch.WatchName.Equals("SMEWATCH"))
                {
                    objMarketWatch.IsVolatile = true;
                    objMarketWatch.WatchType = CustomisedWatchType.SMEWATCH;
                }
                else if (objMarketWatch.WatchName.Equals("SPOTWATCH"))
                {
                    objMarketWatch.WatchType = CustomisedWatchType.SPOTWATCH;
                }
                else if (objMarketWatch.WatchName.Equals("ATBWATCH"))
                {
                    objMarketWatch.IsVolatile = true;
                    objMarketWatch.WatchType = CustomisedWatchType.ATBWATCH;
                } 
                else if (objMarketWatch.WatchName.Equals("DEBTWATCH"))
                {
                    objMarketWatch.IsVolatile = true;
                    objMarketWatch.WatchType = CustomisedWatchType.DEBTWATCH;
                }
                else if (CacheManager.CacheManager.SectorInstrumentList.ContainsKey(objMarketWatch.WatchName))
                {
                    objMarketWatch.IsVolatile = true;
                    objMarketWatch.WatchType = CustomisedWatchType.SECTORWATCH;
                }
                else if (objMarketWatch.WatchName.Equals("CSE"))
                {
                    objMarketWatch.WatchType = CustomisedWatchType.CSEWatch;
                }

                #region Creating the marketwatch

                if (objMarketWatch != null)
                {
                    // Applies the order-entry settings meant for a watch that has no embedded
                    // order entry.
                    objMarketWatch.ApplyNonEmbededOESettings();
                    if (viewWorkspace.ActiveDocument != null)
                    {
                        // With no active document the control keeps its own default workspace
                        // name.
                        objMarketWatch.WorkspaceName = viewWorkspace.ActiveDocument.Caption;
                    }
                    // On a fresh control the removal finds nothing; pairing it with the add keeps
                    // the pattern used by the other wiring code.
                    objMarketWatch.ScriptEvent -= new ScriptOperations(ObjMktWatch_ScriptEvent);
                    objMarketWatch.ScriptEvent += new ScriptOperations(ObjMktWatch_ScriptEvent);

                    objMarketWatch.LoadScript -= new MarketWatchScriptLoad(MarketktWatch_LoadScript);
                    objMarketWatch.LoadScript += new MarketWatchScriptLoad(MarketktWatch_LoadScript);

                    objMarketWatch.LinkWindow -= new OperationCompeled(ObjMktWatch_LinkWindow);
                    objMarketWatch.LinkWindow += new OperationCompeled(ObjMktWatch_LinkWindow);
                    objMarketWatch.MarketWatchMenuClicked -= new ItemClickEventHandler(MenuItemClick);
                    objMarketWatch.MarketWatchMenuClicked += new ItemClickEventHandler(MenuItemClick);
                    objMarketWatch.OnQuickOrderEntry -= Widget_OnQuickOrderEntry;
                    objMarketWatch.OnQuickOrderEntry += Widget_OnQuickOrderEntry;
                    objMarketWatch.ProcessCompleted -= new OperationCompeled(UI_OperationCompleted);
                    objMarketWatch.ProcessCompleted += new OperationCompeled(UI_OperationCompleted);
                    
                    // The data file is resolved in four steps: the user's workspace folder, the
                    // Default workspace folder, then a DirSearch of PredefinedWatches for the name
                    // plus m_sXMLName, then for the name plus "_DATA.xml". For user "U1",
                    // workspace "WS1" and watch "MYWATCH" the first try is
                    // StartupPath\CFG\Workspace\U1\Marketwatches\WS1\MYWATCH_DATA.xml. The result
                    // is only used by OpenMW for watches that no type-specific loader handles, and
                    // the last DirSearch result is not checked for existence.
                    string filename = string.Empty;
                    if (string.IsNullOrEmpty(WorkspaceName))
                    {
                        // ActiveWSName was set from WorkspaceName at the start of this method, so
                        // this branch uses the same folder value.
                        filename = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                  CacheManager.CacheManager.ActiveWSName + "\\" + objMarketWatch.WatchName + "_DATA.xml";
                        if (!File.Exists(filename))
                        {
                            filename = Application.StartupPath + @"\CFG\Workspace\Default\Marketwatches\" +
                                             CacheManager.CacheManager.ActiveWSName + "\\" + objMarketWatch.WatchName + "_DATA.xml";
                            if (!File.Exists(filename))
                            {
                                filename = DirSearch(Application.StartupPath + @"\CFG\PredefinedWatches\", objMarketWatch.WatchName + m_sXMLName);
                                if (!File.Exists(filename))
                                {
                                    filename = DirSearch(Application.StartupPath + @"\CFG\PredefinedWatches\", objMarketWatch.WatchName + "_DATA.xml");
                                }                                
                            }
                        }
                    }
                    else
                    {
                        // This branch names the workspace folder from the argument directly, with
                        // the same per-user, Default and predefined fallbacks.
                        filename = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                                   WorkspaceName + "\\" + objMarketWatch.WatchName + "_DATA.xml";
                        if (!File.Exists(filename))
                        {
                            filename = Application.StartupPath + @"\CFG\Workspace\Default\Marketwatches\" +
                                             WorkspaceName + "\\" + objMarketWatch.WatchName + "_DATA.xml";
                            if (!File.Exists(filename))
                            {
                                filename = DirSearch(Application.StartupPath + @"\CFG\PredefinedWatches\", objMarketWatch.WatchName + m_sXMLName);
                                if (!File.Exists(filename))
                                {
                                    filename = DirSearch(Application.StartupPath + @"\CFG\PredefinedWatches\", objMarketWatch.WatchName + "_DATA.xml");
                                }                                
                            }
                        }
                    }
                    // The test is against null, not empty: an empty WorkspaceName takes the update
                    // path here, although the file search above treated it like a missing one.
                    if (WorkspaceName != null)
                    {
                        UpdateMWPanelMenuDetailsToWS(objMarketWatch.WatchName, WorkspaceName);
                    }
                    else
                    {
                        AddMarketwatchPanelDetailsToWS(objMarketWatch.WatchName);
                    }

                    // The layout is restored before the data is filled, so the type-specific
                    // loaders below run only when the restore left the list empty, and a restored
                    // instrument list wins over the defaults.
                    objMarketWatch.RestoreLayout(WorkspaceName);

                    // Built-in watches are filled from instrument sets chosen by type, and sector
                    // watches are matched by name in the sector list again. Any other watch, such
                    // as a user-created one, loads its instruments from the resolved file through
                    // OpenMW.
                    if (objMarketWatch.WatchType == CustomisedWatchType.SMEWATCH)
                    {
                        if (objMarketWatch.DataSource.Count == 0)
                        {
                            objMarketWatch.SetDataSource=GetSMEInstrumentMaster();
                        }
                    }
                    else if (objMarketWatch.WatchType == CustomisedWatchType.SPOTWATCH)
                    {
                        if (objMarketWatch.DataSource.Count == 0)
                        {
                            objMarketWatch.SetDataSource = GetSPOTInstrumentMaster();
                        }
                    }
                    else if (objMarketWatch.WatchType == CustomisedWatchType.ATBWATCH)
                    {
                        if (objMarketWatch.DataSource.Count == 0)
                        {
                            objMarketWatch.SetDataSource = GetATBInstrumentMaster();
                        }
                    }
                    else if (CacheManager.CacheManager.SectorInstrumentList.ContainsKey(objMarketWatch.WatchName))
                    {
                        if (objMarketWatch.DataSource.Count == 0)
                        {
                            objMarketWatch.SetDataSource = SectorMWBindData(objMarketWatch.WatchName);
                        }
                    }
                    else if (objMarketWatch.WatchType == CustomisedWatchType.CSEWatch)
                    {
                          if (objMarketWatch.DataSource.Count == 0)
                          {
                              objMarketWatch.SetDataSource = GetAllNormalBoardInstruments();
                          }
                    }
                    else if (objMarketWatch.WatchType == CustomisedWatchType.DEBTWATCH)
                    {
                        if (objMarketWatch.DataSource.Count == 0)
                        {
                            objMarketWatch.SetDataSource = GetAllDebtNormalBoardInstruments();
                        }
                    }
                    else
                    {
                        objMarketWatch.OpenMW(filename, objMarketWatch.WatchName);
                    }
                    
                    // The new control becomes the globally active marketwatch before its controls
                    // are activated.
                    CacheManager.CacheManager.ActiveMarketwatch = objMarketWatch;

                    objMarketWatch.ActivateControls();

                    #endregion


                }  
                #endregion
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // This is reached after a caught exception as well, so callers only see null when
            // construction itself failed.
            return objMarketWatch;
        }


        /// <summary>
        /// Handles the ClosingPanel event of the pnlWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.Docking.DockPanelCancelEventArgs"/> instance containing the event data.</param>      

        private void pnlWatch_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            // Closing a watch panel only flags the workspace as changed; it does not cancel the
            // close or delete any saved files.
            try
            { 
                // The count checks guard the two-level control path, so closing a panel without a
                // nested marketwatch does nothing and does not throw.
                if (sender != null)
                {
                    DockPanel pnlMarketWatch = sender as DockPanel;

                    if (pnlMarketWatch != null && pnlMarketWatch.Controls.Count > 0 &&
                            pnlMarketWatch.Controls[0].Controls.Count > 0 &&
                            pnlMarketWatch.Controls[0].Controls[0] is IMarketwatch)
                    {                          
                            CacheManager.CacheManager.IsWorkSpaceChanged = true; 
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the panel still closes.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Handles the PopupMenuShowing event of the DockManager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.Docking.PopupMenuShowingEventArgs"/> instance containing the event data.</param>
        private void DockManager_PopupMenuShowing(object sender, DevExpress.XtraBars.Docking.PopupMenuShowingEventArgs e)
        {
            // Adds Rename and Delete items to the dock panel context menu, but only for panels
            // that hold a marketwatch.
            try
            {
                
                // Unlike the closing handler this path is not count-checked; for a dock panel
                // without nested controls the indexer throws, the catch logs it, and no items are
                // added.
                if (e.Control != null && e.Control is DockPanel && e.Control.Controls[0].Controls[0] is IMarketwatch)
                {
                    DXMenuItem item = null;
                    // Both items use the same image from the ribbon collection.
                    item = new DXMenuItem("Rename Market watch", new System.EventHandler(pnlWatchRename_Click), ribbonImageCollection.Images[4]);
                    // The Tag carries the dock panel, which is how the click handlers know which
                    // watch was targeted.
                    item.Tag = e.Control;
                    item.BeginGroup = true;
                    // Volatile watches (SME, ATB, DEBT and sector) get a disabled Rename so their
                    // names stay fixed; Delete is offered for every watch.
                    if (((e.Control as DockPanel).Controls[0].Controls[0] as SplitMarketWatch).IsVolatile)
                    {
                        item.Enabled = false;
                    }
                    (e.Menu as DXSubMenuItem).Items.Add(item);

                    // The Delete caption includes the panel text, so the user sees which watch
                    // will be removed.
                    item = new DXMenuItem("Delete Market watch - " + e.Control.Text, new System.EventHandler(pnlWatchDelete_Click), ribbonImageCollection.Images[4]);
                    item.Tag = e.Control;
                    item.BeginGroup = true;
                    (e.Menu as DXSubMenuItem).Items.Add(item);
                    
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the menu with whatever items were already added.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Pnls the watch rename_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pnlWatchRename_Click(object sender, EventArgs e)
        {
            // Renaming is ignored for read-only workspaces.
            if ((viewWorkspace.ActiveDocument.Control as Workspace.TxWorkspace).IsReadOnly)
            {
                return;
            }
            try
            {
                // Nothing is renamed when no document is active.
                if (viewWorkspace.ActiveDocument != null)
                {
                    // Asks for the new name; a null Data ends the rename without any change.
                    InputBox objWatch = new InputBox("Enter the Watch Name", "Enter the New Marketwatch Name");
                    objWatch.ShowDialog();
                    objWatch.MaxLength = 15;
                    if (objWatch.Data == null)
                    {
                        return;
                    }
                    // The input is upper-cased and trimmed, so " my watch " becomes "MY WATCH",
                    // and every later check uses that form.
                    string queryName = objWatch.Data.ToUpper().Trim();
                    bool validTabName = false;
                    // Only an OK result continues; any other dialog result leaves the watch as it
                    // is.
                    if (objWatch.m_MWResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // Filename validity is tested before length, since the name becomes part
                        // of the saved file names.
                        if (UtilitiesBase.IsValidFilename(queryName))
                        {
                            // The limit counts the trimmed name: a 16-character name is rejected
                            // and the rename stops.
                            if (queryName.Length > 15)
                            {
                                CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Maximum length should be 15 characters only", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                            {
                                if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey(queryName))
                                {
                                    validTabName = true;
                                }
                                else
                                {
                                    CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Watch already found", "New Watch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                validTabName = true;
                            }
                            if (validTabName)
                            {
                                // The old name is read from the panel text before that text is
                                // overwritten, since it is needed to find the old files and the
                                // old cache key.
                                string strOldMDWatchName = ((sender as DXMenuItem).Tag as DockPanel).Text;
                                ((sender as DXMenuItem).Tag as DockPanel).Text = queryName;
                                // Three per-watch files, _Marketwatch_Layout, _Marketwatch_Grid
                                // and _DATA, are renamed in the active workspace folder, each only
                                // if it exists; old "A" and new "B" turn ...\A_DATA.xml into
                                // ...\B_DATA.xml. If a target file already exists File.Move throws
                                // and the catch logs it, with the panel text already changed.
                                string oldName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                                   CacheManager.CacheManager.ActiveWSName + "\\" + strOldMDWatchName + "_Marketwatch_Layout.xml";
                                string oldNameHeader = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                    CacheManager.CacheManager.ActiveWSName + "\\" + strOldMDWatchName + "_Marketwatch_Grid.xml";
                                string oldNameGrid = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                    CacheManager.CacheManager.ActiveWSName + "\\" + strOldMDWatchName + "_DATA.xml";
                                string newName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                    CacheManager.CacheManager.ActiveWSName + "\\" + queryName + "_Marketwatch_Layout.xml";
                                string newNameHeader = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                    CacheManager.CacheManager.ActiveWSName + "\\" + queryName + "_Marketwatch_Grid.xml";
                                string newNameGrid = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                    CacheManager.CacheManager.ActiveWSName + "\\" + queryName + "_DATA.xml";
                                if (File.Exists(oldName))
                                {
                                    File.Move(oldName, newName);
                                }
                                if (File.Exists(oldNameHeader))
                                {
                                    File.Move(oldNameHeader, newNameHeader);
                                }
                                if (File.Exists(oldNameGrid))
                                {
                                    File.Move(oldNameGrid, newNameGrid);
                                }
                                // The details object is rekeyed: its caption is updated, the old
                                // key removed and the object added under the new name. Remove must
                                // come before Add, and the duplicate check above keeps Add from
                                // meeting an existing key.
                                WorkspaceControlsDetails objWorkspaceControlsDetails = CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls[strOldMDWatchName];
                                objWorkspaceControlsDetails.Caption = queryName;
                                CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Remove(strOldMDWatchName);
                                CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Add(queryName, objWorkspaceControlsDetails);
                                (((sender as DXMenuItem).Tag as DockPanel).Controls[0].Controls[0] as IMarketwatch).WatchName = queryName;
                                (((sender as DXMenuItem).Tag as DockPanel).Controls[0].Controls[0] as IMarketwatch).MarketwatchSave(false, false);
                                // The workspace is saved only after the control has saved itself
                                // under its new name.
                                SaveWorkspace();
                                // Other listeners are told both names so they can follow the
                                // rename.
                                OnMarketwatchRenamed(strOldMDWatchName, queryName);
                            }
                        }
                        else
                        {
                            // Invalid names stop the rename with a warning and nothing changed.
                            CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Enter the Valid Name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }  
            }
            catch (Exception ex)
            {
                // Errors are only logged; steps finished before the failure are not undone.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Pnls the watch delete_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pnlWatchDelete_Click(object sender, EventArgs e)
        {
            // Deleting is ignored for read-only workspaces.
            if ((viewWorkspace.ActiveDocument.Control as Workspace.TxWorkspace).IsReadOnly)
            {
                return;
            }
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    // The watch name is taken from the panel text, which the rename handler keeps
                    // in step with the cache key.
                    string watchName = ((sender as DXMenuItem).Tag as DockPanel).Text;
                    // Nothing is deleted unless the user confirms with Yes.
                    if (CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Do you want to delete the current Market watch : " + watchName, "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // All three levels must exist (user, workspace, watch); otherwise nothing
                        // is removed and the panel stays open.
                        if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser) &&
                            CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(viewWorkspace.ActiveDocument.Caption) &&
                            CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey(watchName)
                            )
                        {
                            /// Delete Layout file of Marketwatch
                           
                            /// Delete marketwatch grid and header files

                            string fileName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                                      CacheManager.CacheManager.ActiveWSName + "\\" + watchName + "_Marketwatch_Layout.xml";
                            // The same three per-watch files that Rename moves are the ones
                            // deleted here.
                            string filenamegrid = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                CacheManager.CacheManager.ActiveWSName + "\\" + watchName + "_Marketwatch_Grid.xml";
                            
                             string filenameData = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" +
                                 CacheManager.CacheManager.ActiveWSName + "\\" + watchName + "_DATA.xml";
                             // The cache entry is removed before the files are deleted, so if a
                             // deletion throws, the entry is already gone while the panel stays
                             // open.
                             CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Remove(watchName);
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                            if (File.Exists(filenamegrid))
                            {
                                File.Delete(filenamegrid);
                            }
                            if (File.Exists(filenameData))
                            {
                                File.Delete(filenameData);
                            }
                            ((sender as DXMenuItem).Tag as DockPanel).Dispose();
                            // Saving follows the removal of the entry and the disposal of the
                            // panel.
                            SaveWorkspace();
                            // Listeners are told the watch is gone only after the workspace has
                            // been saved.
                            OnMarketwatchDeleted(watchName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged; steps finished before the failure stay done.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

    }
}
