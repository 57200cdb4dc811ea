/*
 * Drives the main form's menu bar, workspace tabs, quick access toolbar and status bar. Menu items
 * held in barManager are enabled or hidden by parent ID, and in bar-menu mode the whole bar
 * manager can be torn down. Quick-launch items are inserted into the ribbon toolbar. Workspaces
 * are tab documents in viewWorkspace, capped by CacheManager.WorkspaceCount: one method restores a
 * saved per-user layout or the default one, and two others add a named document after checks. The
 * status bar is filled once with user, session and market captions plus an SSL indicator, and most
 * methods log exceptions through Log4FenbeNor instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;
using FenbeNor.Workspace;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, IUIManager
    {

        #region StandardMenu


        /// <summary>
        /// Applies one enabled state and one visibility to every direct child of ParentID, and
        /// optionally to the parent itself. Only entries whose ParentMenuID equals ParentID are
        /// touched, so grandchildren keep their state unless this is called again with the child's
        /// ID. Bar items are looked up in barManager by MenuID.
        /// </summary>
        private void StandardMenuGroupItemEnable(Dictionary<string, FenbeNorMenuMaster> MenuItem, string ParentID, bool Active, bool Visible, bool IncludeParent)
        {
            try
            {
                // Walks the whole dictionary on each call, so the cost grows with the total menu
                // count rather than the number of children.
                foreach (KeyValuePair<string, FenbeNorMenuMaster> menu in MenuItem)
                {
                    // Entries with a null ParentMenuID are top-level items and never match. The
                    // comparison is an exact, case-sensitive string match.
                    if (menu.Value.ParentMenuID != null && menu.Value.ParentMenuID.Equals(ParentID))
                    {
                        BarItem barControl = barManager.Items[menu.Value.MenuID];
                        // A menu entry with no bar item of the same name is skipped instead of
                        // failing, so the dictionary may hold entries that were never built into
                        // the bar.
                        if (barControl != null)
                        {
                            barManager.Items[menu.Value.MenuID].Enabled = Active;
                            // Visible maps to Always and hidden maps to Never. The Enabled flag is
                            // set independently, so a hidden item can still be enabled.
                            if (Visible)
                            {
                                barManager.Items[menu.Value.MenuID].Visibility = BarItemVisibility.Always;
                            }
                            else
                            {
                                barManager.Items[menu.Value.MenuID].Visibility = BarItemVisibility.Never;
                            }
                        }
                    }
                }
                // The parent gets exactly the same Active and Visible values as its children,
                // which lets a whole menu group be switched on or off in one call.
                if (IncludeParent)
                {
                    BarItem ParentControl = barManager.Items[ParentID];
                    if (ParentControl != null)
                    {
                        barManager.Items[ParentID].Enabled = Active;
                        if (Visible)
                        {
                            barManager.Items[ParentID].Visibility = BarItemVisibility.Always;
                        }
                        else
                        {
                            barManager.Items[ParentID].Visibility = BarItemVisibility.Never;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the loop is only logged, so children already updated before the
                // exception keep their new state.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Removes the standard menu from the form. The ribbon's expand/collapse button is turned
        /// off in both modes.
        /// </summary>
        private void ClearStandardMenuGroupItems()
        {
            try
            {

                ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
               
                // In bar-menu mode every link, bar and item is cleared, and then barManager and
                // barMainMenu are set to null. After this, StandardMenuGroupItemEnable cannot find
                // items, and its lookups end in the logged catch.
                if (CacheManager.CacheManager.ApplicationSettings.UseBarMenuUI)
                {
                    ribbon.Toolbar.ItemLinks.Clear();
                    ribbon.PageHeaderItemLinks.Clear();
                    barManager.MainMenu.ClearLinks();
                    barManager.Bars.Clear();
                    barManager.Items.Clear();
                    barMainMenu = null;
                    barManager = null;
                    
                }
                else
                {                    
                    // In ribbon mode only the page header links are removed, and the quick access
                    // toolbar is left as it is.
                    ribbon.PageHeaderItemLinks.Clear();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }     
        
        /// <summary>
        /// Places a submenu in the ribbon's quick access toolbar at the given position. A negative
        /// index is ignored, and any exception from the insert is logged.
        /// </summary>
        private void CreateQuickLaunch(BarSubItem objBarsubItem, int index) //Overload method for creating submenu quicklaunch item
        {
            try
            {
                if (index >= 0)
                {
                    ribbon.Toolbar.ItemLinks.Insert(index, objBarsubItem); //Inser submenu into quicklaunch toobar
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same as the submenu overload, but for a single button. The index is the slot within
        /// ribbon.Toolbar.ItemLinks, so later items shift right by one.
        /// </summary>
        private void CreateQuickLaunch(BarButtonItem objBarbtnItem, int index) //Overload method for creating menu quicklaunch item
        {
            try
            {
                if (index >= 0)
                {
                    ribbon.Toolbar.ItemLinks.Insert(index, objBarbtnItem); //Adding menu onto quicklaunch toolbar
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Closes the change-password form if one exists, from whichever thread calls this.
        /// </summary>
        public void CloseChangePassword()
        {
            try
            {
                if (ObjChangePassword != null)
                {
                    // When called off the UI thread, Invoke runs Close on the form's own thread
                    // and waits for it. Only after that is the field cleared.
                    if (ObjChangePassword.InvokeRequired)
                    {
                        ObjChangePassword.Invoke((MethodInvoker)delegate
                                                        {
                                                            ObjChangePassword.Close();
                                                        });
                        ObjChangePassword = null;
                    }
                    else
                    {
                        ObjChangePassword.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        public void UpdateMessageCenterTheme()
        {
        }

        /// <summary>
        /// Restores the logged-in user's workspace layout into viewWorkspace. The outer finally
        /// hides the document tab headers on every exit, including the early return at the limit
        /// and a logged exception.
        /// </summary>
        public void OpenWorkspace()
        {
            try
            {
                try
                {
                    // Docked and floating documents both count toward the limit. For example, with
                    // WorkspaceCount 3, two tabs plus one floating window give 3 >= 3, so the
                    // warning shows and nothing loads.
                    if (viewWorkspace.Documents.Count + viewWorkspace.FloatDocuments.Count >= CacheManager.CacheManager.WorkspaceCount)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Max Workspace(s) already opened, close existing workspace and then try", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A user with no entry in WorkspacesManager gets the default layout and is
                    // marked as a first-time login.
                    if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                    {
                        bool existedworkspace = false;
                        // The saved layout is used only when both StartupPath\CFG\Workspace\<user>
                        // and its Workspaces.xml exist; otherwise the shared
                        // Default_Workspaces.xml is loaded.
                        if (Directory.Exists(Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser) && File.Exists(Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Workspaces.xml"))
                        {
                            TxWorkspaceHelper.LoadWorkspace(viewWorkspace, Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Workspaces.xml");
                            // Remembers which source was used, because it decides below how each
                            // workspace's own file path is built.
                            existedworkspace = true;
                        }
                        else
                        {
                            TxWorkspaceHelper.LoadWorkspace(viewWorkspace, Application.StartupPath + "\\CFG\\Workspace\\Default\\Default_Workspaces.xml");
                            CacheManager.CacheManager.IsFirstTimeLogin = true;
                        }


                        // After the layout is loaded, only the active document's content is filled
                        // in here. Its caption, upper-cased, is the key into the user's workspace
                        // dictionary.
                        if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                        {
                            string activatedWorkspace = viewWorkspace.ActiveDocument.Caption.ToUpper();
                            if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(activatedWorkspace))
                            {
                                // Skips content loading for a workspace already marked IsLoaded,
                                // so calling this again does not reload it.
                                if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][activatedWorkspace].IsLoaded)
                                {
                                    string path = Application.StartupPath;
                                    // For a saved layout, the workspace's Name is joined to the
                                    // user's folder. For example, user U1 and Name X give
                                    // StartupPath\CFG\Workspace\U1\X. For the default layout, Name
                                    // is passed on as it is.
                                    if (existedworkspace)
                                    {
                                        path = path + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\" + CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][activatedWorkspace].Name;
                                        (viewWorkspace.ActiveDocument.Control as TxWorkspace).LoadWorkspace(path); //open default or previous workspace
                                    }
                                    else
                                    {
                                        (viewWorkspace.ActiveDocument.Control as TxWorkspace).LoadWorkspace(CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][activatedWorkspace].Name);
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        TxWorkspaceHelper.LoadWorkspace(viewWorkspace, Application.StartupPath + "\\CFG\\Workspace\\Default\\Default_Workspaces.xml");
                        CacheManager.CacheManager.IsFirstTimeLogin = true;
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
            }
            finally
            {
                viewWorkspace.DocumentGroupProperties.ShowTabHeader = false;
            }
        }

        /// <summary>
        /// Opens a new workspace tab with the given caption, subject to the same limit as
        /// OpenWorkspace. Tab headers are hidden again on every exit.
        /// </summary>
        public void OpenWorkspace(string WSName)
        {
            try
            {
                try
                {
                    if (viewWorkspace.Documents.Count + viewWorkspace.FloatDocuments.Count >= CacheManager.CacheManager.WorkspaceCount)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Max Workspace(s) already opened, close existing workspace and then try", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The tab is added only when the user has an entry in WorkspacesManager;
                    // otherwise the call does nothing and shows no message.
                    if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                    {
                        // The caption is WSName, while the document's control name gets a fresh
                        // GUID, so two tabs with the same caption still get distinct names. Unlike
                        // CreateNewWorkspace, this path does not check for duplicates.
                        DevExpress.XtraBars.Docking2010.Views.BaseDocument bd = this.viewWorkspace.AddDocument(WSName, "Workspace_" + Guid.NewGuid().ToString());
                        this.viewWorkspace.Controller.Activate(bd);
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
            }
            finally
            {
                viewWorkspace.DocumentGroupProperties.ShowTabHeader = false;
            }
        }

        /// <summary>
        /// Reports whether an open docked tab already has this exact caption. The comparison is
        /// case-sensitive and covers only Documents, so floating documents are not checked.
        /// </summary>
        private bool IsWorkspaceFound(string WorkspaceName)
        {
            bool isWorkspaceFound = false;//This flag is used to track the added Workspace contains similar name in the user opened Workspace  
            try
            {
                foreach (DevExpress.XtraBars.Docking2010.Views.BaseDocument wsTabbedDocument in this.viewWorkspace.Documents)
                {
                    if (wsTabbedDocument.Caption == WorkspaceName)
                    {
                        isWorkspaceFound = true;
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // If enumeration throws, the error is logged and false is returned. The caller then
            // treats the name as free.
            return isWorkspaceFound;
        }

        /// <summary>
        /// Asks the user for a workspace name and opens it as a new active tab once it passes name,
        /// length and duplicate checks. Failures show a message box, and nothing here is caught.
        /// </summary>
        public void CreateNewWorkspace()
        {           
            // Runs before the limit check, so it also runs when the method stops at the limit.
            CloaseProcessSpashForm();
            if (viewWorkspace.Documents.Count + viewWorkspace.FloatDocuments.Count >= CacheManager.CacheManager.WorkspaceCount)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Max Workspace(s) already opened, close existing workspace and then try", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            InputBox inputData = new InputBox("Enter the Workspace Name", "Enter the New Workspace Name");
            inputData.ShowDialog();
            inputData.MaxLength = 15;
            // A null Data ends the method silently, with no message shown.
            if (inputData.Data == null)
            {
                return;
            }

            // The name is upper-cased before any check, so "ws1" and "WS1" are the same workspace,
            // and keys in WorkspacesManager are compared in upper case.
            string wsName = inputData.Data.ToUpper();
            bool isValid = false;
            // Only an OK result continues; any other result ends the method without a message.
            if (inputData.m_MWResult == DialogResult.OK)
            {
                if (UtilitiesBase.IsValidFilename(wsName))
                {
                    // The length is checked after the file-name check. For example, a 16-character
                    // name passes IsValidFilename and is then refused here.
                    if (wsName.Length > 15)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum length should be 15 characters only", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                    {
                        // A name is refused if it exists among the user's saved workspaces or as
                        // an open tab caption, so both saved and unsaved workspaces block reuse.
                        if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(wsName) && !IsWorkspaceFound(wsName))
                        {
                            isValid = true;
                        }
                        else
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Workspace already found", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // A user with no WorkspacesManager entry has no saved names to clash with,
                        // and open tabs are not checked in this branch.
                        isValid = true;
                    }


                    if (isValid)
                    {
                        // The market watch selection is cleared before the new tab is created.
                        CacheManager.CacheManager.MarketWatchSelectedItem = null;
                        DevExpress.XtraBars.Docking2010.Views.BaseDocument bd = this.viewWorkspace.AddDocument(wsName, "Workspace_" + Guid.NewGuid().ToString());
                        this.viewWorkspace.Controller.Activate(bd);
                    }

                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter a valid Workspace Name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Saves the quick access toolbar layout to QUICK_FILE as XML. A null ribbon is ignored.
        /// </summary>
        public void StoreQuickAccessToolBar(DevExpress.XtraBars.Ribbon.RibbonControl Menu) //Method for save quickaccess tool bar
        {


            if (Menu != null)
                Menu.Toolbar.SaveLayoutToXml(QUICK_FILE);                   //Serialize the quickaccess toolbar data to xml file

        }

        /// <summary>
        /// Restores the toolbar from QUICK_FILE only when that file exists, so the first run keeps
        /// the default toolbar.
        /// </summary>
        public void RestoreQuickAccessToolBar(ref DevExpress.XtraBars.Ribbon.RibbonControl Menu) //Method for restore quickaccess tool bar
        {
            if (Menu != null && File.Exists(QUICK_FILE))                                         //Restore the QuickAccess toolbar data from xml file
                Menu.Toolbar.RestoreLayoutFromXml(QUICK_FILE);
        }

        #region " Status Bar Creation"


        /// <summary>
        /// Builds the status bar once from cached session data. Each item is registered with the
        /// ribbon and linked into ItemStatus in a fixed left-to-right order: workstation type,
        /// user, participant, last logon, clock, mode, turnover, volume, system date, phase, and
        /// then the right-aligned connection icon.
        /// </summary>
        public void CreateStatusBar(DevExpress.XtraBars.Ribbon.RibbonStatusBar ItemStatus)
        {
            try
            {
                // 
                // barButtonItem1
                // 
                BarButtonItem barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
                // 
                // barButtonItem2
                // 
                BarButtonItem barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
                // 
                // barButtonItem3
                // 
                BarButtonItem barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
                // 
                // barButtonItem4
                // 
                BarButtonItem barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
                // 
                // barButtonItem5
                // 
                BarButtonItem barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
                // 
                // TurnOver
                // 
                BarButtonItem barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
                // 
                // Volume 
                // 
                BarButtonItem barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
                //
                // barButtonItem9
                // 
                BarButtonItem barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
                //
                // PhaseStatus
                // 
                BarButtonItem barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();

                // Registers most items with the ribbon's item collection before linking.
                // barButtonItem3 is registered later, and barButtonItem1, 9 and 10 are only
                // linked.
                this.ribbon.Items.Add(barButtonItem2);
                this.ribbon.Items.Add(barButtonItem4);
                this.ribbon.Items.Add(barButtonItem5);
                this.ribbon.Items.Add(_connectionStatus);
                this.ribbon.Items.Add(barButtonItem7);
                this.ribbon.Items.Add(barButtonItem8);
                this.ribbon.Items.Add(_barClock);

                ItemStatus.ItemLinks.Add(barButtonItem1);
                barButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;

                // Shows "Inv.WS" for investor sessions and "DWS" otherwise.
                barButtonItem1.Caption = CacheManager.CacheManager.IsInvestor ? "Inv.WS" : "DWS";
                barButtonItem1.Id = 1;
                barButtonItem1.Name = "barButtonItem1";

                ItemStatus.ItemLinks.Add(barButtonItem2);
                barButtonItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
                barButtonItem2.Caption = "User : " + CacheManager.CacheManager.UserContext.UserName;
                barButtonItem2.Id = 2;
                barButtonItem2.Name = "barButtonItem2";

                barButtonItem2.ImageIndex = 11;

                ItemStatus.ItemLinks.Add(barButtonItem4);
                barButtonItem4.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
                barButtonItem4.Caption = "Participant : " + CacheManager.CacheManager.UserContext.ParticipantID;
                barButtonItem4.Id = 4;
                barButtonItem4.Name = "barButtonItem4";


                // Falls back to the current time if the conversion throws, so the caption below
                // still has a value.
                DateTime lastLoggedIn = DateTime.Now;

                try
                {
                    lastLoggedIn = CacheManager.CacheManager.ConvertServerDateToLocal(CacheManager.CacheManager.UserContext.LastLogonDate, null);
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }


                ItemStatus.ItemLinks.Add(barButtonItem3);
                barButtonItem3.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;

                // A stored LastLogonDate of 0 is shown as "NA" rather than as a converted date.
                if (CacheManager.CacheManager.UserContext.LastLogonDate != 0)
                {
                    barButtonItem3.Caption = "Last Logon : " + lastLoggedIn.ToString(CacheManager.CacheManager.ActiveLanguage.DateFormat);
                }
                else
                {
                    barButtonItem3.Caption = "Last Logon : NA";
                }
                barButtonItem3.Id = 3;
                barButtonItem3.Name = "barButtonItem3";

                this.ribbon.Items.Add(barButtonItem3);

                ItemStatus.ItemLinks.Add(_barClock);
                ItemStatus.ItemLinks.Add(barButtonItem5);
                barButtonItem5.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
                // Shows only the first character of the PriceQueryFlag text. If that text were
                // empty, Substring would throw, and the catch would leave the remaining items
                // unbuilt.
                barButtonItem5.Caption = "Mode : " + CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag.ToString().Substring(0, 1);
                barButtonItem5.Id = 5;
                barButtonItem5.Name = "barButtonItem5";

                barButtonItem5.ImageIndex = 76;

                _barClock.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
                // The clock caption is cleared on the form's UI thread. Its text is filled in
                // elsewhere, under the name "Clock" and Id 45.
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        _barClock.Caption = string.Empty;
                    });
                }
                else
                {
                    _barClock.Caption = string.Empty;
                }
                _barClock.Id = 45;
                _barClock.Name = "Clock";

                ItemStatus.ItemLinks.Add(barButtonItem7);

                barButtonItem7.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
                // The format is built at run time from NumberFormat. For example, "N2" gives
                // "{0:N2}", which prints 1234.5 as 1,234.50 in an English culture.
                barButtonItem7.Caption = "Turn Over : " + string.Format("{0:" + CacheManager.CacheManager.ActiveLanguage.NumberFormat + "}", CacheManager.CacheManager.MktBrdStatsInfo.TotalTurnover);
                barButtonItem7.Id = 7;
                barButtonItem7.Name = "TurnOver";

                ItemStatus.ItemLinks.Add(barButtonItem8);
                barButtonItem8.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
                // A literal 0 is appended after QtyFormat. For example, "#,##" becomes
                // "{0:#,##0}", so 1234567 prints as 1,234,567 in an English culture.
                barButtonItem8.Caption = "Volume : " + string.Format("{0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "0}", CacheManager.CacheManager.MktBrdStatsInfo.TotalVolume);
                barButtonItem8.Id = 8;
                barButtonItem8.Name = "Volume";

                ItemStatus.ItemLinks.Add(barButtonItem9);
                barButtonItem9.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;

                DateTime lastUpdatedTime;
                // Unlike the last-logon date, this conversion has no local catch, so a failure
                // here stops the rest of the status bar from being built.
                lastUpdatedTime = CacheManager.CacheManager.ConvertServerDateToLocal(CacheManager.CacheManager.ApplicationCache.SystemDate, null);
                barButtonItem9.Caption = "System Date : " + lastUpdatedTime.ToString(CacheManager.CacheManager.ActiveLanguage.DateFormat);

                barButtonItem9.Id = 9;
                barButtonItem9.Name = "barButtonItem9";

                barButtonItem9.ImageIndex = 77;

                ItemStatus.ItemLinks.Add(barButtonItem10);
                barButtonItem10.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
                barButtonItem10.Caption = "Phase Status";
                barButtonItem10.Id = 10;
                barButtonItem10.Name = "PhaseStatus";

                barButtonItem10.ImageIndex = 53;

                // The connection item is the only right-aligned one, and its width fills the space
                // left by the other items.
                ItemStatus.ItemLinks.Add(_connectionStatus, true, "Connection State");
                _connectionStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
                _connectionStatus.Caption = "";

                // The picture editor shows an image instead of text, and ShowMenu off removes its
                // context menu.
                repositoryItemPictureEdit1.UseParentBackground = true;
                _connectionStatus.Edit = repositoryItemPictureEdit1;
                repositoryItemPictureEdit1.ShowMenu = false;
                _connectionStatus.AutoFillWidth = true;


                // Sets the SSL image on the status bar's thread: SSLEnabled when the socket uses
                // SSL, SSLDisabled otherwise.
                if (ItemStatus.InvokeRequired)
                {
                    ItemStatus.Invoke((MethodInvoker)delegate
                    {
                        if (CacheManager.CacheManager.SocketSSLInfo.IsSSLEnabled)
                        {
                            _connectionStatus.EditValue = Properties.Resources.SSLEnabled;
                        }
                        else
                        {
                            _connectionStatus.EditValue = Properties.Resources.SSLDisabled;
                        }
                    });
                }
                else
                {
                    if (CacheManager.CacheManager.SocketSSLInfo.IsSSLEnabled)
                    {
                        _connectionStatus.EditValue = Properties.Resources.SSLEnabled;
                    }
                    else
                    {
                        _connectionStatus.EditValue = Properties.Resources.SSLDisabled;
                    }
                }
                _connectionStatus.Id = 49;
                _connectionStatus.Name = "_connectionStatus";
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
    }
}
