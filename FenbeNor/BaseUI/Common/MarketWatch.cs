/*
 * Declares the fields of the MarketWatch user control and its Dispose override. The fields hold
 * the layout, grid, header, order entry and menu controls, the icon images, the delegates used for
 * callbacks, and per-watch state such as names, the selected instrument and flags. Dispose first
 * raises the script-load callback with "UnloadLoadWatch". On the disposing path it then releases
 * each child control, and it always ends by releasing the components container and calling the
 * base class.
 */
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Utils;


using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;

using Dapfor.Net.Data;
using FenbeNor.Utilities;


using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using FenbeNor.VersionControler;

using Dapfor.Net.Ui;
using FenbeNor.BaseControls;
using DevExpress.XtraCharts;


namespace FenbeNor.BaseUI.Common
{
    /*
   * Purpose is to create the MarketWatch screen displayed
  */
    public partial class MarketWatch : DevExpress.XtraEditors.XtraUserControl, IMarketwatch, IPersistentWidget
    {
        #region Constant Declarations
        /// <summary>
        /// Text constants that spell the DevExpress bar item class names BarSubItem and
        /// BarButtonItem.
        /// </summary>
        private const string SUB_ITEM = "BarSubItem";
        private const string BUTTON_ITEM = "BarButtonItem";
        #endregion

        #region Controls
        /// <summary>
        /// Container for designer-created components, released in the finally block of Dispose only
        /// when disposing is true and it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TxLayoutControl txLayoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TxGrid MarketWatchGrid;
        private LayoutControlItem layoutControlItem2;
        private HeaderOrderBookSettings headerOrderBookSettings1;
        private LayoutControlItem layOptions;
        private MarketWatchHeader marketWatchHeader1;
        private LayoutControlItem layScript;
        private LayoutControlGroup OrderEntry;
        private FenbeNor.BaseControls.Controls.Label lblScriptCount;
        private LayoutControlItem layScriptCount;
        private TxBarManager ObjMenuManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PopupMenu objPopupMenu;
        private DepthOrderEntry orderEntry1;
        private LayoutControlItem layoutControlItem1;
        private QuickOrderEntryHeader orderEntryHeader;
        private LayoutControlGroup layGroupOEHeader;
        private LayoutControlItem layoutControlItem5;
        #endregion

        #region Local Variables
        private Image m_StartGray;
        private Image m_StartYellow;
        private Image m_ArrowUpGreen;
        private Image m_ArrowDownRed;

        /// <summary>
        /// Delegate fields stay null until assigned, so each call site has to check for null;
        /// Dispose does this for _loadScript.
        /// </summary>
        private ScriptOperations _scriptEvent;
        private MarketWatchScriptLoad _loadScript;
        private GridSelectionChanged _selectionChanged;
        private OperationCompeled _processCompleted;
        private OperationCompeled _linkWindow;
        private ItemClickEventHandler _marketWatchMenuClicked;
        private QuickOrderEntryProcess _onQuickOrderEntry;

        private Dapfor.Net.Ui.Row ObjGridSelected;
        private string sMarketwatchName;
        private string sMarketwatchFileName;

        private string _watchName;
        private string m_HistoricalChart;
        private string m_About;
        
        private InstrumentMaster m_SelectedItem;
        
        /// <summary>
        /// Counters that start at zero for each new control.
        /// </summary>
        int intInstrumentSelected = 0;
        int intInstrumentFound = 0;
        private TxSplashScreenManager _processSplashForm;
        /// <summary>
        /// Both flags start false for each new instance.
        /// </summary>
        private bool _isDummyLineInserted = false;
        private bool _onShowAlert = false;
        private bool _isVolatile;
        private CustomisedWatchType _watchType;

        /// <summary>
        /// Static, so a single value is shared by every MarketWatch instance rather than held per
        /// watch.
        /// </summary>
        private static ThreadStart _cachedThreadStart;

        #endregion

        protected override void Dispose( bool disposing )
        {
            // Runs before the try block, so the unload callback is raised on both the disposing
            // and the finalizer paths. If it throws, the finally block is never entered, and
            // neither components nor base.Dispose is released.
            if (_loadScript != null) _loadScript.Invoke(this, ObjSymbol, "UnloadLoadWatch");
            // The controls are disposed one by one, only when disposing is true. Any of them that
            // is null, or one that throws, stops the rest of this list
            // from being disposed.
            try
            {
                // Returning inside the try still runs the finally block, so base.Dispose(false) is
                // called even when the controls are left alone.
                if (!disposing) return;
                this.txLayoutControl1.Dispose();
                this.layoutControlGroup1.Dispose();
                this.MarketWatchGrid.Dispose();
                this.layoutControlItem2.Dispose();
                this.headerOrderBookSettings1.Dispose();
                this.layScript.Dispose();
                this.marketWatchHeader1.Dispose();
                this.layOptions.Dispose();
                this.OrderEntry.Dispose();
                this.lblScriptCount.Dispose();
                this.layScriptCount.Dispose();
                this.ObjMenuManager.Dispose();
                this.barDockControlTop.Dispose();
                this.barDockControlBottom.Dispose();
                this.barDockControlLeft.Dispose();
                this.barDockControlRight.Dispose();
                this.objPopupMenu.Dispose();
                this.orderEntry1.Dispose();
                this.layoutControlItem1.Dispose();
                this.orderEntryHeader.Dispose();
                this.layGroupOEHeader.Dispose();
                this.layoutControlItem5.Dispose();
            }
            finally
            {
                // Checked again here because the finally block runs for both values of disposing.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Called once the finally block is reached, whether or not an earlier control
                // Dispose threw, so the base class always completes its own cleanup.
                base.Dispose(disposing);
            }
        }

    }  
}
