using System;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;
using System.Windows.Forms;

namespace FenbeNor.Workspace
{
    public delegate void ClosePanel(DevExpress.XtraBars.Docking.DockPanel panel);
    public delegate void MarketwatchRenamed(string OldName, string NewName);
    public delegate void MarketwatchDeleted(string WatchName);
   /// <summary>
   /// Extension helpers that write a workspace to a file and read it back: document tabs, docked
   /// tool panels and each panel's internal settings.
   /// </summary>
   public static class TxWorkspaceHelper
    {
        /// <summary>
        /// Returns false on any exception, and also when the file yields no workspace; in that case
        /// the current layout is left open. ReadOnly is set only when a workspace is loaded.
        /// </summary>
        public static bool LoadWorkspace(this BaseView view, DockManager manager, string FileName, ref bool ReadOnly,string WorkspaceName)
        {
            bool bSuccess = false;
            try
            {
                //This statement is done to avoid incorrect initialization of controls because the controls get initized when this object gets
                //insantiated.
                view.Manager.ForceInitialize();
                manager.ForceInitialize();

                FenbeNor.ObjectFactory.WidgetManager workspace = FenbeNor.CacheManager.CacheManager.LoadWidgetManagerFile(FileName);

                //if workspace is not null, then only close the existing workspaces and load the new one.
                if (workspace != null)
                {
                    // Existing documents are closed only after the file has loaded, so a missing
                    // workspace keeps the current screen intact.
                    view.Controller.CloseAll();
                    // The dock layout is stored as text, but RestoreLayoutFromStream needs a
                    // stream, so it is written out and rewound to position 0 first.
                    System.IO.Stream s = new System.IO.MemoryStream();
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(s);
                    sw.Write(workspace.WidgetsDockManagerLayout);
                    sw.Flush();
                    s.Position = 0;

                    manager.RestoreLayoutFromStream(s);

                    // Lets the caller see whether the restored layout is locked.
                    ReadOnly = workspace.IsReadOnly;

                    //if workspace was created in readonly mode, disable necessary things.
                    if (workspace.IsReadOnly)
                    {
                        manager.DockingOptions.FloatOnDblClick = false;
                        manager.DockingOptions.ShowCloseButton = false;
                        manager.DockingOptions.ShowMaximizeButton = false;
                        view.BeginUpdate();
                        view.DocumentProperties.AllowClose = false;
                        view.DocumentProperties.AllowFloat = false;
                        view.EndUpdate();
                    }

                    BaseDocument document;
                    // Only document entries are recreated here. Dock panels come back through the
                    // restored dock layout, and their contents are filled in further down.
                    foreach (FenbeNor.ObjectFactory.WidgetDetails widget in workspace.WidgetDetails)
                    {
                        if (!widget.IsDockPanel)
                        {
                            document = view.AddDocument(widget.Caption, widget.Name);
                            // The tag carries the workspace name so that saving can write it back
                            // unchanged.
                            document.Tag = widget.WorkspaceName;
                        }

                    }

                    if (view.Documents.Count > 0)
                    {
                        view.Controller.Activate(view.Documents[0]);
                    }
                    ((TxWorkspace)view.Manager.ContainerControl).ShowHideFloatPanels(true);

                    // The document layout buffer is wrapped and rewound here, but this stream is
                    // not read again in this method.
                    s = new System.IO.MemoryStream(workspace.WidgetsLayout);
                    s.Position = 0;

                    // Floating is switched back on after the read-only block turned it off, so
                    // read-only layouts still allow floating documents.
                    view.DocumentProperties.AllowFloat  = true;

                    //do not show progress bar while loading the dockpanels
                    view.UseLoadingIndicator = DevExpress.Utils.DefaultBoolean.False;

                    Guid PanelID;
                    DockPanel panel;
                    Control uicontrol;

                    //load all the dock panel details and restore the controls in them
                    foreach (FenbeNor.ObjectFactory.WidgetDetails widget in workspace.ManagerWidgetDetails)
                    {
                        // The saved Guid has to match a panel ID in the restored dock layout; a
                        // panel that is not found is skipped.
                        PanelID = new Guid(widget.Guid);
                        panel = manager.Panels[PanelID];
                        uicontrol = null;

                        if (panel != null)
                        {
                            uicontrol = FenbeNor.CacheManager.CacheManager.UIManager.GetUIControl(widget.Name, widget.UID, panel, WorkspaceName,widget);

                            if (uicontrol != null)
                            {
                                if (!string.IsNullOrEmpty(widget.InternalLayoutFile))
                                {
                                    (uicontrol as FenbeNor.Interfaces.IPersistentWidget).LoadInternalLayout(widget.InternalLayoutFile);
                                    // Historical charts get a second load call that also passes
                                    // the control.
                                    if ((uicontrol as FenbeNor.Interfaces.IPersistentWidget).WidgetClassName.Equals("MTAS_HISTORICALCHART"))
                                    {
                                        (uicontrol as FenbeNor.Interfaces.IPersistentWidget).LoadInternalLayout(widget.InternalLayoutFile,uicontrol);
                                    }
                                }
                                // The control is parented only after its internal layout has been
                                // applied.
                                uicontrol.Parent = panel.ControlContainer;

                                //if workspace being loaded is in readonly mode, disable unncessary actions on the controls and docking manager panels
                                if (workspace.IsReadOnly)
                                {
                                   
                                    panel.Options.AllowFloating = false;
                                    panel.Options.FloatOnDblClick = false;
                                    panel.Options.ShowCloseButton = false;
                                    panel.Options.ShowMaximizeButton = false;
                                }

                                //Do not change this name as we are using this for checking in controlmanager.cs
                                //This is used to filter control for adding them in the workspace
                                panel.Name = widget.Name;

                                // State is recorded only for panels that received a control.
                                CacheManager.CacheManager.SaveWSControlState(panel);
                            }
                            else
                            {

                                //If panel does not have any controls created inside it remove it from the dockmanager. 
                                //This happens if the modules are removed from the regions. 
                                manager.RemovePanel(panel);
                            }

                        }
                    }

                    bSuccess = true;
                }
            }
            catch (Exception e)
            {
                bSuccess = false;
                Log4FenbeNor.LogError(e.ToString());
            }

            return bSuccess;
        }

        /// <summary>
        /// Sets the saving flag for the whole run and clears it at the end. Any exception is
        /// swallowed, and the file is then not written.
        /// </summary>
        public static void SaveWorkspace(this BaseView view, DockManager manager, string FileName, bool ReadOnly)
        {
            try
            {
                FenbeNor.CacheManager.CacheManager.IsWorkspaceSavingProgress = true;
                System.Collections.Generic.List<FenbeNor.ObjectFactory.WidgetDetails> WidgetsDetails
                    = new System.Collections.Generic.List<FenbeNor.ObjectFactory.WidgetDetails>();

                // There are two lists: WidgetsDetails holds documents, docked and floating, and
                // WidgetDetails holds dock panels.
                System.Collections.Generic.List<FenbeNor.ObjectFactory.WidgetDetails> WidgetDetails
                    = new System.Collections.Generic.List<FenbeNor.ObjectFactory.WidgetDetails>();

                FenbeNor.ObjectFactory.WidgetManager Workspace = new FenbeNor.ObjectFactory.WidgetManager();
                Workspace.IsReadOnly = ReadOnly;
                FenbeNor.ObjectFactory.WidgetDetails detail;

                //Add all the documents to the list.
                //A workspace will have documents and dock panels only. So save data for all documents (done by the loop below)
                //that are opened inside the workspace along with dock panels (done by querying the dock manager)
                foreach (BaseDocument item in view.Documents)
                {
                    detail = new FenbeNor.ObjectFactory.WidgetDetails();
                    detail.Name = item.ControlName;
                    detail.Caption = item.Caption;
                    detail.IsDockPanel = item.IsDockPanel;
                    detail.WorkspaceName = item.Tag;
                    detail.ThemeName = "Default";
                    WidgetsDetails.Add(detail);
                }

                
                FenbeNor.ObjectFactory.WidgetDetails fdetail;
                // Floating documents are stored the same way as docked ones, so they reopen as
                // tabs.
                foreach (BaseDocument item in view.FloatDocuments)
                {
                    fdetail = new FenbeNor.ObjectFactory.WidgetDetails();
                    fdetail.Name = item.ControlName;
                    fdetail.Caption = item.Caption;
                    fdetail.IsDockPanel = item.IsDockPanel;
                    fdetail.WorkspaceName = item.Tag;
                    fdetail.ThemeName = "Default";
                    WidgetsDetails.Add(fdetail);
                }

                //Add all the dockpanels to the list.

                System.Collections.Generic.List<DockPanel> PanelsToDelete = new System.Collections.Generic.List<DockPanel>();

                foreach (DockPanel panel in manager.Panels)
                {
                    // Panels with no hosted control are neither saved nor removed.
                    if (panel.ControlContainer != null && panel.ControlContainer.Controls.Count != 0)
                    {
                        bool blFloatPanels = false;
                        // A panel tagged "Closed" and now hidden is treated as a closed floating
                        // panel and dropped from the layout.
                        if (panel.Tag != null && panel.Tag.ToString() == "Closed")
                        {
                            blFloatPanels = true;
                        }
                        // Open watchlists are saved, even in panels about to be dropped.
                        if (panel.Controls.Count > 0 && panel.Controls[0].Controls.Count > 0 && panel.Controls[0].Controls[0] is FenbeNor.Interfaces.IMarketwatch)
                        {
                            ( panel.Controls[0].Controls[0] as FenbeNor.Interfaces.IMarketwatch).MarketwatchSave(false, false);
                        }
                        if (panel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Hidden && blFloatPanels != false)
                        {
                            // Panels are collected here and removed after the loop, because
                            // removing them while iterating manager.Panels would change the
                            // collection.
                            PanelsToDelete.Add(panel);

                        }
                        else 
                        {
                            FenbeNor.Interfaces.IPersistentWidget WidgetControl = panel.ControlContainer.Controls[0] as FenbeNor.Interfaces.IPersistentWidget;
                            if (WidgetControl != null)
                            {
                                detail = new FenbeNor.ObjectFactory.WidgetDetails();
                                detail.Name = WidgetControl.WidgetClassName;
                                detail.Caption = panel.Text;
                                detail.IsDockPanel = true;
                                detail.UID = WidgetControl.WidgetClassUSymbol;
                                detail.Guid = panel.ID.ToString();
                                // The internal layout is taken before any reset below, so the
                                // saved settings reflect what was on screen.
                                detail.InternalLayoutFile = WidgetControl.SaveInternalLayout();
                                detail.UIMode = WidgetControl.UIMode;
                                detail.SyncLink = WidgetControl.SyncLink;
                                if (detail.Name.Equals("MTAS_HISTORICALCHART"))
                                {
                                    // For historical charts, the layout saved with the active
                                    // workspace path replaces the one taken above.
                                    detail.InternalLayoutFile = WidgetControl.SaveInternalLayout(FenbeNor.CacheManager.CacheManager.GetActiveWSPath);
                                }

                                // On logoff or cancel, widget data is cleared after its layout has
                                // been captured.
                                if (FenbeNor.CacheManager.CacheManager.LogoffRequested || FenbeNor.CacheManager.CacheManager.blCXLButtonPressed || FenbeNor.CacheManager.CacheManager.UIManager.blCXLButtonPressed )
                                {
                                    WidgetControl.ResetData();
                                }

                                WidgetDetails.Add(detail);
                            }
                        }
                    }
                }

                foreach (DockPanel item in PanelsToDelete)
                {
                    // Removal happens before the dock layout is saved, so dropped panels are left
                    // out of the file.
                    manager.RemovePanel(item);
                }

                Workspace.WidgetDetails = WidgetsDetails;
                Workspace.ManagerWidgetDetails = WidgetDetails;
                System.IO.MemoryStream s = new System.IO.MemoryStream();
                view.SaveLayoutToStream(s);
                s.Position = 0;
                // GetBuffer returns the whole internal buffer, which can be longer than the data
                // written.
                Workspace.WidgetsLayout = s.GetBuffer();
                s = new System.IO.MemoryStream();
                manager.SaveLayoutToStream(s);
                s.Position = 0;
                // The dock layout is stored as text so that loading can write it back into a
                // stream.
                Workspace.WidgetsDockManagerLayout = new System.IO.StreamReader(s).ReadToEnd();
                FenbeNor.CacheManager.CacheManager.SaveWorkspace(FileName, Workspace);
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
            FenbeNor.CacheManager.CacheManager.IsWorkspaceSavingProgress = false;
        }

        /// <summary>
        /// Reopens the workspace tabs of the main window that SaveWorkspace(view, FileName) wrote:
        /// one document a tab, of its caption and control name and with its tag, the first one
        /// activated. A missing file leaves the view as it is; errors are logged.
        /// </summary>
        public static void LoadWorkspace(this BaseView view, string FileName)
        {
            try
            {
                FenbeNor.ObjectFactory.WidgetManager workspace = FenbeNor.CacheManager.CacheManager.LoadWidgetManagerFile(FileName);
                if (workspace == null)
                    return;
                foreach (FenbeNor.ObjectFactory.WidgetDetails widget in workspace.WidgetDetails)
                {
                    BaseDocument document = view.AddDocument(widget.Caption, widget.Name);
                    document.Tag = widget.WorkspaceName;
                }
                if (view.Documents.Count > 0)
                {
                    view.Controller.Activate(view.Documents[0]);
                }
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }

        /// <summary>
        /// Writes the workspace tabs of the main window (its documents, docked and floating) to
        /// FileName, each as a WidgetDetails of its control name, caption and tag, as the
        /// workspace file above holds its documents; each tab's own panels are saved by its
        /// TxWorkspace. Errors are logged and the file is then not written.
        /// </summary>
        public static void SaveWorkspace(this BaseView view, string FileName)
        {
            try
            {
                FenbeNor.ObjectFactory.WidgetManager Workspace = new FenbeNor.ObjectFactory.WidgetManager();
                System.Collections.Generic.List<BaseDocument> documents = new System.Collections.Generic.List<BaseDocument>();
                foreach (BaseDocument item in view.Documents)
                    documents.Add(item);
                foreach (BaseDocument item in view.FloatDocuments)
                    documents.Add(item);
                foreach (BaseDocument item in documents)
                {
                    FenbeNor.ObjectFactory.WidgetDetails detail = new FenbeNor.ObjectFactory.WidgetDetails();
                    detail.Name = item.ControlName;
                    detail.Caption = item.Caption;
                    detail.IsDockPanel = false;
                    detail.WorkspaceName = item.Tag;
                    detail.ThemeName = "Default";
                    Workspace.WidgetDetails.Add(detail);
                }
                FenbeNor.CacheManager.CacheManager.SaveWorkspace(FileName, Workspace);
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }
    }

}
