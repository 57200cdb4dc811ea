/*
 * Declares the state of the Positions user control, which is persistable as an IPersistentWidget:
 * a request object, callback delegates, a summary font, a grid summary format, menu and
 * quick-order handlers, permission flags and mode strings. Dispose in the designer part nulls the
 * request and callback fields, releases the font, then unsubscribes from the cache manager's
 * server-data event.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using FenbeNor.CacheManager;
using FenbeNor.Graph.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.UIFocusHelper;
using DevExpress.XtraBars;
using Dapfor.Net.Ui;

namespace FenbeNor.BaseUI.Market
{
    public partial class Positions : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Variables
        private ObjectFactory.BaseObject m_RequestObj;
        private ProgressChangedEventHandler m_ProcessCompleted;
        private ObjectFactory.OperationCompeled m_UIRequestRaised;
        private ObjectFactory.OperationCompeled m_OperationCompleted;
        /// <summary>
        /// The control owns this font, and Dispose releases it.
        /// </summary>
        private readonly Font _summaryFont; 


        #region GridStrings

        private string _sumFormat;

        #endregion

        private ItemClickEventHandler m_MenuClicked;
        private ObjectFactory.QuickOrderEntryProcess m_QuickOrderEntry;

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
