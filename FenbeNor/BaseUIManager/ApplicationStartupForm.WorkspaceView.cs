/*
 * Manages the workspace tabs of the main form, where each tab document hosts a TxWorkspace
 * control. WSViewQueryControl builds that control the first time a tab needs it and registers it
 * in the per-user WorkspacesManager dictionary under its uppercased caption. The tab context menu
 * built in WSViewPopupMenuShowing leads to the save, rename and delete handlers. Rename and delete
 * keep four things in step: the dictionary entry, the Layouts and Marketwatches folders and
 * dock-layout XML under CFG\Workspace\<user>, and the captions in the user-defined workspace and
 * markets menus. WSViewDocumentActivated records the active workspace in CacheManager, hides the
 * floating panels and forms of every other workspace and shows those of the new one. For a default
 * workspace the rename and delete items are disabled, and delete also checks IsDefault itself.
 */
#region References...

using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Interfaces;
using FenbeNor.ResourceManager;
using FenbeNor.BaseUI;
using FenbeNor.Workspace;
using FenbeNor.BaseControls.Controls;
using UIControlCreated = FenbeNor.Workspace.UIControlCreated;
using MarketwatchDeleted = FenbeNor.Workspace.MarketwatchDeleted;
using MarketwatchRenamed = FenbeNor.Workspace.MarketwatchRenamed;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010.Views;

using DevExpress.Utils.Menu;

#endregion References...

namespace FenbeNor.BaseUIManager
{
    /// <summary>This is main screen of FenbeNor application.
    /// All other userforms are launched from here.</summary>
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>To popup the view menu</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WSViewPopupMenuShowing(object sender, DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventArgs e)
        {
            // The controller's menu is treated as a DXSubMenuItem so its built-in items can be
            // hidden and new ones appended to the same Items collection.
            BaseViewControllerMenu menu = e.Menu;
            
            // Stays true unless the document is found as a default workspace of the logged-in
            // user; an unknown user or caption leaves rename and delete enabled.
            bool activeDeletion = true;
            foreach (DXMenuItem item in ((DXSubMenuItem)menu).Items)
            {

                // Matched by caption substring, so every built-in item whose text contains Close
                // All is hidden.
                if (item.Caption.Contains("Close All"))
                {
                    item.Visible = false;
                }
            }

            try
            {
                // When no document comes with the menu, none of the three workspace items are
                // added.
                BaseDocument baseDoc = e.GetDocument();

                if (baseDoc != null)
                {
                    // The three checks run in order so the indexers never see a missing key: the
                    // user's dictionary, then the caption key, then its IsDefault flag.
                    if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser) &&
                        CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(baseDoc.Caption) &&
                        CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][baseDoc.Caption].IsDefault)
                    {
                        activeDeletion = false;
                    }

                    // All three items use image 4 of ribbonImageCollection and start a new group;
                    // only Save stays enabled for a default workspace.
                    DXMenuItem mni = new DXMenuItem("Save Workspace", SaveWorkspace_Click, ribbonImageCollection.Images[4]) { BeginGroup = true };
                    ((DXSubMenuItem)menu).Items.Add(mni);

                    // Rename and Delete are added disabled for a default workspace, the same rule
                    // WSViewDocumentActivated applies to the ribbon items.
                    mni = new DXMenuItem("Rename Workspace", RenameWorkspace_Click, ribbonImageCollection.Images[4]) { BeginGroup = true, Enabled = activeDeletion };
                    ((DXSubMenuItem)menu).Items.Add(mni);

                    mni = new DXMenuItem("Delete Workspace", DeleteWorkspace_Click, ribbonImageCollection.Images[4]) { BeginGroup = true, Enabled = activeDeletion };
                    ((DXSubMenuItem)menu).Items.Add(mni);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the menu still opens with whatever items were added
                // before the failure.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>Event fires when the user clicks SaveWorkspace menu on the ribbon</summary>
        private void SaveWorkspace_Click(object sender, EventArgs e)
        {
            // Delegates to SaveWorkspace, which the rename and delete handlers also call after
            // they change the dictionary.
            SaveWorkspace();    // another method for serialization
        }

        /// <summary>Event fires when the user clicks Rename Workspace menu on the ribbon</summary>
        private void RenameWorkspace_Click(object sender, EventArgs e)
        {
            // Renaming runs in a fixed order: validate the name, move the Layouts and
            // Marketwatches folders, re-key the dictionary entry, move the XML layout file, update
            // the tab caption and both menus, then save.
            try
            {
                //Check the active document is exist
                if (viewWorkspace.ActiveDocument != null)
                {
                    CloaseProcessSpashForm();
                    InputBox ip = new InputBox("Enter the Workspace Name", "Enter the New Workspace Name");
                    // ShowDialog blocks until the box closes; Data and m_MWResult are read only
                    // after that.
                    ip.ShowDialog();
                    ip.MaxLength = 15;

                    // A null Data ends the rename with no message.
                    if (ip.Data == null)
                    {
                        return;
                    }
                    // Names are uppercased and trimmed to match the uppercased keys
                    // WSViewQueryControl stores; for example "  Trading " becomes "TRADING".
                    string strData = ip.Data.ToUpper().Trim();
                    bool canRename = false;
                    //Check if "OK" is presses with valid data.
                    if (ip.m_MWResult == DialogResult.OK)
                    {
                        // An invalid filename falls to the warning at the end, because the name
                        // becomes part of folder and file paths.
                        if (UtilitiesBase.IsValidFilename(strData))
                        {
                            // Checked after trimming, so a 16-letter name such as ABCDEFGHIJKLMNOP
                            // is refused, while 15 letters with spaces around them pass.
                            if (strData.Length > 15)    //validate the string length. max length is 15 only.
                            {
                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum length should be 15 characters only", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            //validate the existing workspace names. If the name exists already then it cannot allow another one.
                            if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                            {
                                // The lookup uses the uppercased name, so a different case of an
                                // existing name counts as a duplicate, and renaming a workspace to
                                // its own name is refused too.
                                if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(strData))
                                {
                                    canRename = true;
                                }
                                else
                                {
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Workspace already found", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // A user with no dictionary yet has no names to clash with.
                                canRename = true;
                            }

                            if (canRename)
                            {
                                //Changes the default folder location in file system and also removes the existing WorkspacesManager
                                //and adds a new WorkspacesManager with new name.
                                string oldFileName = viewWorkspace.ActiveDocument.Caption.ToUpper();
                                // Paths are built by concatenation under
                                // Application.StartupPath\CFG\Workspace\<user>, with the Layouts
                                // folder named by the uppercased caption.
                                string oldFolderName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Layouts\" + oldFileName;
                                string newFolderName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Layouts\" + strData.ToUpper();
                                // Each move is guarded by an Exists check, so a workspace that
                                // never wrote a layout or watch folder is renamed without error;
                                // if Directory.Move throws, the outer catch logs it and the later
                                // steps do not run.
                                if (Directory.Exists(oldFolderName))
                                {
                                    Directory.Move(oldFolderName, newFolderName);
                                }
                                // The workspace's watches are kept in Marketwatches\<NAME> and move with it.
                                string oldWatchFolder = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" + oldFileName;
                                if (Directory.Exists(oldWatchFolder))
                                {
                                    Directory.Move(oldWatchFolder, Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" + strData);
                                }

                                // The entry is looked up under the old uppercased caption, and its
                                // Name is updated before it is re-keyed.
                                WorkspaceManager wkspceManager = CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][oldFileName];
                                wkspceManager.Name = strData;
                                // Dictionary keys cannot change in place, so the same object is
                                // removed under the old key and added back under the new one.
                                CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].Remove(oldFileName);

                                // The dock-layout XML sits directly in the user's folder, named as
                                // workspace name plus m_sXMLName.
                                string oldXMLName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\" + oldFileName + m_sXMLName;
                                string newXMLName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\" + strData + m_sXMLName;

                                // DockManagerFileName holds the bare file name, as when a
                                // workspace is first created in WSViewQueryControl; the workspace
                                // prefixes the user's folder when it reads it.
                                wkspceManager.DockManagerFileName = strData + m_sXMLName;

                                CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].Add(strData, wkspceManager);

                                // The XML file is moved after the dictionary update; if the old
                                // file is missing, only the stored name changes.
                                if (File.Exists(oldXMLName))
                                {
                                    File.Move(oldXMLName, newXMLName);
                                }

                                // The tab caption and the control's WorkspaceName both take the
                                // new name, since activation and the dictionary lookups go by
                                // caption.
                                viewWorkspace.ActiveDocument.Caption = strData;
                                (viewWorkspace.ActiveDocument.Control as TxWorkspace).WorkspaceName = strData;

                                BarSubItem mnuWSs;

                                // when the user clicks the rename workspace it also changes the name in the workspace ribbon.
                                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                                {
                                    // UseStandardMenuUI chooses between the ribbon and the
                                    // standard bar manager; the same choice recurs for every menu
                                    // lookup in this file.
                                    mnuWSs = ribbon.Items["MNU_USER_DEFINED_WORKSPACE"] as BarSubItem;
                                }
                                else
                                {
                                    mnuWSs = barManager.Items["MNU_USER_DEFINED_WORKSPACE"] as BarSubItem;
                                }

                                // Links are matched on the old uppercased name, and the link
                                // caption, item caption and item name all take the new one;
                                // editing captions does not change the collection, so the loop can
                                // edit as it goes.
                                foreach (BarItemLink itemLink in mnuWSs.ItemLinks)
                                {
                                    if (itemLink.Caption.Equals(oldFileName))
                                    {
                                        itemLink.Caption = strData;
                                        itemLink.Item.Caption = strData;
                                        itemLink.Item.Name = strData;
                                    }
                                }

                                // It also changes the name in the markets menu.
                                BarSubItem mnuMarkets;
                                // Entries in the markets menu captioned with the old workspace
                                // name are renamed the same way, when that menu exists.
                                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                                {
                                    mnuMarkets = ribbon.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                                }
                                else
                                {
                                    mnuMarkets = barManager.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                                }

                                if (mnuMarkets != null)
                                {
                                    foreach (BarItemLink itemLink in mnuMarkets.ItemLinks)
                                    {
                                        if (itemLink.Caption.Equals(oldFileName))
                                        {
                                            itemLink.Caption = strData;
                                            itemLink.Item.Caption = strData;
                                            itemLink.Item.Name = strData;
                                        }
                                    }
                                }

                                // SaveWorkspace runs after every in-memory change so it sees the
                                // re-keyed entry; SetWSLText then shows the new name.
                                SaveWorkspace();
                                SetWSLText(strData);
                            }
                        }
                        else 
                        {
                            // Reached only when IsValidFilename rejects the name; a result other
                            // than OK skips every branch without a message.
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Valid Name", "Warning",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure along the way is logged, and steps already done, such as folder
                // moves, stay done.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>Event fires when the user clicks Delete Workspace menu on the ribbon</summary>
        private void DeleteWorkspace_Click(object sender, EventArgs e)
        {
            try
            {
                CloaseProcessSpashForm();
                // Deletion needs both an active document and its created control; a tab whose
                // control was never built in WSViewQueryControl is left alone.
                if ((viewWorkspace.ActiveDocument != null) && (viewWorkspace.ActiveDocument.Control != null)) 
                {
                    // The prompt shows the caption, and only a Yes answer continues.
                    var result = CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to delete the current Workspace : " + viewWorkspace.ActiveDocument.Caption, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        // The caption is used as the key as it stands, so only a workspace
                        // registered under that exact caption and not marked IsDefault is deleted;
                        // anything else ends silently.
                        if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser) &&
                            CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(viewWorkspace.ActiveDocument.Caption))
                        {
                            if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].IsDefault) 
                            {
                                // remove the workspace from the WorkspaceManager.
                                string strName = viewWorkspace.ActiveDocument.Caption;
                                // strName is taken from the caption before CloseActiveWorkspaces
                                // runs, and every later path and menu match uses this copy.
                                CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].Remove(strName);

                                // folder name.
                                string folderName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Layouts\" + strName;
                                //XML file name.
                                string fileName = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\" + strName + m_sXMLName;
                               
                                // LogoffRequested is raised only around CloseActiveWorkspaces and
                                // cleared right after it, so later code sees the normal state.
                                CacheManager.CacheManager.LogoffRequested = true;
                                CloseActiveWorkspaces(); //Close Active Workspaces for deleting workspaces. ie workspace and its controls]

                                CacheManager.CacheManager.LogoffRequested = false; //Changing to false because of clearing pages control
                                //Deletes entire directory.
                                if (Directory.Exists(folderName))
                                {
                                    // The Layouts folder, the XML layout and the Marketwatches
                                    // folder are each removed only if they exist, so a workspace
                                    // missing any of them still deletes cleanly.
                                    UtilitiesBase.DeleteDirectory(folderName);
                                }

                                if (File.Exists(fileName))
                                {
                                    File.Delete(fileName);
                                }
                                // So do the workspace's watches.
                                string watchFolder = Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" + strName;
                                if (Directory.Exists(watchFolder))
                                {
                                    UtilitiesBase.DeleteDirectory(watchFolder);
                                }

                                // In the ribbon menu it will clear the restricted item and refresh the ribbon.
                                List<BarItemLink> toDisconnect = new List<BarItemLink>();

                                BarSubItem mnuWSs;
                                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                                {
                                    mnuWSs = ribbon.Items["MNU_USER_DEFINED_WORKSPACE"] as BarSubItem;
                                }
                                else
                                {
                                    mnuWSs = barManager.Items["MNU_USER_DEFINED_WORKSPACE"] as BarSubItem;
                                }

                                foreach (BarItemLink itemLink in mnuWSs.ItemLinks)
                                {
                                    if (itemLink.Caption.Equals(strName))
                                    {
                                        toDisconnect.Add(itemLink);
                                    }
                                }

                                foreach (var itemLink in toDisconnect)
                                {
                                    mnuWSs.RemoveLink(itemLink);
                                }

                                // does the same this with Markets..
                                BarSubItem mnuMarkets;
                                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                                {
                                    mnuMarkets = ribbon.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                                }
                                else
                                {
                                    mnuMarkets = barManager.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                                }

                                // A fresh list keeps the workspace-menu links from being removed a
                                // second time from the markets menu.
                                toDisconnect = new List<BarItemLink>();
                                // As in the rename path, the markets menu may be absent, so it is
                                // null-checked here.
                                if (mnuMarkets != null)
                                foreach (BarItemLink itemLink in mnuMarkets.ItemLinks)
                                {
                                    if (itemLink.Caption.Equals(strName))
                                    {
                                        toDisconnect.Add(itemLink);
                                    }
                                }

                                // When mnuMarkets is null the list stays empty, so this loop does
                                // nothing.
                                foreach (var itemLink in toDisconnect)
                                {
                                    mnuMarkets.RemoveLink(itemLink);
                                }

                                // Activate another workspace and save the workspacemanager.
                                if (viewWorkspace.Documents.Count > 0)
                                {
                                    // The first remaining tab becomes active, so the activation
                                    // handler can record it as the active workspace and reset the
                                    // menus.
                                    viewWorkspace.Controller.Activate(viewWorkspace.Documents[0]);
                                }
                                // Saved whether or not any tab remains.
                                SaveWorkspace();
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

        /// <summary>when you click on a workspace to activate it (do not confuse with serialize or deserialize),
        /// you will activate the respective workspace and deactivates all other workspaces.
        /// The serialization and deserialization will be taken cared separatedly wherever appropriate even this will be called</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WSViewDocumentActivated(object sender, DocumentEventArgs e)
        {
            try
            {
                // A null document ends the handler with no change.
                if (e.Document == null) return;

                // The cache flags the change, records the caption as the active name and clears
                // the selected market watch item.
                CacheManager.CacheManager.IsWorkSpaceChanged = true;

                CacheManager.CacheManager.ActiveWSName = e.Document.Caption;
                CacheManager.CacheManager.MarketWatchSelectedItem = null;
                SetWSLText(CacheManager.CacheManager.ActiveWSName);

                #region Load Ribbon MenuItem
                // This indexer assumes the logged-in user already has a dictionary; if not, the
                // outer catch logs the error and the panels below are not switched.
                if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(CacheManager.CacheManager.ActiveWSName))
                {
                    // For a default workspace the rename and delete items are disabled in
                    // whichever menu UI is in use, and a missing item is skipped.
                    if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][CacheManager.CacheManager.ActiveWSName].IsDefault)
                    {
                        BarItem mni;
                        if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                        {
                            mni = ribbon.Items["MNU_RENAME_WORKSPACE"];
                            if (mni != null)
                            {
                                mni.Enabled = false;
                            }

                            mni = ribbon.Items["MNU_DEL_WORKSPACE"];
                            if (mni != null)
                            {
                                mni.Enabled = false;
                            }
                        }
                        else
                        {
                            mni = barManager.Items["MNU_RENAME_WORKSPACE"];
                            if (mni != null)
                            {
                                mni.Enabled = false;
                            }

                            mni = barManager.Items["MNU_DEL_WORKSPACE"];
                            if (mni != null)
                            {
                                mni.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        // Any other registered workspace re-enables them; a caption that is not in
                        // the dictionary leaves the items as they were.
                        BarItem mni;
                        if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                        {
                            mni = ribbon.Items["MNU_RENAME_WORKSPACE"];
                            if (mni != null)
                            {
                                mni.Enabled = true;
                            }

                            mni = ribbon.Items["MNU_DEL_WORKSPACE"];
                            if (mni != null)
                            {
                                mni.Enabled = true;
                            }
                        }
                        else
                        {
                            mni = barManager.Items["MNU_RENAME_WORKSPACE"];
                            if (mni != null)
                            {
                                mni.Enabled = true;
                            }

                            mni = barManager.Items["MNU_DEL_WORKSPACE"];
                            if (mni != null)
                            {
                                mni.Enabled = true;
                            }
                        }
                    }
                }
                #endregion

                //Deactivate all other workspaces and their floating panels.
                foreach (var item in viewWorkspace.Documents)
                {
                    // Each other document is hidden inside its own try, so one failing control
                    // does not stop the rest; errors here are ignored.
                    try
                    {
                        // Documents with no control yet were never loaded and have nothing to
                        // hide.
                        if (!item.Equals(e.Document) && item.Control != null)
                        {
                            (item.Control as TxWorkspace).ShowHideFloatPanels(false); //To deactivate the floating panels.
                            (item.Control as TxWorkspace).SetFloatDocumentsVisibility(false);
                            // Forms are looked up by the control's WorkspaceName rather than by
                            // the tab caption.
                            ShowHideWSForms((item.Control as TxWorkspace).WorkspaceName, false);
                            (item.Control as TxWorkspace).EnableDisableDocumentSelector(false);
                        }
                    }
                    catch
                    {
                    }
                }

                //This will activate the last opened page in the activating WS.
                int lastTabbedDocument = (e.Document.Control as TxWorkspace).LastTabbedDocument;

                // Only positive indexes are restored, so 0 leaves the view as it is; with
                // LastTabbedDocument 2, Documents[2] of the current view is activated, and an
                // out-of-range index throws and is ignored.
                if (lastTabbedDocument > 0)
                {
                    try
                    {

                        // GetCurrentView is called again for each use, so the check and the
                        // activation query the view three times.
                        if (GetCurrentView(e) != null)
                        {
                            GetCurrentView(e).ActivateDocument(GetCurrentView(e).Documents[lastTabbedDocument].Control);
                        }
                    }
                    catch {}
                }

                // The active workspace is shown only after all the others are hidden, and the
                // ribbon's bar manager is pointed at its DockControlManager before its forms are
                // shown.
                if (e.Document.Control != null)
                {
                    (e.Document.Control as TxWorkspace).ShowHideFloatPanels(true);
                    (e.Document.Control as TxWorkspace).SetFloatDocumentsVisibility(true);

                    (ribbon.Manager as DevExpress.XtraBars.BarManager).DockManager = (e.Document.Control as TxWorkspace).DockControlManager;
                    // Forms are found by ActiveWSName, which was set above from the caption.
                    ShowHideWSForms(CacheManager.CacheManager.ActiveWSName, true);
                    (e.Document.Control as TxWorkspace).EnableDisableDocumentSelector(true);
                }
            }
            catch (Exception exc)
            {
                // Errors are logged, and whatever was hidden or shown before the failure stays
                // that way.
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>This event is called when all workspace closed (expect default one) </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WSViewQueryControl(object sender, QueryControlEventArgs e)
        {
            // Only the first nine characters of ControlName are compared, so any name starting
            // with Workspace gets a TxWorkspace; a ControlName shorter than nine characters makes
            // Substring throw, and other prefixes leave e.Control unset.
            switch (e.Document.ControlName.Substring(0, 9))
            {
                case("Workspace"):
                    // The control is named by the uppercased caption, the same form used as the
                    // dictionary key below.
                    TxWorkspace ws = new TxWorkspace(e.Document.Caption.ToUpper());
                    // The ribbon is set as the MenuManager of the workspace's tabbed manager.
                    ws.TabbedControlManager.MenuManager = ribbon;
                    e.Control = ws; // this will create a workspace when activate for the first time.

                    ((TxWorkspace)e.Control).Load += (s, ea) =>      //This will get trigger when return type changes.
                    { 
                        // Remove and add the marketwatch events again when the new control is loaded.
                        ws.OnMarketwatchCreated -= new UIControlCreated(OnMarketwatchCreated);
                        // Unsubscribing first keeps each handler attached once even if Load fires
                        // more than once; removing a handler that was never added does nothing.
                        ws.OnMarketwatchDeleted -= new MarketwatchDeleted(OnMarketwatchDeleted);
                        ws.OnMarketwatchRenamed -= new MarketwatchRenamed(OnMarketwatchRenamed);

                        ws.OnMarketwatchCreated += new UIControlCreated(OnMarketwatchCreated);
                        ws.OnMarketwatchDeleted += new MarketwatchDeleted(OnMarketwatchDeleted);
                        ws.OnMarketwatchRenamed += new MarketwatchRenamed(OnMarketwatchRenamed);

                        // Load sets ActiveWSName to the uppercased caption of the workspace being
                        // loaded.
                        CacheManager.CacheManager.ActiveWSName = e.Document.Caption.ToUpper();
                        if (viewWorkspace.Documents.Count > 0)
                        {
                            EnableDisableWorkspaceMenu(true);
                        }

                        // With no logged-in user nothing is loaded or registered, and AddWSLText
                        // is skipped.
                        if (CacheManager.CacheManager.LoggedInUser == null)
                        {
                            return;
                        }

                        if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                        {
                            if (CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(e.Document.Caption.ToUpper()))
                            {
                                // A registered workspace is loaded only while its IsLoaded flag is
                                // false, and an already loaded one is left as is.
                                if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][e.Document.Caption.ToUpper()].IsLoaded)
                                {
                                    (e.Control as TxWorkspace).LoadWorkspace(CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser][e.Document.Caption.ToUpper()].Name);
                                }
                            }
                            else
                            {
                                (e.Control as TxWorkspace).LoadWorkspace(e.Document.Caption.ToUpper());

                                // An unknown caption is loaded and then registered with IsLoaded
                                // set, IsDefault taken from the control and DockManagerFileName as
                                // the bare name plus m_sXMLName, so TRADING gets TRADING plus
                                // m_sXMLName; CreateWorkspaceMenu then adds its menu entry.
                                WorkspaceManager wkspceManager = new WorkspaceManager();
                                wkspceManager.Name = e.Document.Caption.ToUpper();
                                wkspceManager.IsLoaded = true;
                                wkspceManager.IsDefault = (e.Control as TxWorkspace).IsDefault;
                                wkspceManager.DockManagerFileName = wkspceManager.Name + m_sXMLName;
                                // WorkspaceFileName is the same fixed name for every workspace.
                                wkspceManager.WorkspaceFileName = "Workspace.xml";

                                CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].Add(wkspceManager.Name, wkspceManager);

                                CreateWorkspaceMenu(e.Document.Caption.ToUpper());
                            }
                        }
                        else 
                        {
                            (e.Control as TxWorkspace).LoadWorkspace(e.Document.Caption.ToUpper());

                            WorkspaceManager wkspceManager = new WorkspaceManager();
                            wkspceManager.Name = e.Document.Caption.ToUpper();
                            wkspceManager.IsLoaded = true;
                            wkspceManager.IsDefault = (e.Control as TxWorkspace).IsDefault;
                            wkspceManager.DockManagerFileName = wkspceManager.Name + m_sXMLName;
                            wkspceManager.WorkspaceFileName = "Workspace.xml";

                            // A user's first workspace creates that user's SerializableDictionary,
                            // keyed by uppercased workspace name.
                            SerializableDictionary<string, WorkspaceManager> dictManager = new SerializableDictionary<string, WorkspaceManager>();
                            dictManager.Add(wkspceManager.Name, wkspceManager);
                            CacheManager.CacheManager.WorkspacesManager.Add(CacheManager.CacheManager.LoggedInUser, dictManager);

                            CreateWorkspaceMenu(e.Document.Caption.ToUpper());
                        }

                        // AddWSLText runs in every branch that gets past the logged-in user check.
                        AddWSLText();
                    };
                    break;
            }
        }
    }
}
