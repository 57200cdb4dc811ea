/*
 * Partial definition of the main ribbon window, which also filters window messages and serves as
 * the UI manager for the object factory. This part declares the form's events, its status bar
 * items, timers, ticker lists, chart holders and connection flags, and two link handlers. A cash
 * link is passed to the shared menu click logic. A margin link becomes a URL from the cache and
 * opens in a headerless browser pane.
 */
using System;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Docking2010;

using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
 

using FenbeNor.Interfaces;
using FenbeNor.BaseUI.DALVEVIK;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.ResourceManager;


namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, FenbeNor.ObjectFactory.IUIManager
    {
        /// <summary>
        /// These are the Win32 minimize and maximize system-command codes (WM_SYSCOMMAND is beside
        /// WM_ACTIVATEAPP), in the values the Windows API defines.
        /// </summary>
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;

        /// <summary>
        /// Win32 call that returns the handle of the window currently in the foreground, paired
        /// with the call below that asks Windows to bring a given window to the front.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        public event OperationCompeled ProcessCompleted;
        public event BatchUploadOperationCompeled BatchOrderUploadCompleted;
        public event MarketWatchScriptLoad MarketWatchLoad;
        /// <summary>
        /// Names matching the DevExpress ribbon page, page group, sub item and button item classes,
        /// plus an ".xml" extension.
        /// </summary>
        const string PAGE = "RibbonPage";
        const string PAGE_GROUP = "RibbonPageGroup";
        const string SUB_ITEM = "BarSubItem";
        const string BUTTON_ITEM = "BarButtonItem";
        const string m_sXMLName = ".xml";
        DevExpress.XtraBars.Docking.DockPanel LastActivePanel;
        TxSplashScreenManager m_ObjSplash;
        Logon m_ObjLogon;
        LogonSetting m_ObjLogonSettings;
        TxForm ObjLogon;
        TxForm ObjChangePassword;
        private BarEditItem _connectionStatus;
        private BarButtonItem _barDWSMODE;
        private BarButtonItem _barUSER;
        private BarButtonItem _barPARTICIPANT;
        private BarButtonItem _barLASTLOGON;
        private BarButtonItem _barMODE;
        private BarButtonItem _barTURNOVER;
        private BarButtonItem _barVOLUME;
        private BarButtonItem _barGAINER;
        private BarButtonItem _barLOSER;
        private BarButtonItem _barUNCHANGED;
        private BarButtonItem _barACTIVE;
        private BarButtonItem _barCOMPANY;
        private BarButtonItem _barSYSTEMDATE;
        private BarButtonItem _barPhaseStatus;
        /// <summary>
        /// Both timers are static, so every instance of this form shares them.
        /// </summary>
        private static System.Timers.Timer _idleTimer;
        private static System.Timers.Timer _clockTimer;
        private TxForm _lockScreenForm;
        private TxSplashScreenManager _processSplashForm;
        private TxForm _marketPhaseForm;
        // The open second level password window and the language key of its message on success.
        private TxForm _slpForm;
        private string _slpFormMessage;
        private bool _newsRecived = false;
        private bool _mainFormClosing = false;
        string _resData;
        string[] _resDataArray;
        /// <summary>
        /// Becomes meaningful only while a re-logon is in progress. It starts false.
        /// </summary>
        bool IsinReLogonProcess = false;
        bool MTAS_ENABLED_USER = false;
        int _gcCleanTick; 

        /// <summary>
        /// Forwards the sender and arguments unchanged, so a cash link click takes the same path as
        /// a ribbon menu click.
        /// </summary>
        private void ObjStatement_CashLinkClicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MenuItemClick(sender, e);
        }

        /// <summary>
        /// Builds the URL from the key and the format values. If the cache returns null, nothing
        /// opens and no error is raised.
        /// </summary>
        private void ObjStatement_MarginLinksClicked(string URLKey, params object[] Values)
        {
            string URL = CacheManager.CacheManager.GetURL(URLKey, Values);
            string title = null;
            if (URL != null)
            {
                BaseUI.Common.WebBrowser browser = new BaseUI.Common.WebBrowser(null);
    
                // The browser's own header is hidden because the pane that hosts it supplies the
                // title.
                browser.HideHeader();
      
                // The caption is looked up under the URL key plus "CAPTION", so a key "Ledger"
                // reads "LedgerCAPTION". If that resource is missing, the application title is
                // used.
                title = CacheManager.CacheManager.LanguageResource.GetString(URLKey + "CAPTION");

                if (title == null)
                    title = AppConstants.AppTitle;

                CreateWebBrowser(browser, title);

                // Navigation starts only after the browser has been placed in its pane.
                browser.Navigate(URL);
            }
        }

        FenbeNor.BaseUI.DALVEVIK.Market.TickerTape.TickData _tickData;
        /// <summary>
        /// Symbol lists for the ticker and the rolling display. They stay null until they are
        /// filled.
        /// </summary>
        TickerSymbolList _tickerList = null;
        
        TickerSymbolList _rollingList = null;  
        private TxForm frmConnectorDialog = null;
        /// <summary>
        /// Static delegates, so every instance of this form shares the same callbacks.
        /// </summary>
        private static MethodInvoker refreshToken;
        private static MethodInvoker ButtonPressed;
        private static EventHandler parentClosedEvent;
        private static FenbeNor.Workspace.ClosePanel parentPanelClosedEvent;
        string[] InstrumentDisclaimer;


        /// <summary>
        /// Separate state for the primary and secondary connections. Both start as disconnected.
        /// </summary>
        private bool _isPrimaryConnected = false;
        private bool _isSecondaryConnected = false;
        BarEditItem _clock;
        private RibbonStatusBar ribbonStatusBar;
        private RibbonPage ribbonPage1;
        BarManager barManager;
        Bar barMainMenu;
        private TxForm frmMMOE;

        private System.ComponentModel.IContainer components;
        DevExpress.Utils.ImageCollection ribbonImageCollection;
        private TxRibbonControl ribbon;
        private BarEditItem _wsListItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riWSLCombo;
        private DevExpress.XtraBars.Docking2010.DocumentManager txDocWSManager;
        private TabbedView viewWorkspace;

        /// <summary>
        /// Set when the workspace list is being changed.
        /// </summary>
        private bool IsWSLModify = false;

        public bool DoUpdateFenbeNorLogInfo;
        public bool blCXLButtonPressed;
        /// <summary>
        /// One holder for each chart type the form can host: standard, streaming, comparison and
        /// stock versus index.
        /// </summary>
        private FenbeNor.Graph.UI.WsCharting.Charter _Charter;
        private FenbeNor.Graph.UI.WsStreamCharting.Charter _StreamCharter;
        private FenbeNor.Graph.UI.WsCompareCharting.Charter _CompareCharter;
        private FenbeNor.Graph.UI.WsStockVsIndex.Charter _StockVsIndexCharter;
        private string _WsKey;
        /// <summary>
        /// Tracks whether the current workspace has been saved.
        /// </summary>
        private bool IsWorkspaceSaved;

        #region "Form event handlers"

        private DevExpress.XtraBars.BarEditItem indexSENSEX;
        private DevExpress.XtraBars.BarEditItem indexNIFTY;
        private DevExpress.XtraBars.BarButtonItem btnMarketPhase;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private FenbeNor.BaseControls.Controls.TxPopupMenu txPopupMenuIndex;
        private FenbeNor.BaseUI.DALVEVIK.Market.XtraTicker xtraTicker1;
        private FenbeNor.BaseUI.DALVEVIK.Market.TickerTape tickerTape1;

        #endregion


    }
}
