namespace FenbeNor.Interfaces
{
    /// <summary>
    /// A widget hosted in a workspace dock panel whose layout and state the workspace saves and
    /// restores (TxWorkspace, WorkspaceHelper, ApplicationStartupForm).
    /// </summary>
    public interface IPersistentWidget
    {
        string WidgetClassName { get; }

        string WidgetClassUSymbol { get; }

        string UIMode { get; }

        string SyncLink { get; }

        bool ShowGridLayoutContextMenu { get; }

        void SaveIGridLayout();

        void RestoreIDefaultGridLayout();

        void LoadInternalLayout(string FileName);

        void LoadInternalLayout(string FileName, params object[] Values);

        string SaveInternalLayout();

        string SaveInternalLayout(params object[] Values);

        void ResetData();

        void InitializeControl();
    }
}
