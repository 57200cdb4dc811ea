/*
 * Partial definition of the TransactionBooks user control that declares its layout items, order
 * book grids, menu, state flags and callbacks, and tears them down on disposal. Dispose first
 * settles any pending batch selection, then releases the menu and child controls, and finally
 * detaches the control from the static CacheManager data event before handing off to the base
 * class.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using FenbeNor.BaseControls.Controls;
using Dapfor.Net.Ui;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.Utilities;
using FenbeNor.Graph.Utilities;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using DevExpress.XtraEditors.Controls;
using FenbeNor.VersionControler;
using FenbeNor.UIFocusHelper;

namespace FenbeNor.BaseUI.Common
{
	public partial class TransactionBooks : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        private System.ComponentModel.IContainer components;
        private TxLayoutControl txLayoutControl1;
        private LayoutControlGroup LayoutGroup;
        private HeaderBookDetails headerBookDetails1;
        private HeaderOrderBookSettings headerOrderBookSettings1;
        private SplitContainerControl splitContainerControl1;
        private TxGrid QueryOB_Buy;
        private TxGrid QueryOB_Sell;
        private OrderEntry orderEntry1;
        private TxGrid QueryOB_Print;
        private OrderBookHeader orderBookHeader1;
        private TradeSummary tradeSummary;
        private CommandButton cmdFilter;
        private CommandButton commandButton1;
        private LayoutControlItem layFilterButton;
        private FenbeNor.BaseControls.Controls.Label lblFilterInfo;
        private LayoutControlItem layFilterInfo;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem LayoutControl4;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControl1;
        private LayoutControlGroup OrderEntry;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlGroup layGrpTradeSummary;
        private LayoutControlItem layTradeSummary;
        private SplitterItem splitTradeSummary;
        private SplitterItem splitOrderEntry;
        private LayoutControlItem LayoutControl3;
        private TxLinkControl cmbLinkColor;
        private LayoutControlItem layoutControlItem4;
        private ItemClickEventHandler _menuItemClickHandler;
        private ProgressChangedEventHandler _progressChangedHandler;

        /// <summary>
        /// Created once per control instance and kept for its whole lifetime, because the field is
        /// readonly.
        /// </summary>
        private readonly Font _summaryFont = new Font("Segoe UI", 8, FontStyle.Bold);
        private BaseObject m_RequestObj;
        private Row Objselecteditem;
        private Orders _selectedOrder;
        private string _gridLayoutFile;
        private string _wsName;
        private bool _isInSplitMode;
        private bool _isDataFilterApplied;
        private bool _isFilteredBook;
        private bool _isInFirstLevelFilter;
        private bool _isInSecondLevelFilter;
        private bool _isBookClosed;
        private bool _isFilterDisabled;
        private bool _isIntegratedOrderEntry;

        private string _trdcanreqyes;
        private string _trdcanreqno;
        private string _trdcanreqgen;

        private bool _buyCheckedAll;
        private bool _sellCheckedAll;
        private bool _isMakeSelectEnabled;
        /// <summary>
        /// Callback used during disposal to report that a batch order cancel on the local order
        /// book was stopped.
        /// </summary>
        private BatchUploadOperationCompeled _batchOperationCompleted;
        /// <summary>
        /// True while a batch order cancel is running; Dispose resets it so the stop notice is sent
        /// only once.
        /// </summary>
        private bool _isInOrdersCancel;
        private Control _activeGrid;
        private Control _activeControl;
        private InstrumentMaster _filterObject;
        bool _IsOrderModifyMode = false;
        private string m_sRequestType;
        private OperationCompeled _operationCompleted;

        private TxPopupMenu objPopupMenu;
        private TxBarManager ObjMenuManager;
        private Row _rowMenuOrderEntry;
        /// <summary>
        /// Starts as "INTEGRATED" for every new instance until other code changes it.
        /// </summary>
        string _uiMode = "INTEGRATED";
        private string _syncLink;

        private const string SUB_ITEM = "BarSubItem";
        private const string BUTTON_ITEM = "BarButtonItem";

        protected override void Dispose(bool disposing)
        {

            // Batch cleanup runs only while row selection mode is on; otherwise the control goes
            // straight to releasing its children.
            if (_isMakeSelectEnabled)
            {
                // Sets Enabled on the base control directly before disposal continues.
                base.Enabled = true;
                if (_batchOperationCompleted != null)
                {
                    if (_isInOrdersCancel)
                    {
                        _isInOrdersCancel = false;
                        // The stop notice goes out only when the request type matches this exact
                        // string; other book types just have their flag reset.
                        if (RequestType == "MNU_LOCALORDERBOOK")
                        {
                            // Passes a null first argument and a fixed status string, so the
                            // receiver must not depend on a sender object here.
                            _batchOperationCompleted(null, "LOBBatchOrdersCancelStopped");
                        }
                    }
                    // Runs whenever a batch callback is set, whether or not a cancel was in
                    // progress, so checked rows are always cleared in that case.
                    ClearCheckedRows();
                }
            }

            try
            {
                // These calls form one chain inside the try block. An exception from any call,
                // including a null field, skips the remaining calls in the list. The exception is
                // swallowed, so the unsubscribe and base disposal below still run.
                objPopupMenu.Dispose();
                objPopupMenu = null;

                ObjMenuManager.Dispose();
                ObjMenuManager = null;

                txLayoutControl1.Dispose();
                LayoutGroup.Dispose();
                headerBookDetails1.Dispose();

                headerOrderBookSettings1.Dispose();
                orderBookHeader1.Dispose();

                splitContainerControl1.Dispose();
                QueryOB_Buy.Dispose();
                QueryOB_Sell.Dispose();

                orderEntry1.Dispose();
                QueryOB_Print.Dispose();
                orderBookHeader1.Dispose();
                tradeSummary.Dispose();

                cmdFilter.Dispose();
                commandButton1.Dispose();
                layFilterButton.Dispose();
                lblFilterInfo.Dispose();
                layFilterInfo.Dispose();
                layoutControlItem1.Dispose();
                layoutControl1.Dispose();
                LayoutControl3.Dispose();
                LayoutControl4.Dispose();

                this.OrderEntry.Dispose();
                layoutControlItem5.Dispose();
                layoutControlItem2.Dispose();
                layoutControlItem3.Dispose();
                layGrpTradeSummary.Dispose();
                layTradeSummary.Dispose();
                splitTradeSummary.Dispose();
                splitOrderEntry.Dispose();

            }
            catch
            { }

            // CacheManager's event is static, so it holds a reference to this handler until it is
            // removed. Without this step the disposed control would stay reachable and would still
            // receive server data.
            CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
            // The designer container is released only on an explicit Dispose call. It is skipped
            // when this method runs with disposing set to false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
