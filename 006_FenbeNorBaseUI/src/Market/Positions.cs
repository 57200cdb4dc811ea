using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using FenbeNor.BaseControls.Formaters;
using FenbeNor.CacheManager;
using FenbeNor.Graph.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.DataLayer.PrintUtils;
using FenbeNor.ObjectFactory.Common.AppManager;
using DevExpress.XtraBars;
using FenbeNor.ObjectFactory.Common.Compliance.UserViews;
using Dapfor.Net.Ui;
using FenbeNor.BaseUI.Common.Dialogs;

namespace FenbeNor.BaseUI.Market
{
    public partial class Positions : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Variables
        /// <summary>
        /// The control drops this request object and the three handlers below when it is disposed,
        /// so none of them is held after the screen closes.
        /// </summary>
        private ObjectFactory.BaseObject m_RequestObj;
        private ProgressChangedEventHandler _progressChanged;
        private ObjectFactory.OperationCompeled _operationCompletedOrder;
        private ObjectFactory.OperationCompeled _operationCompletedTrade;
        /// <summary>
        /// Readonly, so only a constructor or initializer can set it; Dispose frees this font, so
        /// it must be assigned by then.
        /// </summary>
        private readonly Font _summaryFont; 


        #region GridStrings

        private string _sumFormat;

        #endregion

        private ItemClickEventHandler _itemClickHandler;
        private ObjectFactory.QuickOrderEntryProcess _quickOrderEntryProcess;

        #endregion

        #region Grid events Method

        private bool _isBuySellAllowed;
        private bool _isDepthAllowed;
        string m_sRequestType = string.Empty;

        #endregion
        private string _uiMode;
        private string _syncLink;
    }
}
