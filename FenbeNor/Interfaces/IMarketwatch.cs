namespace FenbeNor.Interfaces
{
    /// <summary>
    /// A market watch document of the workspace: it is named, saved, activated and disposed
    /// through this interface (TxWorkspace, ApplicationStartupForm).
    /// </summary>
    public interface IMarketwatch
    {
        string WatchName { get; set; }

        void MarketwatchSave(bool ShowMsg = true, bool IsMarketWatchClosing = false);

        void ActivateControls();

        void DisposeMe();
    }
}
