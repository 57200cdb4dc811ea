/*
 * Handles the main form's reactions to market watch and workspace changes: it keeps the
 * user-defined menus in step when a watch is created, renamed or deleted, and builds each new
 * market watch control when the docking view asks for one. The user-defined markets menu holds one
 * submenu per workspace, found by caption against CacheManager.ActiveWSName, so the rename and
 * delete handlers only touch watches of the active workspace. OnMarketwatchCreated picks the watch
 * type from its caption, wires its events, records it in the workspace and loads its instruments
 * from a layout file or a built-in instrument list. SaveWorkspace writes the workspace list,
 * alerts, theme and each workspace document's layout under the logged-in user's folder. Helpers
 * cover recursive file lookup, menu shortcuts, the index monitor editor and a wait form that is
 * shown and closed on the UI thread.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Dapfor.Net.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.CustomEditors.IndexMonitor;
using FenbeNor.Utilities;
using FenbeNor.Workspace;
#endregion

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, IUIManager
    {
        #region Private Events *************************************************************************
        #region Dynamically Add Marketwatch Event Handler

        #region Marketwatch Event Handlers
        private void OnMarketwatchRenamed(string OldName, string NewName)
        {
            try
            {
                // The ribbon and the standard bar manager hold separate copies of the menu, so the
                // lookup follows the UseStandardMenuUI setting.
                BarSubItem item;
                if(!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                {
                    item = ribbon.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                }
                else
                {
                    item = barManager.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                }

                foreach (DevExpress.XtraBars.BarItemLink link in item.ItemLinks)
                {
                    // Workspace submenus are matched by caption, so only watches listed under the
                    // active workspace are renamed.
                    if (link.Caption.Equals(CacheManager.CacheManager.ActiveWSName))
                    {
                        DevExpress.XtraBars.BarSubItem workspaceMenu = link.Item as DevExpress.XtraBars.BarSubItem;

                        foreach (DevExpress.XtraBars.BarItemLink watchLink in workspaceMenu.ItemLinks)
                        {
                            if (watchLink.Caption.Equals(OldName))
                            {
                                // Caption and Name are both changed so that later caption lookups,
                                // such as the delete handler, find the item by its new name.
                                watchLink.Item.Caption = NewName;
                                watchLink.Item.Name = NewName;
                                break;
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
        /// Removes the first menu link whose caption equals WatchName from the active workspace's
        /// submenu; the other workspaces are left untouched.
        /// </summary>
        private void OnMarketwatchDeleted(string WatchName)
        {
            try
            {
                BarSubItem item;
                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                {
                    item = ribbon.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                }
                else
                {
                    item = barManager.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                }

                foreach (DevExpress.XtraBars.BarItemLink link in item.ItemLinks)
                {
                    if (link.Caption.Equals(CacheManager.CacheManager.ActiveWSName))
                    {
                        DevExpress.XtraBars.BarSubItem workspaceMenu = link.Item as DevExpress.XtraBars.BarSubItem;
                        // Matches are gathered first and removed after the loop, because removing
                        // a link while its ItemLinks collection is being enumerated would
                        // invalidate the enumeration.
                        List<DevExpress.XtraBars.BarItemLink> removedLinks = new List<DevExpress.XtraBars.BarItemLink>();
                        foreach (DevExpress.XtraBars.BarItemLink watchLink in workspaceMenu.ItemLinks)
                        {
                            if (watchLink.Caption.Equals(WatchName))
                            {
                                removedLinks.Add(watchLink);                              
                                break;
                            }
                        }
                        foreach (DevExpress.XtraBars.BarItemLink removedLink in removedLinks)
                        {
                            workspaceMenu.RemoveLink(removedLink);
                            break;
                        }
                        // Only one workspace submenu can match the active workspace name, so the
                        // search stops once it has been handled.
                        break;
                    }
                }               
            }
            catch (Exception ex)
            {                
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Called when the document manager asks for a control; it builds a SplitMarketWatch
        /// captioned after the document, sets it as e.Control and activates it. Item, when not
        /// null, is taken as the path of a data file to open. Type is used as the workspace name
        /// only when no workspace document is active.
        /// </summary>
        private void OnMarketwatchCreated(object Item, string Type, object sender, ref QueryControlEventArgs e)
        {
            
            try
            {
                FenbeNor.BaseUI.Common.SplitMarketWatch ObjMktWatch = new FenbeNor.BaseUI.Common.SplitMarketWatch(new ThreadSafeBindingList<InstrumentMaster>(), e.Document.Caption);
                // Saved column and header-book layouts are optional; a new watch keeps its
                // defaults when either file is absent.
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "MarketWatch_HeaderBookSetting" + ".xml"))
                    ObjMktWatch.RestoreMarketWatchHeaderBookSetting(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "MarketWatch_HeaderBookSetting" + ".xml");
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "MarketWatch_HeaderSetting" + ".xml"))
                    ObjMktWatch.RestoreMarketWatchHeader(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "MarketWatch_HeaderSetting" + ".xml");
                
                // Type is chosen from the caption in this order, so a sector whose name is also
                // CSE becomes a SectorWatch. Any other name keeps the default type and is loaded
                // from a data file below.
                if (ObjMktWatch.WatchName.Equals("SMEWATCH"))
                {
                    ObjMktWatch.IsVolatile = true;
                    ObjMktWatch.WatchType = CustomisedWatchType.SMEWatch;
                }
                else if(ObjMktWatch.WatchName.Equals("SPOTWATCH"))
                {
                    ObjMktWatch.WatchType = CustomisedWatchType.SpotWatch;
                }
                else if (ObjMktWatch.WatchName.Equals("ATBWATCH"))
                {
                    ObjMktWatch.IsVolatile = true;
                    ObjMktWatch.WatchType = CustomisedWatchType.ATBWatch;
                }
                else if(CacheManager.CacheManager.SectorInstrumentList.ContainsKey(ObjMktWatch.WatchName))
                {
                    ObjMktWatch.IsVolatile = true;
                    ObjMktWatch.WatchType = CustomisedWatchType.SectorWatch;
                }
                else if (ObjMktWatch.WatchName.Equals("CSE"))
                {
                    ObjMktWatch.WatchType = CustomisedWatchType.CSEWatch;
                }
                
                e.Control = ObjMktWatch;
               
                // The control is activated before the workspace name is read, so
                // viewWorkspace.ActiveDocument reflects the current workspace when the next lines
                // run.
                e.Document.Manager.View.ActivateDocument(e.Control);
                if (ObjMktWatch != null)
                {
                    ObjMktWatch.ApplyNonEmbededOESettings();
                    if(viewWorkspace.ActiveDocument != null)
                    {
                        ObjMktWatch.WorkspaceName = viewWorkspace.ActiveDocument.Caption;
                        // ActiveWSName is updated here because both the data file path and
                        // AddMarketwatchDetailsToWS below depend on it.
                        CacheManager.CacheManager.ActiveWSName = viewWorkspace.ActiveDocument.Caption;
                    }
                    else if(Type != null)
                    {
                        ObjMktWatch.WorkspaceName = Type;
                        CacheManager.CacheManager.ActiveWSName = Type; 
                    }

                    // Each handler is detached before being attached, so a handler can never end
                    // up subscribed twice on this watch.
                    ObjMktWatch.ScriptEvent -= ObjMktWatch_ScriptEvent;
                    ObjMktWatch.ScriptEvent += ObjMktWatch_ScriptEvent;
                    ObjMktWatch.LoadScript-= MarketktWatch_LoadScript;
                    ObjMktWatch.LoadScript += MarketktWatch_LoadScript;
                    ObjMktWatch.LinkWindow -= ObjMktWatch_LinkWindow;
                    ObjMktWatch.LinkWindow += ObjMktWatch_LinkWindow;
                    ObjMktWatch.MarketWatchMenuClicked -= this.MenuItemClick;
                    ObjMktWatch.MarketWatchMenuClicked += this.MenuItemClick;
                    ObjMktWatch.OnQuickOrderEntry -= Widget_OnQuickOrderEntry;
                    ObjMktWatch.OnQuickOrderEntry += Widget_OnQuickOrderEntry;
                    ObjMktWatch.ProcessCompleted -= UI_OperationCompleted;
                    ObjMktWatch.ProcessCompleted += UI_OperationCompleted;

                    // The data file is looked up in order: the user's folder for the active
                    // workspace, the Default user's folder, then a recursive search of
                    // PredefinedWatches, first for WatchName plus m_sXMLName and then for
                    // WatchName_DATA.xml. For user U1, workspace WS1 and watch MYWATCH the first
                    // try is CFG\Workspace\U1\Marketwatches\WS1\MYWATCH_DATA.xml. DirSearch
                    // returns an empty string when nothing matches, and File.Exists is false for
                    // it, so the chain continues.
                    string filePath = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\"
                                          + CacheManager.CacheManager.ActiveWSName + "\\" + ObjMktWatch.WatchName + "_DATA.xml";
                    if (!File.Exists(filePath))
                    {
                        filePath = Application.StartupPath + "\\CFG\\Workspace\\" + "Default" + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + ObjMktWatch.WatchName + "_DATA.xml";

                        if (!File.Exists(filePath))
                        {
                            filePath = DirSearch(Application.StartupPath + "\\CFG\\PredefinedWatches\\", ObjMktWatch.WatchName + m_sXMLName);
                            if (!File.Exists(filePath))
                            {
                                filePath = DirSearch(Application.StartupPath + "\\CFG\\PredefinedWatches\\", ObjMktWatch.WatchName + "_DATA.xml");
                            }
                        }
                    }

                    AddMarketwatchDetailsToWS(ObjMktWatch.WatchName);
                    // An explicit file takes precedence over the typed watches. If it does not
                    // exist, the Default user's market watch folders are searched for
                    // WatchName_DATA.xml.
                    if (Item != null)
                    {
                        string m_FilePath = Item.ToString();
                        
                        if (!File.Exists(m_FilePath))
                        {
                            m_FilePath = DirSearch(Application.StartupPath + "\\CFG\\Workspace\\" + "Default" + "\\Marketwatches\\", ObjMktWatch.WatchName + "_DATA.xml");
                            
                        }
                        ObjMktWatch.OpenMW(m_FilePath,ObjMktWatch.WatchName);
                    }
                    else if (ObjMktWatch.WatchType == CustomisedWatchType.SMEWatch)
                    {
                        // Typed watches fill themselves from the cached instrument lists only
                        // while empty, so instruments already loaded into the control are kept.
                        if (ObjMktWatch.DataSource.Count == 0)
                        {
                            ObjMktWatch.SetDataSource =GetSMEInstrumentMaster();
                        }
                    }
                    else if (ObjMktWatch.WatchType == CustomisedWatchType.SpotWatch)
                    {
                        if (ObjMktWatch.DataSource.Count == 0)
                        {
                            ObjMktWatch.SetDataSource = GetSPOTInstrumentMaster();
                        }
                    }
                    else if (ObjMktWatch.WatchType == CustomisedWatchType.ATBWatch)
                    {
                        if (ObjMktWatch.DataSource.Count == 0)
                        {
                            ObjMktWatch.SetDataSource = GetATBInstrumentMaster();
                        }
                    }
                    else if (CacheManager.CacheManager.SectorInstrumentList.ContainsKey(ObjMktWatch.WatchName))
                    {
                        if (ObjMktWatch.DataSource.Count == 0)
                        {
                            ObjMktWatch.SetDataSource = SectorMWBindData(ObjMktWatch.WatchName);
                        }
                    }
                    else if (ObjMktWatch.WatchType == CustomisedWatchType.CSEWatch)
                    {
                        if (ObjMktWatch.DataSource.Count == 0)
                        {
                            ObjMktWatch.SetDataSource = GetAllNormalBoardInstruments();
                        }
                    }
                    else
                    {
                        // Watches of the default type are loaded from the file found above, which
                        // is an empty string if every lookup failed.
                        ObjMktWatch.OpenMW(filePath, ObjMktWatch.WatchName);
                    }
                   
                    // ActiveMarketwatch is set only after loading, so it never points at a watch
                    // whose data has not been applied.
                    CacheManager.CacheManager.ActiveMarketwatch = e.Control;
                    ObjMktWatch.ActivateControls();
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Search for the provided file name in the sent directory and return the path if found
        /// </summary>
        /// <param name="sDir"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        private string DirSearch(string sDir, string FileName)
        {
            string _FilePath = string.Empty;
            try
            {
                foreach (string d in Directory.GetDirectories(sDir)) 
                { 
                    foreach (string f in Directory.GetFiles(d, FileName))
                    {
                        _FilePath = f;
                        // Only the first file in each directory that matches the pattern is taken.
                        break;
                    }
                    string nestedPath = DirSearch(d, FileName);
                    if (string.IsNullOrEmpty(_FilePath))
                    {
                        _FilePath = nestedPath;
                    }
                } 
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.Message);
            }
            return _FilePath;
        }
        
        /// <summary>
        /// Runs only on first login or after a change. On first login it saves without asking;
        /// otherwise it saves only if the user chooses OK. IsWorkspaceIsInSaveProgress is true
        /// while the save runs and is cleared at the end.
        /// </summary>
        private void SaveWorkspace()
        {
            if (CacheManager.CacheManager.IsFirstTimeLogin || CacheManager.CacheManager.IsWorkSpaceChanged)
            {
                if(CacheManager.CacheManager.IsFirstTimeLogin ||XtraMessageBox.Show("Do you want to save the workspace", "Save Workspace", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning) == DialogResult.OK)
            {
                SplashScreenManager.ActivateParentOnSplashFormClosing = true;
                CacheManager.CacheManager.IsWorkspaceIsInSaveProgress = true;
                CacheManager.CacheManager.ShowSaveWorkspaceWaitForm();

                // A session still running under the Default profile is moved to the real user
                // code. Each open workspace document is then registered under that user with an
                // upper-cased name, and names already present are not added again.
                if (CacheManager.CacheManager.LoggedInUser.Equals("Default"))
                {
                    CacheManager.CacheManager.LoggedInUser = CacheManager.CacheManager.UserContext.UserCode;
                    //add documents to workspace manager 
                    foreach (BaseDocument doc in this.viewWorkspace.Documents)
                    {
                        WorkspaceManager WSManager = new WorkspaceManager();
                        WSManager.Name = doc.Caption.ToUpper();
                        WSManager.IsLoaded = true;
                        WSManager.DockManagerFileName = WSManager.Name + m_sXMLName;
                        WSManager.WorkspaceFileName = "Workspace.xml";
                        if (CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                        {
                            if (!CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].ContainsKey(WSManager.Name))
                            {
                                CacheManager.CacheManager.WorkspacesManager[CacheManager.CacheManager.LoggedInUser].Add(WSManager.Name, WSManager);
                            }
                        }
                        else if(!CacheManager.CacheManager.WorkspacesManager.ContainsKey(CacheManager.CacheManager.LoggedInUser))
                        {
                            SerializableDictionary<string,WorkspaceManager> o = new SerializableDictionary<string,WorkspaceManager>();
                            o.Add(WSManager.Name, WSManager);

                            CacheManager.CacheManager.WorkspacesManager.Add(CacheManager.CacheManager.LoggedInUser, o);
                        }
                    }
                }
                // The combined workspace registry is written before the per-user files, so it
                // includes any entries added above.
                CacheManager.CacheManager.SaveWorkspace(Application.StartupPath + "\\CFG\\DataSource\\WS.xml");

                // Alert information is not saved when a logoff has been requested.
                if (!CacheManager.CacheManager.LogoffRequested)
                {
                    CacheManager.CacheManager.SaveAlertInformation();
                }
                CacheManager.CacheManager.SaveWatchTheme();

                // Makes sure the user's workspace folder exists before the layout files below are
                // written into it.
                if (!Directory.Exists(Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser);
                }
                TxWorkspaceHelper.SaveWorkspace(viewWorkspace, Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Workspaces.xml");

                foreach (BaseDocument doc in this.viewWorkspace.Documents)
                {
                    // ActiveWSName is set to each document's caption before its workspace is
                    // saved, so it names the document being saved. After the loops it holds the
                    // caption of the last document saved.
                    CacheManager.CacheManager.ActiveWSName = doc.Caption;
                    if (doc.Control != null)
                    {
                        TxWorkspace ws = doc.Control as TxWorkspace;
                        if (ws != null)
                        {
                            ws.SaveWorkspace(Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\" + doc.Caption.ToUpper() + m_sXMLName);
                        }
                    }
                }
                // Floating workspace documents are held apart from docked ones, so they are saved
                // in a second pass with the same file naming.
                foreach (BaseDocument doc in this.viewWorkspace.FloatDocuments)
                {
                    CacheManager.CacheManager.ActiveWSName = doc.Caption;
                    if (doc.Control != null)
                    {
                        TxWorkspace ws = doc.Control as TxWorkspace;
                        if (ws != null)
                        {
                            ws.SaveWorkspace(Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\" + doc.Caption.ToUpper() + m_sXMLName);
                        }
                    }
                }
                AddWSLText();
                CacheManager.CacheManager.CloseSaveWorkspaceWaitForm();

                CacheManager.CacheManager.IsWorkspaceIsInSaveProgress = false;
                }
            }            
        }
        #endregion

        #region Workspace Menu Event Handler
        /// <summary>
        /// Adds a workspace to both user-defined menus and marshals onto the ribbon's thread first,
        /// because menu items must be changed on the UI thread. The workspace menu gets a button
        /// without any duplicate check. The markets menu gets a submenu only if no item with that
        /// Name exists, and that submenu is what the rename and delete handlers later find by
        /// caption.
        /// </summary>
        private void CreateWorkspaceMenu(string Menu)
        {
            if (ribbon.InvokeRequired)
            {
                ribbon.Invoke(new InvokeThreadSafeString(CreateWorkspaceMenu), new object[] { Menu });
            }
            else
            {
                BarSubItem item;
                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                {
                    item = ribbon.Items["MNU_USER_DEFINED_WORKSPACE"] as BarSubItem;
                }
                else
                {
                    item = barManager.Items["MNU_USER_DEFINED_WORKSPACE"] as BarSubItem;
                }

                if (item != null)
                {
                    BarButtonItem mnu = CreateBarButtonItemMenuItem(Menu, "MNU_USER_DEFINED_WORKSPACE", 78);
                    if (mnu != null)
                    {
                        item.AddItem(mnu);
                    }
                }

                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                {
                    item = ribbon.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                }
                else
                {
                    item = barManager.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                }

                if (item != null)
                {
                    // Without this check, calling the method again for the same workspace would
                    // add a second markets submenu, and the rename and delete handlers would only
                    // act on the first one.
                    bool IsMenuExists = false;
                    foreach (DevExpress.XtraBars.BarItemLink link in item.ItemLinks)
                    {
                        if (link.Item.Name == Menu)
                        {
                            IsMenuExists = true;
                            break;
                        }
                    }

                    if (!IsMenuExists)
                    {
                        BarSubItem mnu = CreateBarSubMenuItem(Menu, "MNU_USER_DEFINED_MARKETS", 78);
                        if (mnu != null)
                        {
                            item.AddItem(mnu);
                        }
                    }
                }
            }
        }
        #endregion

        #region Index Combobox Event Handler
        /// <summary>
        /// Sets up the bar edit item to host an IndexMonitor control through a
        /// CustomRepositoryItem, with up and down trend images taken from the ribbon image
        /// collection and DefaultIndexName as the initial index. The item starts disabled.
        /// </summary>
        void CreateIndexMonitor(BarEditItem item, IndexStatDetailInfo data, string DefaultIndexName)
        {
            item.AutoFillWidth = true;
            item.Width = 225;
            CustomRepositoryItem repository = new CustomRepositoryItem();
            repository.UpTrend = this.ribbonImageCollection.Images[79];
            repository.DownTrend = this.ribbonImageCollection.Images[78];
            repository.DefaultIndexName = DefaultIndexName;
            repository.ControlType = typeof(FenbeNor.BaseControls.Controls.IndexMonitor);           
            item.Edit = repository;           
            item.Enabled = false;
            item.Refresh();
        }

        /// <summary>
        /// Double-clicking the index monitor opens the index statistics view.
        /// </summary>
        void rep_DoubleClick(object sender, EventArgs e)
        {
            CreateIndexStatistics();
        }

        void Index_ItemRefreshed(object sender)
        {
        }
        #endregion

        /// <summary>
        /// Sets a shortcut on a menu item. A non-empty entry in ShortcutDictonary for menuName
        /// replaces the given text. The text is normalised first: spaces are removed, commas become
        /// plus signs and "0+" is dropped, so "Ctrl , S" becomes "Ctrl+S", which KeysConverter
        /// parses as Ctrl+S.
        /// </summary>
        private void AssignShortcut(string Shortcut, string menuName, ref Object Item)
        {
            try
            {
                if (Shortcut != null && !string.IsNullOrEmpty(Shortcut))
                {
                    //Create a KeysConverter object to convert a Keys object
                    //to and from various other representations.
                    KeysConverter kc = new KeysConverter();

                    Keys key = default(Keys);
                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");

                    if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                    {
                        // A stored empty value leaves Shortcut empty, so key stays at its default
                        // and the item gets an empty shortcut.
                        CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    }

                    //Convert the string to a Keys value using the
                    //ConvertFromString method.
                    if (!string.IsNullOrEmpty(Shortcut))
                        key = (Keys)kc.ConvertFromString(Shortcut);

                    // The dispatch uses the runtime type name, so item types other than the two
                    // constants keep their existing shortcut. A text that KeysConverter cannot
                    // parse throws, and the exception is logged by the catch below.
                    switch (Item.GetType().Name)
                    {
                        case BUTTON_ITEM:
                            {
                                ((BarButtonItem)Item).ItemShortcut = new BarShortcut(key);
                                break;
                            }
                        case SUB_ITEM:
                            {
                                ((BarSubItem)Item).ItemShortcut = new BarShortcut(key);
                                break;
                            }
                    }
                    kc = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Delegate used to re-enter the splash methods on the UI thread.
        /// </summary>
        delegate void InvokeProcessCallback();
        /// <summary>
        /// Invoke blocks until the UI thread has run the call, so when this returns the wait form
        /// has been requested. Each call creates a new manager and stores it in _processSplashForm,
        /// which is the one CloaseProcessSpashForm closes.
        /// </summary>
        private void ShowProcessSpashForm()
        {
            //if called delegates
            if (this.InvokeRequired)
            {
                // Request to the thread that created control
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
                return;
            }

            TxWaitForm _waitForm = new TxWaitForm();
            _processSplashForm = new TxSplashScreenManager(this, _waitForm.GetType(), false, false);
            _processSplashForm.ShowWaitForm();
        }

        /// <summary>
        /// Closes the wait form from ShowProcessSpashForm only if one was created and is still
        /// visible, so calling it without a prior show does nothing.
        /// </summary>
        private void CloaseProcessSpashForm()
        {
            //if called delegates
            if (this.InvokeRequired)
            {
                // Request to the thread that created control
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
                return;
            }

            if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible)
            {
                _processSplashForm.CloseWaitForm();
            }
        }
        #endregion Private Events  //****************
    }
        #endregion
}
