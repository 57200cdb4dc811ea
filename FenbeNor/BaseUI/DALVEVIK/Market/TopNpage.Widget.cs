using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class TopNpage
    {
        private ButtonClick m_OptionChanged;
        private ButtonClick m_RefreshClicked;

        /// <summary>Title of the list being printed, set by its print button for OnPrintPage.</summary>
        private string _printTitle;

        /// <summary>
        /// Raised when an All/Index option changes, so the owner requests the lists again.
        /// </summary>
        public event ButtonClick OnOptionChanged
        {
            add { m_OptionChanged += value; }
            remove { m_OptionChanged -= value; }
        }

        /// <summary>
        /// Raised by the refresh buttons, so the owner requests the lists again.
        /// </summary>
        public event ButtonClick OnRefreshClicked
        {
            add { m_RefreshClicked += value; }
            remove { m_RefreshClicked -= value; }
        }

        /// <summary>The gainer and loser options raise the same option-changed event.</summary>
        private ButtonClick OnFilter
        {
            get { return m_OptionChanged; }
        }

        public TxGrid GainerGrid { get { return gridGainer; } }
        public TxGrid LoserGrid { get { return gridLooser; } }
        public TxGrid VolumeGrid { get { return gridVolume; } }
        public TxGrid ValueGrid { get { return gridValue; } }
        public TxGrid TradeGrid { get { return gridTrade; } }

        #region IPersistentWidget Members

        public string WidgetClassName
        {
            get { return "MARKETSTATISTICS"; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }

        public void SaveIGridLayout()
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void InitializeControl()
        {
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        #endregion
    }

    /// <summary>The page with the gainer list only (the MNU_GAINER menu).</summary>
    public class Gainer : TopNpage
    {
        public Gainer() : base(true, false, false, false, false, true, true) { }
    }

    /// <summary>The page with the loser list only (the MNU_LOSER menu).</summary>
    public class Loser : TopNpage
    {
        public Loser() : base(false, true, false, false, false, true, true) { }
    }

    /// <summary>The page with the volume list only (the MNU_VOLUME menu).</summary>
    public class Volume : TopNpage
    {
        public Volume() : base(false, false, true, false, false, true, true) { }
    }

    /// <summary>The page with the value list only (the MNU_VALUE menu).</summary>
    public class Value : TopNpage
    {
        public Value() : base(false, false, false, true, false, true, true) { }
    }

    /// <summary>The page with the trade list only (the MNU_TRADE menu).</summary>
    public class Trade : TopNpage
    {
        public Trade() : base(false, false, false, false, true, true, true) { }
    }
}
