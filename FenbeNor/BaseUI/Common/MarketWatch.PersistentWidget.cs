namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// The workspace members of the market watch (IPersistentWidget), as the split market watch
    /// has them: the watch is saved by name and its link colour is the header's.
    /// </summary>
    public partial class MarketWatch
    {
        private string _uiMode;
        private string _syncLink;

        #region IPersistentWidget Members

        public void InitializeControl()
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return null;
        }

        public string SaveInternalLayout()
        {
            return null;
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public string WidgetClassName
        {
            get { return "MARKETWATCH"; }
        }

        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        /// <summary>
        /// The header's link colour, read each time so edits made in the header are returned.
        /// </summary>
        public string SyncLink
        {
            get
            {
                _syncLink = marketWatchHeader1.LinkWindows.Text;
                return _syncLink;
            }
            set
            {
                _syncLink = value;
                marketWatchHeader1.LinkWindows.Text = _syncLink;
            }
        }

        public string WidgetClassUSymbol
        {
            get { return _watchName; }
        }

        #endregion
    }
}
