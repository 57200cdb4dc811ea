/*
 * Shows one of four investment books in a Dapfor grid: the IPO order book, MF order book, MF
 * systematic order book or MF holding. The book is chosen by the menu item name kept in
 * RequestType. The constructor binds the caller's list and shows the matching header, and
 * InitControl restores the book's saved layout and wires header, grid and server events. Clicks
 * build request objects, wrap them in UIManagerTransactions and raise ProcessCompleted or
 * OperationCompleted for the host to send, and detail windows open bound to the lists that the
 * replies fill. Selected rows are shared through CacheManager statics, and IPO modify runs as a
 * two-step exchange driven by ServerDataRecived.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using FenbeNor.InvestmentBaseUI.IPO;
using FenbeNor.InvestmentBaseUI.IPO;
using FenbeNor.InvestmentBaseUI.MF;
using Dapfor.Net.Ui;
using FenbeNor.InvestmentBaseUI.Properties;
using FenbeNor.UIFocusHelper;
using DevExpress.XtraLayout.Utils;

namespace FenbeNor.InvestmentBaseUI
{
  /// <summary>
  /// Grid panel for the IPO order book, MF order book, MF systematic order book and MF holding
  /// book. Which book is shown is fixed by the menu item name passed to the constructor.
  /// </summary>
  public class InvTransactionBooks : XtraUserControl, IPersistentWidget
  {
    public event ItemClickEventHandler MarketWatchMenuClicked;
    /// <summary>
    /// Raised by the two header refresh handlers, with a UIManagerTransactions as sender and the
    /// book type cast to int as the progress percentage. Every raise of OperationCompleted in this
    /// class also happens only while this event has a subscriber, so a host that leaves it
    /// unhandled gets no requests at all.
    /// </summary>
    public event ProgressChangedEventHandler ProcessCompleted;
    /// <summary>
    /// Relays the OperationCompleted events of the IPO order detail and MF holding detail windows
    /// unchanged, with the same item and type string.
    /// </summary>
    public event OperationCompeled OnHistoryRequestRaised;
    /// <summary>
    /// Carries outgoing requests. The item is normally a UIManagerTransactions holding the request
    /// object, its binding list and a fresh unique ID. The string names the operation, such as "MF
    /// Detail Query" or "MF OrderCancel".
    /// </summary>
    public event OperationCompeled OperationCompleted;

    private BindingList<BaseObject> m_MFBidHistoryDataBind = null;
    /// <summary>
    /// The request object given to the constructor. The detail and history paths cast it to
    /// InvOrders and overwrite its fields in place, so one object is reused for every such query
    /// from this book. The constructor also hands the same reference to the visible header.
    /// </summary>
    private BaseObject m_RequestObj;
    /// <summary>
    /// Bare layout file name chosen by RestoreLayouts. SaveGridLayout and RestoreDefaultGridLayout
    /// prefix it with the active workspace layout path.
    /// </summary>
    private string _gridLayoutFile;
    /// <summary>
    /// Set by ValidateIPOOrderModify when the modify check is sent, and cleared by grid clicks,
    /// double-clicks and the IPOSHOWMODIFY step. While it is true, this book answers the IPOORDP
    /// and IPOSHOWMODIFY server notifications.
    /// </summary>
    private bool _ipoModifyRequested;
    /// <summary>
    /// Points at grdTransactions only after the three-argument constructor runs. With the
    /// parameterless constructor the txGrid property returns null.
    /// </summary>
    private TxGrid _txGrid;
    /// <summary>
    /// Menu item name that selects the book. It is compared as a literal string throughout, and any
    /// name other than the four handled ones leaves the grid without layout, handlers per book or
    /// selection caching.
    /// </summary>
    private string m_sRequestType;

    private System.ComponentModel.IContainer components = null;
    private TxLayoutControl txLayoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup LayoutGroup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private InvOrderBookHeader orderBookHeader1;
    private DevExpress.XtraLayout.LayoutControlItem lcIPOBookHeader;
    private MFTransactionBookHeader objMFOrderBookHeader;
    private DevExpress.XtraLayout.LayoutControlItem lcMFOrderBookHeader;
    private TxGrid grdTransactions;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private FenbeNor.BaseControls.Controls.CheckBox chkDisplayZero;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

    public TxGrid txGrid
    {
      get
      {
        return this._txGrid;
      }
      set
      {
        this._txGrid = value;
      }
    }
    /// <summary>
    /// Setting this only replaces the object that the detail and history queries write into. The
    /// headers keep the reference they were given in the constructor.
    /// </summary>
    public BaseObject RequestObject
    {
      get
      {
        return this.m_RequestObj;
      }
      set
      {
        this.m_RequestObj = value;
      }
    }

    #region Class Level Variables
    /// <summary>
    /// Rows of the main grid. Refreshes clear this list in place and pass it as DataBinding, so the
    /// reply fills the same list the grid is bound to. The constructor replaces it with the
    /// caller's list for the four known books.
    /// </summary>
    private BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
    /// <summary>
    /// Shared by the bid history, IPO order detail, MF holding detail and MF order detail windows.
    /// Each of those paths clears it just before its request is raised, so a window shows only the
    /// rows of its own query.
    /// </summary>
    private BindingList<BaseObject> m_OrderDetailDataBind = new BindingList<BaseObject>();
    /// <summary>
    /// Filled by the order detail reply in the modify exchange. SendIPOOrderModifyRequest replaces
    /// the instance and ShowIPOOrderModify binds the window to it.
    /// </summary>
    private BindingList<BaseObject> _ipoModifyDetailDataBind = new BindingList<BaseObject>();
    /// <summary>
    /// Bold copy of the control's font at its current size, used for the caption total. It is built
    /// only in the three-argument constructor.
    /// </summary>
    private readonly Font _summaryFont;
    /// <summary>
    /// The active language's number format, read once when the control is created. Later language
    /// switches do not change how totals are drawn.
    /// </summary>
    private string _sumFormat = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
    private bool _isInModifyMode = false;
    /// <summary>
    /// Id of the column whose caption shows a total. PaintColumnCaption and the MFHOLDING
    /// notification use it as written, while the row event handlers in InitControl look it up
    /// upper-cased.
    /// </summary>
    private string SummField = "CurrentValue";
    /// <summary>
    /// "N" until the Display Zero check box is ticked. The MF header refresh copies it into the
    /// request's ZeroHoldFlag.
    /// </summary>
    private string _zeroFlag = "N";
    #endregion

    public string ZeroFlag
    {
      get
      { return this._zeroFlag; }
      set
      { this._zeroFlag = value; }
    }

    /// <summary>
    /// Builds the controls without data. RequestType stays null, so no layout, book header or
    /// per-book handler is chosen, and _txGrid and _summaryFont stay null.
    /// </summary>
    public InvTransactionBooks()
    {
      InitControl();
    }
    /// <summary>
    /// Exposes the Display Zero check box, which RestoreLayouts shows only for the MF holding book.
    /// </summary>
    public FenbeNor.BaseControls.Controls.CheckBox ZeroHolding
    {
      get
      { return chkDisplayZero; }
    }

    public String RequestType
    {
      get { return m_sRequestType; }
      set { m_sRequestType = value; }
    }

    /// <summary>
    /// The four blocks are independent comparisons on the menu name. A name that matches none
    /// leaves the grid unbound, m_RequestObj null and both header items at their default
    /// visibility. Each match binds DataSource, passes RequestObject to the matching header, gives
    /// the header its BookType and hides the other header.
    /// </summary>
    public InvTransactionBooks(BindingList<BaseObject> DataSource , BaseObject RequestObject, ItemClickEventArgs e )
    {
      // The request type must be set before InitControl runs, because RestoreLayouts inside it
      // picks the layout file and grid settings from RequestType. With the parameterless
      // constructor RequestType is still null there, so no layout file is chosen and
      // _gridLayoutFile stays null.
      this.m_sRequestType = e.Item.Name;

      InitControl();
      _txGrid = this.grdTransactions;
      
      // Needs the font set up by InitControl, so it comes after InitializeComponent has run.
      this._summaryFont = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
      // Only the IPO branch feeds orderBookHeader1. The three MF branches share
      // objMFOrderBookHeader and differ only in the BookType they assign.
      if (e.Item.Name == "MNU_IPOORDERBOOK")
      {
        this.m_DataBind = DataSource;
        this.m_RequestObj = RequestObject;
        this.orderBookHeader1.RequestObject = this.m_RequestObj;
        this.grdTransactions.DataSource = this.m_DataBind;
        orderBookHeader1.RequestObjectType = BookType.IpoOrderBook;
        m_OrderDetailDataBind = new BindingList<BaseObject>();
        lcMFOrderBookHeader.Visibility = LayoutVisibility.Never;
        lcIPOBookHeader.Visibility = LayoutVisibility.Always;
      }
      if (e.Item.Name == "MNU_MFORDERBOOK")
      {
        this.m_DataBind = DataSource;
        this.m_RequestObj = RequestObject;
        this.objMFOrderBookHeader.RequestObject = this.m_RequestObj;
        this.grdTransactions.DataSource = this.m_DataBind;
        objMFOrderBookHeader.RequestObjectType = BookType.MfOrderBook;
        m_OrderDetailDataBind = new BindingList<BaseObject>();
        // The MF header receives the menu name through ProcessBookMode. The IPO branch makes no
        // such call.
        objMFOrderBookHeader.ProcessBookMode(e.Item.Name);
        lcMFOrderBookHeader.Visibility = LayoutVisibility.Always;
        lcIPOBookHeader.Visibility = LayoutVisibility.Never;
      }
      if (e.Item.Name == "MNU_MFSYSTEMATICORDERBOOK")
      {
        this.m_DataBind = DataSource;
        this.m_RequestObj = RequestObject;
        this.objMFOrderBookHeader.RequestObject = this.m_RequestObj;
        this.grdTransactions.DataSource = this.m_DataBind;
        objMFOrderBookHeader.RequestObjectType = BookType.MfSysOrderBook;
        m_OrderDetailDataBind = new BindingList<BaseObject>();
        objMFOrderBookHeader.ProcessBookMode(e.Item.Name);
        lcMFOrderBookHeader.Visibility = LayoutVisibility.Always;
        lcIPOBookHeader.Visibility = LayoutVisibility.Never;
      }
      if (e.Item.Name == "MNU_MFHOLDING")
      {
        this.m_DataBind = DataSource;
        this.m_RequestObj = RequestObject;
        this.objMFOrderBookHeader.RequestObject = this.m_RequestObj;
        this.grdTransactions.DataSource = this.m_DataBind;
        objMFOrderBookHeader.RequestObjectType = BookType.MutualFundHolding;
        m_OrderDetailDataBind = new BindingList<BaseObject>();
        objMFOrderBookHeader.ProcessBookMode(e.Item.Name);
        lcMFOrderBookHeader.Visibility = LayoutVisibility.Always;
        lcIPOBookHeader.Visibility = LayoutVisibility.Never;
      }
    }

    /// <summary>
    /// Keeps the CacheManager selection statics in step with the grid selection for the IPO, MF
    /// order and MF holding books. The systematic book has no branch here, so its
    /// SystematicBookSelectedItem is set only by grdTransactions_MouseClick.
    /// </summary>
    private void grdTransactions_SelectionChanged(
      object sender,
      GridRowEventArgs e)
    {
      // With no rows there is nothing to cache, so the previous selection is left in place.
      if (e.Grid.Rows.Count > 0)
      {
        if (RequestType == "MNU_IPOORDERBOOK")
        {
          // The selected row is cached globally so that the header buttons and popups act on it.
          // Both the IPO and MF order books use IPOOrderBookSelectedItem.
          CacheManager.CacheManager.IPOOrderBookSelectedItem =
            ( OrdersDetail ) e.Row.DataObject;
        }
        if (RequestType == "MNU_MFHOLDING")
        {
          CacheManager.CacheManager.HoldingBookSelectedItem =
            ( Holding ) e.Row.DataObject;
          Holding _currentHolding =
            ( Holding ) e.Row.DataObject;
        }
        if (RequestType == "MNU_MFORDERBOOK")
        {
          CacheManager.CacheManager.IPOOrderBookSelectedItem =
             ( OrdersDetail ) e.Row.DataObject;
        }
      }
    }

    /// <summary>
    /// The setter only changes which layout control RestoreOrderBookHeader and RestoreMFBooksHeader
    /// call BeginUpdate and EndUpdate on. It does not move any control.
    /// </summary>
    public TxLayoutControl Layoutcontrol
    {
      get
      {
        return this.txLayoutControl1;
      }
      set
      {
        this.txLayoutControl1 = value;
      }
    }

    /// <summary>
    /// Loads a saved layout into the IPO header's own layout control. The outer layout is held in
    /// BeginUpdate and EndUpdate so it recalculates once, after the header has changed size.
    /// </summary>
    public void RestoreOrderBookHeader(string FileName)
    {
      this.txLayoutControl1.BeginUpdate();
      this.orderBookHeader1.LayoutControl.RestoreLayoutFromXml(FileName);
      this.txLayoutControl1.EndUpdate();
    }
    /// <summary>
    /// Same as RestoreOrderBookHeader, but for the MF header's layout control.
    /// </summary>
    public void RestoreMFBooksHeader( string FileName )
    {
      this.txLayoutControl1.BeginUpdate();
      this.objMFOrderBookHeader.LayoutControl.RestoreLayoutFromXml( FileName );
      this.txLayoutControl1.EndUpdate();
    }

    /// <summary>
    /// Tags the icon "C" or "M" so grdTransactions_MouseClick can tell which action was clicked.
    /// Any other name returns null.
    /// </summary>
    private Image GetImage(string Name)
    {
      Image bImg = null;
      switch (Name)
      {
        case "Cancel":
          {
            bImg = Resources.delete;
            bImg.Tag = "C";
          }
          break;
          case "Modify":
          {
          bImg = Resources.EditTask_16x16;
            bImg.Tag = "M";
          }
          break;
      }
      return bImg;
    }
    /// <summary>
    /// Shared set-up for both constructors. It builds the designer controls, hooks theme changes
    /// and row events, and, when the language file is present, restores layouts and wires header,
    /// grid and server handlers.
    /// </summary>
    void InitControl()
    {
      try
      {
        this.InitializeComponent();
        // Re-themes the grid whenever the DevExpress look-and-feel style changes, so the grid
        // follows the rest of the application.
        this.LookAndFeel.StyleChanged += delegate
          {
            if (CacheManager.CacheManager.CurrentTheme != null)
            {
              // The cached grid theme name is matched against KnownTheme ignoring case, so
              // "yellownight" and "YellowNight" both resolve to the same theme.
              Dapfor.Net.Theming.KnownTheme _ktheme =
             ( Dapfor.Net.Theming.KnownTheme ) Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme),
              CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
              this.grdTransactions.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(_ktheme);
            }
            else
            {
              // With no cached theme, the grid falls back to the YellowNight theme.
              this.grdTransactions.Theme = Dapfor.Net.Theming.Theme.YellowNight;
            }
          };
        // Each handler is removed before it is added, so running InitControl again leaves a single
        // subscription and no handler fires twice.
        this.grdTransactions.RowAdded -= new EventHandler<GridRowEventArgs>(this.ColumndAutoAdjust);
        this.grdTransactions.RowAdded += new EventHandler<GridRowEventArgs>(this.ColumndAutoAdjust);
        // Refresh, export, history, paint, selection, double-click, server data and zero-check
        // handlers are wired, and layouts restored, only when the English resources file exists
        // under CFG\Language.
        if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\" + "English" + ".Resources"))
        {
          // RestoreLayouts runs before the handlers below are attached, so its focus and selection
          // changes do not reach grdTransactions_SelectionChanged.
          RestoreLayouts();
          this.orderBookHeader1.OnRefreshClicked -= new ButtonClick(this.RefreshClicked);
          this.orderBookHeader1.OnRefreshClicked += new ButtonClick(this.RefreshClicked);
          this.orderBookHeader1.OnExportButtonClicked -= new ButtonClick(this.ExportButtonClicked);
          this.orderBookHeader1.OnExportButtonClicked += new ButtonClick(this.ExportButtonClicked);
          // PaintCell places the Modify and Cancel icons. grdTransactions_MouseClick relies on the
          // Tags those icons carry.
          this.grdTransactions.PaintCell -= new EventHandler<PaintCellEventArgs>(QueryOB_Buy_PaintCell);
          this.grdTransactions.PaintCell += new EventHandler<PaintCellEventArgs>(QueryOB_Buy_PaintCell);
          this.grdTransactions.SelectionChanged -= new EventHandler<GridRowEventArgs>(this.grdTransactions_SelectionChanged);
          this.grdTransactions.SelectionChanged += new EventHandler<GridRowEventArgs>(this.grdTransactions_SelectionChanged);
          this.grdTransactions.MouseDoubleClick -= new MouseEventHandler(QueryOB_Buy_MouseDoubleClick);
          this.grdTransactions.MouseDoubleClick += new MouseEventHandler(QueryOB_Buy_MouseDoubleClick);
          this.objMFOrderBookHeader.OnExportButtonClicked -= new ButtonClick(this.ExportButtonClicked);
          this.objMFOrderBookHeader.OnExportButtonClicked += new ButtonClick(this.ExportButtonClicked);
          // 'MF Bid History' of the order book
          this.objMFOrderBookHeader.OnHistoryClicked -= new ButtonClick(MFOrderBookHeader_OnHistoryClicked);
          this.objMFOrderBookHeader.OnHistoryClicked += new ButtonClick(MFOrderBookHeader_OnHistoryClicked);
          this.objMFOrderBookHeader.OnRefreshClicked -= new ButtonClick(MFOrderBookHeader_OnRefreshClicked);
          this.objMFOrderBookHeader.OnRefreshClicked += new ButtonClick(MFOrderBookHeader_OnRefreshClicked);
          // MF Holding Zero Value
          CacheManager.CacheManager.ServerDataRecived -=
           new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
          // ServerDataRecived is static, so this subscription keeps the control reachable until
          // Dispose removes it. It is the channel for the IPO modify exchange and the MF holding
          // total refresh.
          CacheManager.CacheManager.ServerDataRecived +=
            new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
          chkDisplayZero.CheckedChanged -=
            new EventHandler(chkDisplayZero_CheckedChanged);
          chkDisplayZero.CheckedChanged +=
            new EventHandler(chkDisplayZero_CheckedChanged);

        }

        // The summary column is looked up by the upper-cased SummField id. It is invalidated on
        // every row add, remove, update or visibility change, so the total in its caption is
        // repainted with the current rows.
        this.grdTransactions.RowAdded +=
          ( sender, e ) =>
          {
            Dapfor.Net.Ui.Column _dnCol = null;
            // The header indexer returns null when the row's header has no such column, so books
            // without the summary column do nothing here.
            _dnCol = e.Row.Header[ SummField.ToUpper() ];
            if ( _dnCol != null )
            {
              _dnCol.Invalidate();
            }
          };
        this.grdTransactions.RowRemoving +=
          ( sender, e ) =>
          {
            Dapfor.Net.Ui.Column _dnCol = null;
            _dnCol = e.Row.Header[ SummField.ToUpper() ];
            if ( _dnCol != null )
            {
              _dnCol.Invalidate();
            }
          };
        this.grdTransactions.RowUpdated +=
          ( sender, e ) =>
          {
            Dapfor.Net.Ui.Column _dnCol = null;
            _dnCol = e.Row.Header[ SummField.ToUpper() ];
            if ( _dnCol != null )
            {
              _dnCol.Invalidate();
            }
          };
        this.grdTransactions.RowVisibilityChanged +=
          ( sender, e ) =>
          {
            Dapfor.Net.Ui.Column _dnCol = null;
            _dnCol = e.Row.Header[ SummField.ToUpper() ];
            if ( _dnCol != null )
            {
              _dnCol.Invalidate();
            }
          };

      }
      catch (Exception ex)
      {
        // Any failure during set-up is logged and swallowed. Handlers later in the sequence than
        // the failing step are then not attached.
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// Picks the saved grid layout file and the grid settings key for the current book, then
    /// applies the settings and focuses the grid. It runs at creation and again from ResetData when
    /// a layout change is discarded.
    /// </summary>
    void RestoreLayouts()
    {
      string _default = null;
      string _layoutName = null;
      // The zero-display check is hidden first and shown again only for the holding book.
      ShowZeroFilterCheck();
      if (RequestType == "MNU_IPOORDERBOOK")
      {
        _layoutName = "InvstementOrderBook";
        // GetLayoutFileName gives the full path of the saved layout. The file is read only if it
        // exists, so without it the grid keeps its current layout.
        _default = CacheManager.CacheManager.GetLayoutFileName("RestoreInvestmentOrderBook.xml");
        this._gridLayoutFile = "RestoreInvestmentOrderBook.xml";
        if (System.IO.File.Exists(_default))
        {
          this.grdTransactions.RestoreLayout(_default);
        }
      }
      else if (RequestType == "MNU_MFORDERBOOK")
      {
        _layoutName = "MFOrderBook";
        _default = CacheManager.CacheManager.GetLayoutFileName("RestoreMFOrderBook.xml");
        this._gridLayoutFile = "RestoreMFOrderBook.xml";
        if (System.IO.File.Exists(_default))
        {
          this.grdTransactions.RestoreLayout(_default);
        }
      }
      else if (RequestType == "MNU_MFSYSTEMATICORDERBOOK")
      {
        _layoutName = "MFSYSORDERBOOK";
        _default = CacheManager.CacheManager.GetLayoutFileName("RestoreMFSYSOrderBook.xml");
        this._gridLayoutFile = "RestoreMFSYSOrderBook.xml";
        if (System.IO.File.Exists(_default))
        {
          this.grdTransactions.RestoreLayout(_default);
        }
      }
      else if (RequestType == "MNU_MFHOLDING")
      {
        _layoutName = "MFQueryHoldings";
        _default = CacheManager.CacheManager.GetLayoutFileName("RestoreMFHolding.xml");
        this._gridLayoutFile = "RestoreMFHolding.xml";
        if (System.IO.File.Exists(_default))
        {
          this.grdTransactions.RestoreLayout(_default);
        }
        // Only the holding book shows the Display Zero check, because only its refresh sends the
        // zero flag.
        ShowZeroFilterCheck(LayoutVisibility.Always);
      }
      // ShowZeroValue, ShowNegative and single selection are set before the saved grid settings
      // are applied, so those settings can override them.
      grdTransactions.ShowZeroValue = true;
      grdTransactions.ShowNegative = false;
      grdTransactions.Selection.MultipleEnabled = false;
      // The layout name is the key under which the saved column and display settings for this book
      // are applied. Passing true lets them replace the defaults set just above.
      CacheManager.CacheManager.ApplyGridSettings(grdTransactions, _layoutName, true);
      //Only to enable save button when pane settings changed
      grdTransactions.LayoutChanged = false;
      // Focus, scrolling and header height are applied only while the grid is visible. Otherwise
      // the restored header height is kept.
      if (grdTransactions.Visible)
      {
        grdTransactions.Select();
        grdTransactions.Focus();
        if (grdTransactions.Rows.Count > 0)
        {
          grdTransactions.Rows[0].EnsureVisible();
        }
        // Only the top-level header gets the taller column panel, and that is the header whose
        // caption PaintColumnCaption draws the total in.
        Header _dnGridHeader = grdTransactions.Headers[ 0 ];
        if ( _dnGridHeader != null )
        {
          // The 36 px header height leaves room for the total drawn in the lower half of the
          // summary column caption.
          _dnGridHeader.ColumnPanelHeight = 36;
        }
      }
    }

    /// <summary>
    /// Handles the MF header's Refresh for the MF order, systematic and holding books. The IPO
    /// header's Refresh goes to RefreshClicked instead.
    /// </summary>
    private void MFOrderBookHeader_OnRefreshClicked( object sender, EventArgs e )
    {
      // A refresh is sent only while someone listens to ProcessCompleted. The current zero flag
      // goes out with it, and the bound list is cleared so the reply fills an empty grid.
      if (ProcessCompleted != null)
      {
        (objMFOrderBookHeader.RequestObject as InvOrders).ZeroHoldFlag =
          this._zeroFlag;
        // Each refresh gets a new manager and unique ID. The header's RequestObject is the object
        // passed to the constructor, so the zero flag written above travels with it.
        UIManagerTransactions _MFModifyRefreshManager =
          new UIManagerTransactions();
        _MFModifyRefreshManager.RequestObject = this.objMFOrderBookHeader.RequestObject;
        m_DataBind.Clear();
        _MFModifyRefreshManager.DataBinding = m_DataBind;
        _MFModifyRefreshManager.RequestType = this.m_sRequestType;
        _MFModifyRefreshManager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
        //Send messages to Process Queue
        ProcessCompleted(_MFModifyRefreshManager, new System.ComponentModel.ProgressChangedEventArgs((int)objMFOrderBookHeader.RequestObjectType, new object()));
      }
    }
    /// <summary>
    /// Builds an order query for the selected MF order, opens the bid history window and raises the
    /// request. Nothing happens while SuccessDownload is false, and the method sets it false after
    /// raising, so another history request waits until it is set true again.
    /// </summary>
    private void MFOrderBookHeader_OnHistoryClicked( object sender, EventArgs e )
    {
      // query for Bid History
      if ( CacheManager.CacheManager.SuccessDownload == true )
      {
        // The constructor's request object is reused as the history query, so its fields are
        // overwritten here and keep these values afterwards.
        InvOrders _qBidHistory = ( InvOrders ) m_RequestObj;
        _qBidHistory.QueryType = "M";
        _qBidHistory.DescriptionRequiredFlag = "Y";
        // A history request needs a selected order and at least one row in the grid. Without them,
        // the message box is shown and nothing is sent.
        if ( CacheManager.CacheManager.IPOOrderBookSelectedItem != null &&
          this.grdTransactions.DataSource != null &&
          this.grdTransactions.DataSourceRows.Count > 0 )
        {
          _qBidHistory.OrderCode = CacheManager.CacheManager.IPOOrderBookSelectedItem.OrderCode;
         }
        else
        {
          DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm,
     "Please Select The order to View History",
          "MF BidHistory",
          MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        // The investor comes from the header's Investor field, not from the selected order.
        _qBidHistory.ClientID = this.objMFOrderBookHeader.Investor.Text;
        _qBidHistory.CIFFCode = "MF";
        _qBidHistory.fenbeNorUniqueSymbol = "  ";
        _qBidHistory.FundLength = 2;
        _qBidHistory.FundValue = "  ";
        _qBidHistory.SchemeLength = 0;
        _qBidHistory.SchemeValue = "";
        _qBidHistory.StartDate = 0;
        _qBidHistory.EndDate = 0;
        // Each header combo that exists contributes its selected APIValue. A missing combo falls
        // back to a fixed default, such as "ALL" for the exchange.
        if (this.objMFOrderBookHeader.Status != null)
        {
          _qBidHistory.IPOStatus = objMFOrderBookHeader.Status.SelectedItem.APIValue;
        }
        else
        {
          _qBidHistory.IPOStatus = " ";
        }
        _qBidHistory.DPID = "";
        _qBidHistory.DPAccountNo = "";
        _qBidHistory.MkiNo = 0;
        _qBidHistory.LastTransactionDate = 0;
        _qBidHistory.LastTransactionTime = 0;
        _qBidHistory.ExchangeRefNo = "  ";
        if (this.objMFOrderBookHeader.PaymentMode != null)
        {
          _qBidHistory.IpoMfModel = objMFOrderBookHeader.PaymentMode.SelectedItem.APIValue;
        }
        else
        {
          _qBidHistory.IpoMfModel = "N";
        }
        _qBidHistory.ClientType = "N";
        _qBidHistory.ZeroHoldFlag = "N";
        if (this.objMFOrderBookHeader.Exchange != null)
        {
          _qBidHistory.ExDestination = objMFOrderBookHeader.Exchange.SelectedItem.APIValue;
        }
        else
        {
          _qBidHistory.ExDestination = "ALL";
        }
        if (this.objMFOrderBookHeader.DeliveryMode != null)
        {
          _qBidHistory.SettlementType = objMFOrderBookHeader.DeliveryMode.SelectedItem.APIValue;
        }
        else
        {
          _qBidHistory.SettlementType = " ";
        }
        _qBidHistory.APITopic = "IPOQRYRQ";
        UIManagerTransactions _UiManagerTransactions = new UIManagerTransactions();
        BindingList<BaseObject> _moDbind = new BindingList<BaseObject>();
        // The history window is bound to m_OrderDetailDataBind, which is cleared below just before
        // the request is raised, so the reply fills the list the window shows.
        MFBidHistory _MFBidHistoryObj =
         new MFBidHistory(m_OrderDetailDataBind, _UiManagerTransactions.RequestObject);
        TxForm _MFbidHistoryview = new TxForm();
        _MFbidHistoryview.Size = _MFBidHistoryObj.Size;
        _MFbidHistoryview.Controls.Add(_MFBidHistoryObj);
        _MFbidHistoryview.KeyPreview = true;
        // The handler is removed before it is added so only one copy is attached to the window.
        // With KeyPreview set, Escape reaches OrderBookSelection_KeyUp even when a child control
        // has focus.
        _MFbidHistoryview.KeyUp -= new KeyEventHandler(OrderBookSelection_KeyUp);
        _MFbidHistoryview.KeyUp += new KeyEventHandler(OrderBookSelection_KeyUp);
        _MFBidHistoryObj.Dock = System.Windows.Forms.DockStyle.Fill;
        _MFbidHistoryview.FormBorderStyle = FormBorderStyle.Sizable;
        _MFbidHistoryview.MinimizeBox = false;
        _MFbidHistoryview.MaximizeBox = false;
        _MFbidHistoryview.StartPosition = FormStartPosition.CenterScreen;
        _MFbidHistoryview.ShowInTaskbar = false;
        _MFbidHistoryview.Text = "MF Bid History";
        // The request is raised before the window opens, because ShowDialog blocks until the
        // window is closed and the reply must be able to fill the list while it is shown.
        if ( ProcessCompleted != null )
        {
          _UiManagerTransactions.RequestObject = _qBidHistory;
          m_OrderDetailDataBind.Clear();
          _UiManagerTransactions.DataBinding = m_OrderDetailDataBind;
          _UiManagerTransactions.RequestType = this.m_sRequestType;
          _UiManagerTransactions.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
          CacheManager.CacheManager.SuccessDownload = false;
          if ( OperationCompleted != null )
          {
            OperationCompleted( _UiManagerTransactions, "MF Bid History" );
          }
        }
        // The popup is shown modally over the main form, on its UI thread when the caller is on
        // another thread.
        if ( CacheManager.CacheManager.UIManagerForm.InvokeRequired )
        {
          CacheManager.CacheManager.UIManagerForm.Invoke( ( MethodInvoker ) delegate
          {
            _MFbidHistoryview.ShowDialog( CacheManager.CacheManager.UIManagerForm );
          } );
        }
        else
        {
          _MFbidHistoryview.ShowDialog( CacheManager.CacheManager.UIManagerForm );
        }
      }
    }
    /// <summary>
    /// ColumndAutoAdjust: Selects the first row when no row is selected.
    /// </summary>
    /// <param name="sender"> sender object</param>
    /// <param name="e">Row event arguments.</param>
    private void ColumndAutoAdjust(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
    {
      // This handler runs on every RowAdded. It acts only while nothing is selected, so the first
      // row is selected and scrolled into view once and later additions keep the user's choice.
      if (grdTransactions.Rows.Count > 0)
      {
        List<Row> rw = new List<Row>(grdTransactions.Selection);
        if (rw.Count <= 0)
        {
          grdTransactions.Rows[0].Selected = true;
          grdTransactions.Rows[0].EnsureVisible();
        }
        rw = null;
      }
    }
    // Shows the modify and cancel icons on rows whose status allows them
    private void QueryOB_Buy_PaintCell(
      object sender,
      PaintCellEventArgs e)
    {
      // Called for every painted cell. Only status cells trigger icon placement, but any painted
      // cell clears the Modify and Cancel text of its row.
      if (e.Cell.Row != null && e.Cell.Column != null)
      {
        // && binds tighter than ||, so this reads (IPOSysTxnSts is "2") or (IPOStatus contains
        // "Accepted"). Example: BidType "BookBuilding" gets both icons. BidType "NA" with Side
        // "BUY" gets both, while BidType "NA" with Side "SIP" gets only Cancel.
        if (e.Cell.Column.Id == "IPOSysTxnSts" && e.Text == "2"
            || (e.Cell.Column.Id == "IPOStatus" && e.Text.Contains("Accepted")))
        {
          OrdersDetail _ipoPlusOrder = e.Cell.Row.DataObject as OrdersDetail;
          if (_ipoPlusOrder != null)
          {
            if (_ipoPlusOrder.BidType !=null && _ipoPlusOrder.BidType == "BookBuilding")
            {
              // Painting one status cell sets the images of the row's Modify and Cancel cells, so
              // the icons appear once that status column has been painted.
              e.Cell.Row["Modify"].Image = GetImage("Modify");
              e.Cell.Row["Cancel"].Image = GetImage("Cancel");
              e.Cell.Row["Modify"].Text = string.Empty;
              e.Cell.Row["Cancel"].Text = string.Empty;
            }
            else
            {
              if ((_ipoPlusOrder.BidType != null && _ipoPlusOrder.Side != "SIP") && (_ipoPlusOrder.BidType == "NA" || _ipoPlusOrder.BidType == "NO" || _ipoPlusOrder.BidType == "YES"))
              {
                e.Cell.Row["Modify"].Image = GetImage("Modify");
                e.Cell.Row["Modify"].Text = string.Empty;
              }
              e.Cell.Row["Cancel"].Image = GetImage("Cancel");
              e.Cell.Row["Cancel"].Text = string.Empty;
            }
          }
        }
        // For system transaction status "1", "Modification Requested" or "Active", both icons are
        // shown whatever the order's bid type.
        if (e.Cell.Column.Id == "IPOSysTxnSts" && e.Text == "1"
           || (e.Cell.Column.Id == "IPOSysTxnSts" && e.Text == "Modification Requested")
           || (e.Cell.Column.Id == "IPOSysTxnSts" && e.Text == "Active"))
        {
          e.Cell.Row[ "Cancel" ].Image = GetImage("Cancel");
          e.Cell.Row[ "Modify" ].Image = GetImage("Modify");
          e.Cell.Row[ "Cancel" ].Text = string.Empty;
          e.Cell.Row[ "Modify" ].Text = string.Empty;
        }

        // An IPO order in "Requested" or "Modification Requested" status gets only the Cancel
        // icon.
        if ((e.Cell.Column.Id == "IPOStatus" && e.Text == "Requested")
          || (e.Cell.Column.Id == "IPOStatus" && e.Text == "Modification Requested"))
        {
          e.Cell.Row["Cancel"].Image = GetImage("Cancel");
          e.Cell.Row["Cancel"].Text = string.Empty;
          e.Cell.Row["Modify"].Text = string.Empty;
        }
        // The Modify and Cancel cell text is blanked on every paint, so those columns show only
        // the icon or nothing.
        if (e.Cell.Row["Cancel"] != null)
        {
          e.Cell.Row["Cancel"].Text = string.Empty;
        }
        if (e.Cell.Row["Modify"] != null)
        {
          e.Cell.Row["Modify"].Text = string.Empty;
        }
        // Centres the icon in whichever cell is being painted.
        e.ImageSettings.Alignment = ContentAlignment.MiddleCenter;
      }

    }

    /// <summary>
    /// Set true only by headerBookDetails1_OnModifyClicked once a local order has passed its status
    /// check. Nothing in this class resets it to false.
    /// </summary>
    public bool IsInModifyMode
    {
      get
      {
        return this._isInModifyMode;
      }
      set
      {
        this._isInModifyMode = value;
      }
    }

    /// <summary>
    /// Opens the detail window of the selected row for the IPO, MF holding and MF order books. The
    /// row under the pointer is used only to check that the click landed on a data cell.
    /// </summary>
    private void QueryOB_Buy_MouseDoubleClick(
      object sender,
      System.Windows.Forms.MouseEventArgs e)
    {
      Row _currentRow = this.grdTransactions.HitTests.RowTest(e.Location);
      Column _currentColumn = this.grdTransactions.HitTests.ColumnTest(e.Location);
      // Double-clicks on the Modify and Cancel columns are ignored here, because single clicks on
      // them are handled in grdTransactions_MouseClick.
      if (_currentRow != null && _currentColumn != null &&
        (_currentColumn.Name != "Modify") && (_currentColumn.Name != "Cancel"))
      {
        // The detail is taken from the first selected row, not from the hit row. Selection
        // normally changes on the first click of the double-click.
        List<Row> _selectedRows =
          new List<Row>( this.grdTransactions.Selection );
        if ( _selectedRows.Count > 0 )
        {
          if (RequestType == "MNU_IPOORDERBOOK")
          {
            // Clears any pending IPO modify, so a late IPOSHOWMODIFY reply opens no window over
            // the detail view.
            this._ipoModifyRequested = false;
            CacheManager.CacheManager.IPOOrderBookSelectedItem =
              ( OrdersDetail ) _selectedRows[ 0 ].DataObject;
            this.CreateIPOOrderDetail(CacheManager.CacheManager.IPOOrderBookSelectedItem);
          }
          if (RequestType == "MNU_MFHOLDING")
          {
            CacheManager.CacheManager.HoldingBookSelectedItem =
              ( Holding ) _selectedRows[ 0 ].DataObject;
            Holding _currentHolding =
              ( Holding ) _selectedRows[ 0 ].DataObject;
            // Holdings go through CreateMFHoldingDetail, which builds a holding query from the
            // header's date range rather than an order query.
            this.CreateMFHoldingDetail(_currentHolding);
          }
          if (RequestType == "MNU_MFORDERBOOK")
          {
            CacheManager.CacheManager.IPOOrderBookSelectedItem =
              ( OrdersDetail ) _selectedRows[ 0 ].DataObject;
            // The cached item is passed, so CreateMFDetail's parameter and its ExDestination
            // source refer to the same order.
            this.CreateMFDetail( CacheManager.CacheManager.IPOOrderBookSelectedItem );
          }
        }
        _selectedRows = null;
        _currentColumn = null;
      }
    }

    /// <summary>
    /// Shared by the Export buttons of both headers. It writes every column of the grid to a CSV
    /// file the user picks.
    /// </summary>
    private void ExportButtonClicked(object sender, EventArgs e)
    {
      // Export needs a bound source that has at least one row. Otherwise a message is shown.
      if (this.grdTransactions.DataSource == null ||
            (this.grdTransactions.DataSource != null && this.grdTransactions.DataSourceRows.Count == 0))
      {
        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm,
        "Please Select The order to Export",
             "Order Book",
             MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      string _filePath = null;
      // The dialog title is looked up in the active language resources under "BOOKEXPORT".
      string _strExp = CacheManager.CacheManager.LanguageResource.GetString("BOOKEXPORT");
      SaveFileDialog _saveFilDlg = new SaveFileDialog();
      _saveFilDlg.Title = _strExp;
      _saveFilDlg.Filter = "Text CSV (*.CSV)|*.csv";
      _saveFilDlg.FilterIndex = 0;
      // Keeps the dock panels from reacting to clicks while the dialog is open.
      CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
      _saveFilDlg.ShowDialog(this);
      CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
      _filePath = _saveFilDlg.FileName.ToString();
      if ( !string.IsNullOrEmpty( _filePath ) )
      {
        // ".csv" is appended when the chosen path does not contain it anywhere, ignoring case, so
        // "report" becomes "report.csv". A cancelled dialog returns an empty name, and nothing is
        // written.
        if (!_filePath.ToLower().Contains(".csv"))
        {
          _filePath += ".csv";
        }
        // The investor text of the IPO header is passed to the export whichever book is shown.
        this.grdTransactions.ExportToCSV(_filePath, true, true, this.orderBookHeader1.InvesterCombo.Text);
      }
    }

    /// <summary>
    /// Acts only when RequestType is "MNU_LOCALORDERBOOK" and reads
    /// TransactionLocalOrderBookSelectedItem. Only PENDING or PARTIALLY EXECUTED orders enter
    /// modify mode, and any other status or no selection shows a message.
    /// </summary>
    private void headerBookDetails1_OnModifyClicked(
      object sender,
      EventArgs e)
    {
      if (RequestType == "MNU_LOCALORDERBOOK")
      {
        if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem != null)
        {
          if ((CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "PENDING")
            || (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED"))
          {
            // The trimmed client ID is the dictionary key. An investor seen for the first time is
            // added to both InvestorDetails and InvestorDetailsBinding so the two stay in step.
            if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim()))
            {
              EQInvesterDetails newinvistor = new EQInvesterDetails();
              newinvistor.UserID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim();
              CacheManager.CacheManager.InvestorDetails.Add(newinvistor.UserID, newinvistor);
              CacheManager.CacheManager.InvestorDetailsBinding.Add(newinvistor);
            }
            _isInModifyMode = true;
          }
          else
          {
            DevExpress.XtraEditors.XtraMessageBox.Show( CacheManager.CacheManager.UIManagerForm,
            "Order Cannot be modified",
                 "Order Book",
                 MessageBoxButtons.OK, MessageBoxIcon.Hand );
          }
        }
        else
        {
          DevExpress.XtraEditors.XtraMessageBox.Show( CacheManager.CacheManager.UIManagerForm,
          "Please Select The order to Modify",
               "Order Book",
               MessageBoxButtons.OK, MessageBoxIcon.Hand );
        }
      }
    }

    /// <summary>
    /// Builds an order detail query for one IPO order, raises it and shows a modal details window
    /// bound to m_OrderDetailDataBind. Does nothing for a null order, and any exception, including
    /// a failed cast of the request object, is logged.
    /// </summary>
    public void CreateIPOOrderDetail( OrdersDetail ObjIPOOrderDetail )
    {
      try
      {
        // The cast comes before the null check, so a request object that is not an InvOrders fails
        // even for a null order.
        InvOrders orderdetail = ( InvOrders ) this.m_RequestObj;
        if ( ObjIPOOrderDetail != null )
        {
          UIManagerTransactions _manager = null;
          orderdetail.QueryType = "D";
          orderdetail.DescriptionRequiredFlag = "Y";
          orderdetail.OrderCode = ObjIPOOrderDetail.OrderCode;
          orderdetail.ClientID = ObjIPOOrderDetail.UserCode;
          orderdetail.CIFFCode = "IPO";
          orderdetail.fenbeNorUniqueSymbol = "  ";
          orderdetail.FundLength = 2;
          orderdetail.FundValue = "  ";
          orderdetail.SchemeLength = 0;
          orderdetail.SchemeValue = "";
          orderdetail.StartDate = 0;
          orderdetail.EndDate = 0;
          orderdetail.IPOStatus = " ";
          orderdetail.DPID = "";
          orderdetail.DPAccountNo = "";
          orderdetail.MkiNo = 0;
          orderdetail.LastTransactionDate = 0;
          orderdetail.LastTransactionTime = 0;
          orderdetail.ExchangeRefNo = "  ";
          orderdetail.IpoMfModel = "1";
          orderdetail.ClientType = "1";
          orderdetail.ZeroHoldFlag = "N";
          orderdetail.ExDestination = " ";
          orderdetail.SettlementType = " ";
          orderdetail.APITopic = "IPOQRYRQ";
          _manager = new UIManagerTransactions();
          // Unlike the MF paths, the manager already holds the rewritten request object when the
          // window is created, so the window receives it as its request.
          _manager.RequestObject = this.m_RequestObj;
          m_OrderDetailDataBind.Clear();
          _manager.DataBinding = m_OrderDetailDataBind;
          _manager.RequestType = this.m_sRequestType;
          _manager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
          IPOOrderBookDetails _initOrderdetail =
            new IPOOrderBookDetails(m_OrderDetailDataBind, _manager.RequestObject);
          _initOrderdetail.OperationCompleted -= new OperationCompeled(IPOOrderHistory_OperationCompleted);
          _initOrderdetail.OperationCompleted += new OperationCompeled(IPOOrderHistory_OperationCompleted);
          TxForm _ipoOrderDetail = new TxForm();
          _ipoOrderDetail.Controls.Add(_initOrderdetail);
          _initOrderdetail.Dock = DockStyle.Fill;
          // KeyPreview lets the form see Escape before the focused child control, and
          // OrderBookSelection_KeyUp then closes it through ApplicationFocus.
          _ipoOrderDetail.KeyPreview = true;
          _ipoOrderDetail.Size = new Size(686, 260);
          _ipoOrderDetail.FormBorderStyle = FormBorderStyle.Sizable;
          _ipoOrderDetail.MinimizeBox = false;
          _ipoOrderDetail.MaximizeBox = false;
          _ipoOrderDetail.StartPosition = FormStartPosition.CenterScreen;
          _ipoOrderDetail.ShowInTaskbar = false;
          // An order "1001" with symbol "XYZ" gives the title "IPO Order Details : 1001(XYZ)".
          _ipoOrderDetail.Text = "IPO Order Details : " + ObjIPOOrderDetail.OrderCode + "(" + ObjIPOOrderDetail.Symbol + ")";
          _ipoOrderDetail.KeyUp -= new KeyEventHandler(OrderBookSelection_KeyUp);
          _ipoOrderDetail.KeyUp += new KeyEventHandler(OrderBookSelection_KeyUp);
          // The request is raised before ShowDialog blocks, so the reply can fill the list while
          // the window is open.
          if (ProcessCompleted != null)
          {
            if (OperationCompleted != null)
            {
              OperationCompleted(_manager, "IPO Order Detail Requested");
            }
          }
          if ( CacheManager.CacheManager.UIManagerForm.InvokeRequired )
          {
            CacheManager.CacheManager.UIManagerForm.Invoke( ( MethodInvoker )
              delegate()
              {
                _ipoOrderDetail.ShowDialog( CacheManager.CacheManager.UIManagerForm );
              } );
          }
          else
          {
            _ipoOrderDetail.ShowDialog( CacheManager.CacheManager.UIManagerForm );
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }
    /// <summary>
    /// Queries the transactions of one MF holding over the header's From and To dates and shows
    /// them in a modal HoldingDetail window. Any parse or cast failure is logged and no window
    /// appears.
    /// </summary>
    public void CreateMFHoldingDetail( Holding ObjHolding )
    {
      try
      {
        InvOrders orderdetail = ( InvOrders ) this.m_RequestObj;
        if ( ObjHolding != null )
        {
          UIManagerTransactions _manager = null;
          orderdetail.QueryType = "A";
          orderdetail.DescriptionRequiredFlag = "Y";
          orderdetail.OrderCode = " ";
          orderdetail.ClientID = ObjHolding.UserCode;
          orderdetail.CIFFCode = "MF";
          orderdetail.fenbeNorUniqueSymbol = " ";
          // FundLength is the character count of the account number, so "12345" gives 5.
          orderdetail.FundLength = short.Parse(ObjHolding.AccountNo.Length.ToString());
          // The whole account number is sent as the fund value, paired with its length set just
          // above.
          orderdetail.FundValue = ObjHolding.AccountNo;
          orderdetail.SchemeLength = 0;
          orderdetail.SchemeValue = "";
          //Starting Date
          string _strDate = this.objMFOrderBookHeader.FromDate.EditValue.ToString();
          // Header dates are sent as an eight-digit year-month-day number, formatted with
          // "yyyyMMdd" and then parsed to long.
          string _strTempDate = DateTime.Parse( _strDate ).ToString( "yyyyMMdd" );
          orderdetail.StartDate = long.Parse(_strTempDate);
          //EndDate
          _strTempDate = DateTime.Parse(this.objMFOrderBookHeader.ToDate.EditValue.ToString()).ToString("yyyyMMdd");
          orderdetail.EndDate = long.Parse(_strTempDate);
          orderdetail.IPOStatus = "C";
          orderdetail.DPID = "";
          orderdetail.DPAccountNo = "";
          // The holding's unique symbol is parsed as a long. If it is not numeric, Parse throws
          // and the catch below logs the error instead of showing the window.
          orderdetail.MkiNo = long.Parse(ObjHolding.fenbeNorUniqueSymbol);
          orderdetail.LastTransactionDate = 0;
          orderdetail.LastTransactionTime = 0;
          orderdetail.ExchangeRefNo = " ";
          orderdetail.IpoMfModel = "1";
          orderdetail.ClientType = "1";
          orderdetail.ZeroHoldFlag = " ";
          orderdetail.ExDestination = "NSE";
          orderdetail.SettlementType = "P";
          orderdetail.APITopic = "IPOQRYRQ";
          BindingList<BaseObject> _holdingdatabind = new BindingList<BaseObject>();
          _manager = new UIManagerTransactions();
          // The window is bound to m_OrderDetailDataBind, which the query further down clears and
          // passes as DataBinding.
          HoldingDetail _holdingdetailsBook =
            new HoldingDetail(m_OrderDetailDataBind, _manager.RequestObject);
          _holdingdetailsBook.OperationCompleted -=
            new OperationCompeled(ObjHoldingDetail_OperationCompleted);
          _holdingdetailsBook.OperationCompleted +=
            new OperationCompeled(ObjHoldingDetail_OperationCompleted);
          TxForm _objHoldingDetail = new TxForm();
          _objHoldingDetail.Controls.Add(_holdingdetailsBook);
          _holdingdetailsBook.Dock = DockStyle.Fill;
          _objHoldingDetail.KeyPreview = true;
          _objHoldingDetail.KeyUp -= new KeyEventHandler(OrderBookSelection_KeyUp);
          _objHoldingDetail.KeyUp += new KeyEventHandler(OrderBookSelection_KeyUp);
          _objHoldingDetail.Size = new Size(650, 550);
          _objHoldingDetail.FormBorderStyle = FormBorderStyle.Sizable;
          _objHoldingDetail.MinimizeBox = false;
          _objHoldingDetail.MaximizeBox = false;
          _objHoldingDetail.StartPosition = FormStartPosition.CenterScreen;
          _objHoldingDetail.ShowInTaskbar = false;
          // A holding with fund value "F01" gives the title "MF Holding Details - F01".
          _objHoldingDetail.Text = "MF Holding Details" + " - " + ObjHolding.FundValue;
          if ( ProcessCompleted != null )
          {
            _manager = new UIManagerTransactions();
            _manager.RequestObject = this.m_RequestObj;
            m_OrderDetailDataBind.Clear();
            _manager.DataBinding = m_OrderDetailDataBind;
            _manager.RequestType = this.m_sRequestType;
            _manager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
            if ( OperationCompleted != null )
            {
              OperationCompleted( _manager, "MF Holding Detail Query" );
            }
          }
          if ( CacheManager.CacheManager.UIManagerForm.InvokeRequired )
          {
            CacheManager.CacheManager.UIManagerForm.Invoke( ( MethodInvoker )
              delegate()
              {
                _objHoldingDetail.ShowDialog( CacheManager.CacheManager.UIManagerForm );
              } );
          }
          else
          {
            _objHoldingDetail.ShowDialog( CacheManager.CacheManager.UIManagerForm );
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// Passes the holding detail window's request straight on to the host through
    /// OnHistoryRequestRaised.
    /// </summary>
    private void ObjHoldingDetail_OperationCompleted(
      BaseObject Item,
      string Type)
    {
      if (OnHistoryRequestRaised != null)
      {
        OnHistoryRequestRaised(Item, Type);
      }
    }

    /// <summary>
    /// Sends a detail query for one MF order and shows a modal MFDetailBook window bound to
    /// m_OrderDetailDataBind. Does nothing for a null order.
    /// </summary>
    public void CreateMFDetail(OrdersDetail ObjIPOOrderDetail)
    {
      try
      {
        InvOrders orderdetail = ( InvOrders ) this.m_RequestObj;
        if ( ObjIPOOrderDetail != null )
        {
          UIManagerTransactions _manager = null;
          orderdetail.QueryType = "D";
          orderdetail.DescriptionRequiredFlag = "Y";
          orderdetail.OrderCode = ObjIPOOrderDetail.OrderCode;
          orderdetail.ClientID = ObjIPOOrderDetail.UserCode;
          orderdetail.CIFFCode = "MF";
          orderdetail.fenbeNorUniqueSymbol = "  ";
          orderdetail.FundLength = 2;
          orderdetail.FundValue = "  ";
          orderdetail.SchemeLength = 0;
          orderdetail.SchemeValue = "";
          orderdetail.StartDate = 0;
          orderdetail.EndDate = 0;
          orderdetail.IPOStatus = "1";
          orderdetail.DPID = "";
          orderdetail.DPAccountNo = "";
          orderdetail.MkiNo = 0;
          orderdetail.LastTransactionDate = 0;
          orderdetail.LastTransactionTime = 0;
          orderdetail.ExchangeRefNo = " ";
          orderdetail.IpoMfModel = "1";
          orderdetail.ClientType = "1";
          orderdetail.ZeroHoldFlag = " ";
          // The exchange is read from the cached selection rather than the parameter. The
          // double-click path passes that same cached item.
          orderdetail.ExDestination = CacheManager.CacheManager.IPOOrderBookSelectedItem.ExDestination;
          orderdetail.SettlementType = "P";
          orderdetail.APITopic = "IPOQRYRQ";
          BindingList<BaseObject> _moDbind = new BindingList<BaseObject>();
          _manager = new UIManagerTransactions();
          MFDetailBook _initMFDetail =
           new MFDetailBook(m_OrderDetailDataBind, _manager.RequestObject);
          TxForm _mfOrderDetail = new TxForm();
          _mfOrderDetail.Controls.Add(_initMFDetail);
          // The window takes the detail control's designed size before the control is docked to
          // fill it.
          _mfOrderDetail.Size = _initMFDetail.Size;
          _initMFDetail.Dock = System.Windows.Forms.DockStyle.Fill;
          _mfOrderDetail.KeyPreview = true;
          _mfOrderDetail.KeyUp -= new KeyEventHandler(OrderBookSelection_KeyUp);
          _mfOrderDetail.KeyUp += new KeyEventHandler(OrderBookSelection_KeyUp);
          _mfOrderDetail.FormBorderStyle = FormBorderStyle.Sizable;
          _mfOrderDetail.MinimizeBox = false;
          _mfOrderDetail.MaximizeBox = false;
          _mfOrderDetail.StartPosition = FormStartPosition.CenterScreen;
          _mfOrderDetail.ShowInTaskbar = false;
          _mfOrderDetail.Text = "MF Order Details";
          if ( ProcessCompleted != null )
          {
            // The request object is the one just rewritten above, so this query carries the MF
            // values set in this method.
            _manager.RequestObject = m_RequestObj;
            m_OrderDetailDataBind.Clear();
            _manager.DataBinding = m_OrderDetailDataBind;
            _manager.RequestType = this.m_sRequestType;
            _manager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
            if ( OperationCompleted != null )
            {
              OperationCompleted( _manager, "MF Detail Query" );
            }
          }
          if ( CacheManager.CacheManager.UIManagerForm.InvokeRequired )
          {
            CacheManager.CacheManager.UIManagerForm.Invoke( ( MethodInvoker )
              delegate()
              {
                _mfOrderDetail.ShowDialog( CacheManager.CacheManager.UIManagerForm );
              } );
          }
          else
          {
            _mfOrderDetail.ShowDialog( CacheManager.CacheManager.UIManagerForm );
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// Passes the IPO order detail window's request on through OnHistoryRequestRaised.
    /// </summary>
    private void IPOOrderHistory_OperationCompleted(
      BaseObject Item,
      string Type)
    {
      if (OnHistoryRequestRaised != null)
      {
        OnHistoryRequestRaised(Item, Type);
      }
    }

    /// <summary>
    /// Shared Escape handler of every popup window opened here. The sender is the form, and
    /// ApplicationFocus decides how it closes and where focus goes.
    /// </summary>
    private void OrderBookSelection_KeyUp(
      object sender,
      KeyEventArgs e)
    {
      try
      {
        if (sender != null && e.KeyCode == Keys.Escape)
        {
          ApplicationFocus.ProcessFormClosureFocus(sender);
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// IPO header Refresh. Clears the grid's rows and asks the host, through ProcessCompleted, to
    /// refill m_DataBind using the IPO header's request object.
    /// </summary>
    private void RefreshClicked(object sender, EventArgs e)
    {
      if (ProcessCompleted != null)
      {
        UIManagerTransactions _troderbook = new UIManagerTransactions();
        _troderbook.RequestObject = this.orderBookHeader1.RequestObject;
        m_DataBind.Clear();
        _troderbook.DataBinding = m_DataBind;
        _troderbook.RequestType = this.m_sRequestType;
        _troderbook.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
        //Send messages to Process Queue
        ProcessCompleted(_troderbook, new System.ComponentModel.ProgressChangedEventArgs((int)orderBookHeader1.RequestObjectType, new object()));
      }
    }

    #region IWidget Members

    /// <summary>
    /// SaveGridLayout: It is used to save the Grid Layout.
    /// </summary>
    public void SaveGridLayout()
    {
      try
      {
        // The layout folder is created on first save. The file name is appended directly, so
        // GetActiveWSLayoutPath must end with a separator.
        if (!System.IO.Directory.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath))
        {
          System.IO.Directory.CreateDirectory(CacheManager.CacheManager.GetActiveWSLayoutPath);
        }
        // Writes the current grid layout, which RestoreLayouts reads back through
        // GetLayoutFileName the next time the book is created.
        this.grdTransactions.SaveLayout(CacheManager.CacheManager.GetActiveWSLayoutPath + _gridLayoutFile);
        //Only to enable save button when pane settings changed
        grdTransactions.LayoutChanged = false;
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// RestoreDefaultGridLayout: Deletes the saved grid layout and closes the hosting dock panel.
    /// </summary>
    public void RestoreDefaultGridLayout()
    {
      try
      {
        if (System.IO.File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + _gridLayoutFile))
        {
          System.IO.File.Delete(CacheManager.CacheManager.GetActiveWSLayoutPath + _gridLayoutFile);
        }
        // The saved file is deleted and the hosting dock panel is closed, which is how the default
        // layout comes back. The panel is closed only when the grandparent is exactly a DockPanel.
        if (this.Parent.Parent != null)
        {
          if (this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
          {
            ((DevExpress.XtraBars.Docking.DockPanel)this.Parent.Parent).Close();
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// IWidgetClassName: It  return the IWidget Class Name.
    /// </summary>
    public string WidgetClassName
    {
      get { return m_sRequestType; }
    }

    /// <summary>
    /// IWidgetClassUsymbol: Return IWidget class Unique Symbol.
    /// </summary>
    public string WidgetClassUSymbol
    {
      get { return string.Empty; }
    }

    /// <summary>
    /// RestoreIDefaultGridLayout: To Restore Default Layout
    /// </summary>
    public void RestoreIDefaultGridLayout()
    {
      RestoreDefaultGridLayout();
    }

    /// <summary>
    /// SaveIGridLayout: To Save Grid Layout
    /// </summary>
    public void SaveIGridLayout()
    {
      SaveGridLayout();
    }

    public string UIMode { get; set; }

    public string SyncLink { get; set; }

    /// <summary>
    /// ShowGridLayoutContextMenu: To Show Grid Layout ContextMenu, return true
    /// </summary>
    public bool ShowGridLayoutContextMenu
    {
      // The grid layout context menu is always offered for these books.
      get { return true; }
    }

    /// <summary>
    /// ResetData: Method to Clear Bindings.
    /// </summary>
    public void ResetData()
    {
      // The rows are cleared first. If the layout was changed, the user either saves it, or
      // discards the change and the saved layout is restored.
      m_DataBind.Clear();
      if (this.grdTransactions.LayoutChanged)
      {
        if ( DevExpress.XtraEditors.XtraMessageBox.Show( CacheManager.CacheManager.UIManagerForm,
          "Layout Changed Do you want to save the current layout",
          "Warning",
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Warning ) == DialogResult.Yes )
        {
          SaveGridLayout();
        }
        else
        {
          this.grdTransactions.LayoutChanged = false;
          // RestoreLayouts also re-applies the grid settings, clears LayoutChanged and refocuses
          // the grid.
          RestoreLayouts();
        }
      }
    }

    /// <summary>
    /// InitializeControl: Used for retaining the Investor Id in InvDashBoard.
    /// </summary>
    public void InitializeControl()
    {
      // The IPO book keeps its investor code in the IPO header combo. Every other book uses the MF
      // header's investor field.
      if (RequestType == "MNU_IPOORDERBOOK")
      {
        CacheManager.CacheManager.ProcessRetainInvesterCode(this.orderBookHeader1.InvesterCombo);
      }
      else
      {
        CacheManager.CacheManager.ProcessRetainInvesterCode(this.objMFOrderBookHeader.Investor);
      }
    }

    #endregion

    /// <summary>
    /// Handles the Modify and Cancel icon clicks for the MF order, MF systematic and IPO books. The
    /// selected row is cached first, then the clicked cell's image Tag picks the action.
    /// </summary>
    private void grdTransactions_MouseClick( object sender, MouseEventArgs e )
    {
      try
      {
        // Both selection caches are cleared on every click. They are filled again only from the
        // selected row of the active book, so a click on empty space leaves them null.
        CacheManager.CacheManager.IPOOrderBookSelectedItem = null;
        CacheManager.CacheManager.SystematicBookSelectedItem = null;
        if (RequestType == "MNU_MFORDERBOOK")
        {
          Row _currentRow = this.grdTransactions.HitTests.RowTest(e.Location);
          Cell _currentCell = this.grdTransactions.HitTests.CellTest(e.Location);
          // The selection is copied into a list so its first row can be read. The cache is set
          // only when that row carries a data object.
          if (_currentRow != null)
          {
            List<Row> _selectedRows =
              new List<Row>(this.grdTransactions.Selection);
            if ( _selectedRows.Count > 0 )
            {
              if (_selectedRows[0].DataObject !=  null)
              {
                CacheManager.CacheManager.IPOOrderBookSelectedItem =
                ( OrdersDetail )_selectedRows[0].DataObject;
              }
            }
          }
          if (_currentCell != null && _currentRow !=  null)
          {
            // Clicks are routed by the Tag placed on the cell image in GetImage. "M" means modify
            // and "C" means cancel; cells without an image do nothing.
            if ( _currentCell.Image !=  null && _currentCell.Image.Tag != null)
            {
              if (_currentCell.Image.Tag.Equals("M"))
              {
                // A modify opens the MF modify window. The modify request itself goes out later
                // through ObjMFOrderModify_OnOperationCompleted.
                this.CreateMFOrderModify();
              }
              else if (_currentCell.Image.Tag.Equals("C"))
              {
                DialogResult _result =
                XtraMessageBox.Show(
                      CacheManager.CacheManager.UIManagerForm,
                      "Are you sure to Cancel this Order", "Warning",
                      MessageBoxButtons.OKCancel,
                      MessageBoxIcon.Warning );
                // Anything but OK leaves the order untouched.
                if ( _result == DialogResult.OK )
                {
                  UIManagerTransactions _manager = null;
                  InvestMaster _investMaster = new InvestMaster();
                  _investMaster.OrdersInfo.ClientID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
                  _investMaster.OrdersInfo.ExDestination = CacheManager.CacheManager.IPOOrderBookSelectedItem.ExDestination;
                  // The order code is sent as the fund value, and its length becomes FundLength,
                  // so a 10-character code gives 10.
                  _investMaster.OrdersInfo.FundLength = short.Parse(CacheManager.CacheManager.IPOOrderBookSelectedItem.OrderCode.Length.ToString());
                  _investMaster.OrdersInfo.FundValue = CacheManager.CacheManager.IPOOrderBookSelectedItem.OrderCode;
                  _investMaster.OrdersInfo.Side = "C";
                  _investMaster.OrdersInfo.CIFFCode = "MF";
                  _investMaster.OrdersInfo.Currency = "INR";
                  _investMaster.OrdersInfo.SettlementType = "P";
                  _investMaster.OrdersInfo.BidderType = "F";
                  _investMaster.OrdersInfo.ClientAppType = "BR";
                  // The defaults set here ("C", "P", "6") are for an ordinary order, and the SIP
                  // check below replaces three of them.
                  _investMaster.OrdersInfo.PaymentMode = "6";
                  _investMaster.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "G";
                  _investMaster.OrdersInfo.MFAmount = CacheManager.CacheManager.IPOOrderBookSelectedItem.MFAmount;
                  _investMaster.OrdersInfo.MFUnits = CacheManager.CacheManager.IPOOrderBookSelectedItem.MFUnits;
                  if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
                  {
                    // A SIP order is cancelled with side "E", settlement "D" and payment mode "2"
                    // in place of the defaults "C", "P" and "6" set above.
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SIP")
                    {
                      _investMaster.OrdersInfo.Side = "E";
                      _investMaster.OrdersInfo.SettlementType = "D";
                      _investMaster.OrdersInfo.PaymentMode = "2";
                    }
                  }
                  // The order's Side is copied into APIVersion, and the scheme value is copied
                  // into Bids.
                  _investMaster.OrdersInfo.APIVersion = CacheManager.CacheManager.IPOOrderBookSelectedItem.Side;
                  _investMaster.OrdersInfo.Bids = CacheManager.CacheManager.IPOOrderBookSelectedItem.SchemeValue;
                  // The cancel message is built and the request raised only while both
                  // ProcessCompleted and OperationCompleted have subscribers. Otherwise the
                  // confirmed cancel is dropped silently.
                  if (ProcessCompleted != null)
                  {
                    _manager = new UIManagerTransactions();
                    _manager.RequestObject = _investMaster;
                    _manager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();         
                    string messageName = null;
                    if (OperationCompleted != null)
                    {
                      messageName = "MFORDQ_CAN";
                      // The "MFORDQ_CAN" message is built from the filled OrdersInfo before the
                      // host receives the manager.
                      MessageBuilder.MFMessageConstruction(messageName, MessageType.STD, _investMaster.OrdersInfo);
                      OperationCompleted(_manager, "MF OrderCancel");
                    }
                  } 
                }
              }
            }
          }
        }
        else if (RequestType == "MNU_MFSYSTEMATICORDERBOOK")
        {
          Row _currentRow = this.grdTransactions.HitTests.RowTest(e.Location);
          Cell _currentCell = this.grdTransactions.HitTests.CellTest(e.Location);
          if (_currentRow != null)
          {
            List<Row> _selectedRows =
              new List<Row>(this.grdTransactions.Selection);
            if ( _selectedRows.Count > 0 )
            {
              if (_selectedRows[ 0 ].DataObject != null)
              {
                CacheManager.CacheManager.SystematicBookSelectedItem =
                 ( SystematicOrders ) _selectedRows[ 0 ].DataObject;
              }

            }
          }
          if (_currentCell != null && _currentRow!=null)
          {
            if ( _currentCell.Image != null && _currentCell.Image.Tag != null)
            {
              if (_currentCell.Image.Tag.Equals("M"))
              {
                // For a systematic modify, the investor text from the header is passed to the
                // modify window through the selected item's APIVersion.
                CacheManager.CacheManager.SystematicBookSelectedItem.APIVersion =
                  this.objMFOrderBookHeader.Investor.Text;
                // The systematic modify reuses the MF modify window under its own title.
                this.CreateMFOrderModify("MF Systematic Order Modify and Cancel");
              }
              // The warning states that all subsequent orders of the schedule are cancelled, and
              // only OK continues.
              if ( _currentCell.Image.Tag.Equals( "C" ) )
              {
                DialogResult _result =
                XtraMessageBox.Show(
                      CacheManager.CacheManager.UIManagerForm,
                      "This option will cancel all the Subsequent Orders! Would you like to proceed?", "Warning",
                      MessageBoxButtons.OKCancel,
                      MessageBoxIcon.Warning );
                if ( _result == DialogResult.OK )
                {
                  // Systematic order cancel goes on the query topic; the query type marks it
                  InvOrders orderdetail = new InvOrders();
                  // Query type "J" on the IPOQRYRQ topic marks this request as a systematic order
                  // cancel.
                  orderdetail.QueryType = "J";
                  orderdetail.DescriptionRequiredFlag = "Y";
                  // The systematic transaction number is sent in the OrderCode field.
                  orderdetail.OrderCode = CacheManager.CacheManager.SystematicBookSelectedItem.SystmaticTxnNo;
                  orderdetail.ClientID = this.objMFOrderBookHeader.Investor.Text;
                  orderdetail.CIFFCode = "MF";
                  orderdetail.fenbeNorUniqueSymbol = "  ";
                  orderdetail.FundLength = 1;
                  orderdetail.FundValue = "  ";
                  orderdetail.SchemeLength = 0;
                  orderdetail.SchemeValue = "";
                  orderdetail.IPOStatus = " ";
                  orderdetail.DPID = "";
                  orderdetail.DPAccountNo = "";
                  orderdetail.MkiNo = 0;
                  orderdetail.LastTransactionDate = 0;
                  orderdetail.LastTransactionTime = 0;
                  orderdetail.ExchangeRefNo = "";
                  orderdetail.IpoMfModel = "N";
                  orderdetail.ClientType = "N";
                  orderdetail.ZeroHoldFlag = " ";
                  orderdetail.ExDestination = "ALL";
                  orderdetail.ClientType = "N";
                  orderdetail.SettlementType = " ";
                  orderdetail.APITopic = "IPOQRYRQ";
                  orderdetail.StartDate = 0;
                  orderdetail.EndDate = 0;
                  UIManagerTransactions _manager = null;
                  if (ProcessCompleted != null)
                  {
                    _manager = new UIManagerTransactions();
                    // This request has no DataBinding or RequestType set, so no list is given for
                    // a reply to fill.
                    _manager.RequestObject = orderdetail;
                    _manager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();           
                    if ( OperationCompleted != null )
                    {
                      OperationCompleted( _manager, "MF SysOrderCancel" );
                    }
                  }
                }
              }
            }
          }
        }  
        // This block is a separate if, but a book can match only one of the three names, so at
        // most one block runs per click.
        if (RequestType == "MNU_IPOORDERBOOK")
        {
          this._ipoModifyRequested = false;
          // Resetting the mode and the modify flag on every click means an icon click starts a
          // fresh modify or cancel, and a click anywhere else cancels a pending modify.
          CacheManager.CacheManager.IpoOrderBookMode = null;
          Row _currentRow = this.grdTransactions.HitTests.RowTest(e.Location);
          Cell _currentCell = this.grdTransactions.HitTests.CellTest(e.Location);
          if (_currentRow != null)
          {
            List<Row> _selectedRows =
              new List<Row>( this.grdTransactions.Selection );
            if ( _selectedRows.Count > 0 )
            {
              if (_selectedRows[ 0 ].DataObject != null)
              {
                CacheManager.CacheManager.IPOOrderBookSelectedItem =
                 ( OrdersDetail ) _selectedRows[ 0 ].DataObject;
              }
            }
            if (_currentCell != null && _currentRow != null)
            {
              if ( _currentCell.Image != null && _currentCell.Image.Tag != null )
              {
                if (_currentCell.Image.Tag.Equals("M"))
                {
                  // IpoOrderBookMode records whether the modify or the cancel path was taken, and
                  // it is reset to null on every click in the IPO book.
                  CacheManager.CacheManager.IpoOrderBookMode = "M"; // Modify
                  this.CreateIPOOrderModify();
                }
                else if (_currentCell.Image.Tag.Equals("C"))
                {
                  CacheManager.CacheManager.IpoOrderBookMode = "C"; // Cancel
                  this.CreateIPOOrderCancel();
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// CreateIPOOrderCancel: To Process the IPO Order Cancellation.
    /// </summary>
    private void CreateIPOOrderCancel()
    {
      try
      {
        this.ShowIPOOrderCancel();
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// CreateIPOOrderModify: To Process IPO Order Modify.
    /// </summary>
    private void CreateIPOOrderModify()
    {
      try
      {
        this.ValidateIPOOrderModify();
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError( ex.ToString() );
      }
    }

    /// <summary>
    /// ObjIPOOrderModify_OperationCompleted: To catch the 
    /// Order Modify Event Completed
    /// </summary>
    /// <param name="Item">BaseObject Item object</param>
    /// <param name="Type">Type of the Operation</param>
    private void ObjIPOOrderModify_OperationCompleted(
        BaseObject Item,
        string Type)
    {
      try
      {
        UIManagerTransactions _bookOrderObj = ( UIManagerTransactions ) Item;
        InvestMaster _investMaster =
          ( InvestMaster ) _bookOrderObj.RequestObject;
        if ( ProcessCompleted != null )
        {
          if ( OperationCompleted != null )
          {
            OperationCompleted( Item, "Send IPO Order" );
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// ValidateIPOOrderModify: This method is used to Validate the Order 
    /// IPO Modify Detail.
    /// </summary>
    private void ValidateIPOOrderModify()
    {
      InstrumentMaster _instrumentMaster = null;
      InvestMaster _investMaster = new InvestMaster();
      _investMaster.OrdersInfo.DescriptionRequiredFlag = " ";
      _investMaster.OrdersInfo.ClientID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
      _investMaster.OrdersInfo.InvestorID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
      _investMaster.OrdersInfo.ClientName = "  ";
      _investMaster.OrdersInfo.NoOfOrderLegs = 0;
      _investMaster.OrdersInfo.IpoMfUniqueSymbol = CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol;
      // Symbol, series, CIFF code and exchange are filled only when the instrument master holds
      // the order's symbol. If it does not, those fields keep whatever InvestMaster starts with.
      if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol))
      {
        _instrumentMaster = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];
      }
      if (_instrumentMaster != null)
      {
        _investMaster.OrdersInfo.Symbol = _instrumentMaster.IPOStockInfo.IPOSymbol;
        _investMaster.OrdersInfo.Series = _instrumentMaster.IPOStockInfo.Series_Group;
        _investMaster.OrdersInfo.CIFFCode = "IPO";
        _investMaster.OrdersInfo.ExDestination = _instrumentMaster.IPOStockInfo.Exchange;
      }
      // Side "9" is the side code this check is sent with.
      _investMaster.OrdersInfo.Side = "9";
      // ApplicationNO is used both through ToString and directly with Substring.
      string appNum = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.ToString();
      // An application number that starts with two letters is split into prefix and number, so
      // "AB12345" gives "AB" and "12345". Otherwise the prefix is two spaces and the whole value
      // goes in ApplicationNumber.
      if (System.Text.RegularExpressions.Regex.IsMatch(appNum, "^[a-zA-Z]{2}.*"))
      {
        _investMaster.OrdersInfo.AppNoPrefix = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.Substring(0, 2);
        _investMaster.OrdersInfo.ApplicationNumber = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.Substring(2);
      }
      else
      {
        _investMaster.OrdersInfo.AppNoPrefix = "  ";
        _investMaster.OrdersInfo.ApplicationNumber = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.ToString();
      }
      _investMaster.OrdersInfo.BidTypeorDividentReinvestFlag = "F";
      _investMaster.OrdersInfo.Currency = "INR";
      _investMaster.OrdersInfo.FundLength = 50;
      _investMaster.OrdersInfo.FundValue = CacheManager.CacheManager.IPOOrderBookSelectedItem.FundValue;
      _investMaster.OrdersInfo.SchemeLength = 2;
      _investMaster.OrdersInfo.SchemeValue = "  ";
      _investMaster.OrdersInfo.IpoMfUniqueSymbolforSwitchto = "";
      _investMaster.OrdersInfo.NewSchemeLength = 2;
      _investMaster.OrdersInfo.NewSchemeValue = "  ";
      _investMaster.OrdersInfo.MFUnits = 0;
      _investMaster.OrdersInfo.MFAmount = 0;
      _investMaster.OrdersInfo.MfAccNo = "  ";
      _investMaster.OrdersInfo.BidderType = "  ";
      _investMaster.OrdersInfo.InvestorTaxStatus = "  ";
      _investMaster.OrdersInfo.PANNumber = "  ";
      _investMaster.OrdersInfo.PaymentMode = "6";
      _investMaster.OrdersInfo.ClientAppType = "BR";
      _investMaster.OrdersInfo.AddnlInfoAvalorMFInfoAvail = " ";
      _investMaster.OrdersInfo.TransactDate = 0;
      _investMaster.OrdersInfo.Transacttime = 0;
      _investMaster.OrdersInfo.MapInId = "  ";
      _investMaster.OrdersInfo.PhoneNo = "  ";
      _investMaster.OrdersInfo.MFToAccNo = "";
      _investMaster.OrdersInfo.PartPaymentAvilFlag = " ";
      _investMaster.OrdersInfo.PartPaymentAmt = 0;
      _investMaster.OrdersInfo.APITopic = "ISVALIDIPO";
      if (ProcessCompleted != null)
      {
        UIManagerTransactions _manager = null;
        BindingList<BaseObject> _orderDetailBind = new BindingList<BaseObject>();
        _manager = new UIManagerTransactions();
        _manager.RequestObject = _investMaster;
        _orderDetailBind.Clear();
        _manager.DataBinding = _orderDetailBind;
        _manager.RequestType = this.m_sRequestType;
        _manager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
        // The flag is set before the event is raised, so a handler that answers at once still
        // finds it set. It stays false when the request cannot be raised.
        this._ipoModifyRequested = true;
        if (OperationCompleted != null)
        {
          OperationCompleted(_manager, "INVESTER_DETAIL_INFO");
        }
      }
    }

    /// <summary>
    /// CacheManager_ServerDataRecived: Method to Catch 
    /// CacheManger Data Recived Events.
    /// </summary>
    /// <param name="Data">BaseObject Data</param>
    /// <param name="Topic">Topic that relates to data</param>
    /// <param name="UID">UID that relates to the Data</param>
    void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
    {
      // UID selects the operation group, and Topic selects the step within it. Events with a null
      // UID or Topic are ignored.
      try
      {
        if (UID != null)
        {
          #region IPOOPERATIONS
          if (UID == "IPOOPERATIONS")
          {
            if (Topic != null)
            {
              if (Topic == "IPOORDP" && this._ipoModifyRequested)
              {
                // Modify is a two-step exchange. The book that sent the check (its flag set) sends
                // the order detail query on IPOORDP; other open books leave it. A later
                // IPOSHOWMODIFY opens the modify window only while the flag is still set, and
                // then clears it, so one request opens at most one window.
                // The server data event can be raised off the UI thread, so the request and the
                // window creation are marshalled onto this control's thread.
                if (this.InvokeRequired == true)
                {
                  // Invoke blocks the calling thread until the UI thread has run the step, so the
                  // flag check and the request happen in order.
                  this.Invoke(new InvokeProcessCallback(SendIPOOrderModifyRequest));
                }
                else
                {
                  SendIPOOrderModifyRequest();
                }
              }
              else if (Topic == "IPOSHOWMODIFY")
              {
                // Grid clicks and double-clicks reset _ipoModifyRequested to false. An
                // IPOSHOWMODIFY that arrives after the user has moved on therefore opens nothing.
                if (this._ipoModifyRequested)
                {
                  this._ipoModifyRequested = false;
                  if (this.InvokeRequired == true)
                  {
                    this.Invoke(new InvokeProcessCallback(ShowIPOOrderModify));
                  }
                  else
                  {
                    ShowIPOOrderModify();
                  }
                }
              }
            }
          }
          #endregion
          #region MFHOLDOPERATIONS
          else if (UID == "MFHOLDOPERATIONS")
          {
            if (Topic != null)
            {
              if (Topic == "MFHOLDING")
              {
                // A holding data notification repaints only the summary column of the first
                // header. The total is recalculated in PaintColumnCaption.
                Dapfor.Net.Ui.Column _column =
                  this.grdTransactions.Headers[0][ this.SummField ];
                if (_column != null)
                {
                  _column.Invalidate();
                }
              }
            }
          }
          #endregion
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// SendIPOOrderModifyRequest: To Process the IPO Order Modify Request.
    /// </summary>
    private void SendIPOOrderModifyRequest()
    {
      try
      {
        if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
        {
          InvOrders orderdetail = new InvOrders();
          orderdetail.QueryType = "D";
          orderdetail.DescriptionRequiredFlag = "Y";
          orderdetail.OrderCode = CacheManager.CacheManager.IPOOrderBookSelectedItem.OrderCode;
          orderdetail.ClientID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
          orderdetail.CIFFCode = "IPO";
          orderdetail.fenbeNorUniqueSymbol = "  ";
          orderdetail.FundLength = 2;
          orderdetail.FundValue = "  ";
          orderdetail.SchemeLength = 0;
          orderdetail.SchemeValue = "";
          orderdetail.StartDate = 0;
          orderdetail.EndDate = 0;
          orderdetail.IPOStatus = " ";
          orderdetail.DPID = "";
          orderdetail.DPAccountNo = "";
          orderdetail.MkiNo = 0;
          orderdetail.LastTransactionDate = 0;
          orderdetail.LastTransactionTime = 0;
          orderdetail.ExchangeRefNo = "  ";
          orderdetail.IpoMfModel = "1";
          orderdetail.ClientType = "1";
          orderdetail.ZeroHoldFlag = " ";
          orderdetail.ExDestination = "ALL";
          orderdetail.SettlementType = " ";
          orderdetail.APITopic = "IPOQRYRQ";
          UIManagerTransactions _manager = new UIManagerTransactions();
          if (ProcessCompleted != null)
          {
            _manager.RequestObject = orderdetail;
            // Each modify request gets a fresh list, which ShowIPOOrderModify later binds to the
            // window. Rows from an earlier request never show up in a newer modify window.
            this._ipoModifyDetailDataBind = new BindingList<BaseObject>();
            _manager.DataBinding = this._ipoModifyDetailDataBind;
            _manager.RequestType = this.m_sRequestType;
            _manager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
            if (OperationCompleted != null)
            {
              OperationCompleted(_manager, "MF Detail Query");
            }
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// ShowIPOOrderModify: To Show the IPO Order Modify Window
    /// </summary>
    private void ShowIPOOrderModify()
    {
      try
      {
        if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
        {
          IPOOrderModifyDetails _objIPOModify =
            new IPOOrderModifyDetails(this._ipoModifyDetailDataBind, null);
          TxForm _ipoOrderModifyDet = new TxForm();
          _ipoOrderModifyDet.Controls.Add(_objIPOModify);
          _ipoOrderModifyDet.Size = _objIPOModify.Size;
          _ipoOrderModifyDet.KeyPreview = true;
          _ipoOrderModifyDet.KeyUp -= new KeyEventHandler(OrderBookSelection_KeyUp);
          _ipoOrderModifyDet.KeyUp += new KeyEventHandler(OrderBookSelection_KeyUp);
          _objIPOModify.Dock = DockStyle.Fill;
          _objIPOModify.OperationCompleted -= new OperationCompeled(ObjIPOOrderModify_OperationCompleted);
          _objIPOModify.OperationCompleted += new OperationCompeled(ObjIPOOrderModify_OperationCompleted);
          _ipoOrderModifyDet.FormBorderStyle = FormBorderStyle.Sizable;
          _ipoOrderModifyDet.MinimizeBox = false;
          _ipoOrderModifyDet.MaximizeBox = false;
          _ipoOrderModifyDet.StartPosition = FormStartPosition.CenterScreen;
          _ipoOrderModifyDet.ShowInTaskbar = false;
          _ipoOrderModifyDet.Text = "IPO Order Modification";
          if (CacheManager.CacheManager.UIManagerForm.InvokeRequired == true)
          {
            CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)delegate
                                                             {
                                                               _ipoOrderModifyDet.Show(
                                                                 CacheManager.CacheManager.UIManagerForm);
                                                             });
          }
          else
          {
            _ipoOrderModifyDet.Show(CacheManager.CacheManager.UIManagerForm);
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// ShowIPOOrderCancel: To Process the IPO Order Cancel
    /// </summary>
    private void ShowIPOOrderCancel()
    {
      // Sends the order detail query and opens the cancellation window bound to the list that the
      // reply fills.
      try
      {
        InvOrders orderdetail = new InvOrders();
        orderdetail.QueryType = "D";
        orderdetail.DescriptionRequiredFlag = "Y";
        orderdetail.OrderCode = CacheManager.CacheManager.IPOOrderBookSelectedItem.OrderCode;
        orderdetail.ClientID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
        orderdetail.CIFFCode = "IPO";
        orderdetail.fenbeNorUniqueSymbol = "  ";
        orderdetail.FundLength = 2;
        orderdetail.FundValue = "  ";
        orderdetail.SchemeLength = 0;
        orderdetail.SchemeValue = "";
        orderdetail.StartDate = 0;
        orderdetail.EndDate = 0;
        orderdetail.IPOStatus = " ";
        orderdetail.DPID = "";
        orderdetail.DPAccountNo = "";
        orderdetail.MkiNo = 0;
        orderdetail.LastTransactionDate = 0;
        orderdetail.LastTransactionTime = 0;
        orderdetail.ExchangeRefNo = "  ";
        orderdetail.IpoMfModel = "1";
        orderdetail.ClientType = "1";
        orderdetail.ZeroHoldFlag = " ";
        orderdetail.ExDestination = "ALL";
        orderdetail.SettlementType = " ";
        orderdetail.APITopic = "IPOQRYRQ";
        BindingList<BaseObject> _moDbind =
          new BindingList<BaseObject>();
        UIManagerTransactions _manager =
          new UIManagerTransactions();
        // The control receives the manager's RequestObject before it is set to the query below,
        // together with a new list that the query's reply fills.
        IPOOrderModifyDetails _objIPOModify =
          new IPOOrderModifyDetails(_moDbind, _manager.RequestObject);
        TxForm _ipoOrderModifyDet = new TxForm();
        _ipoOrderModifyDet.Controls.Add(_objIPOModify);
        _ipoOrderModifyDet.Size = _objIPOModify.Size;
        _ipoOrderModifyDet.KeyPreview = true;
        _ipoOrderModifyDet.KeyUp -= new KeyEventHandler(OrderBookSelection_KeyUp);
        _ipoOrderModifyDet.KeyUp += new KeyEventHandler(OrderBookSelection_KeyUp);
        _objIPOModify.Dock = DockStyle.Fill;
        _objIPOModify.OperationCompleted -= new OperationCompeled(ObjIPOOrderModify_OperationCompleted);
        _objIPOModify.OperationCompleted += new OperationCompeled(ObjIPOOrderModify_OperationCompleted);
        _ipoOrderModifyDet.FormBorderStyle = FormBorderStyle.Sizable;
        _ipoOrderModifyDet.MinimizeBox = false;
        _ipoOrderModifyDet.MaximizeBox = false;
        _ipoOrderModifyDet.StartPosition = FormStartPosition.CenterScreen;
        _ipoOrderModifyDet.ShowInTaskbar = false;
        _ipoOrderModifyDet.Text = "IPO Order Cancellation";
        if (ProcessCompleted != null)
        {
          _manager.RequestObject = orderdetail;
          _manager.DataBinding = _moDbind;
          _manager.RequestType = this.m_sRequestType;
          _manager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
          if (OperationCompleted != null)
          {
            OperationCompleted(_manager, "MF Detail Query");
          }
        }
        if (CacheManager.CacheManager.UIManagerForm.InvokeRequired == true)
        {
          CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)delegate
                                                           {
                                                             _ipoOrderModifyDet.Show(
                                                               CacheManager.CacheManager.UIManagerForm);
                                                           });
        }
        else
        {
          _ipoOrderModifyDet.Show(CacheManager.CacheManager.UIManagerForm);
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    private void m_IPOOrderModOrderBind_ListChanged(
      object sender,
      ListChangedEventArgs e)
    {
      
    }

    /// <summary>
    /// A null title gives the default MF modify and cancel caption.
    /// </summary>
    public void CreateMFOrderModify(string title = null)
    {
      try
      {
        MFOrderModify _objMFModify = new MFOrderModify();
        TxForm _MFOrderModifyDet = new TxForm();
        _MFOrderModifyDet.Controls.Add(_objMFModify);
        _MFOrderModifyDet.Size = _objMFModify.Size;
        _MFOrderModifyDet.KeyPreview = true;
        _MFOrderModifyDet.KeyUp -= new KeyEventHandler(OrderBookSelection_KeyUp);
        _MFOrderModifyDet.KeyUp += new KeyEventHandler(OrderBookSelection_KeyUp);
        _objMFModify.Dock = DockStyle.Fill;
        _objMFModify.OnOperationCompleted -=
          new OperationCompeled(ObjMFOrderModify_OnOperationCompleted);
        _objMFModify.OnOperationCompleted +=
          new OperationCompeled(ObjMFOrderModify_OnOperationCompleted);
        _MFOrderModifyDet.FormBorderStyle = FormBorderStyle.Sizable;
        _MFOrderModifyDet.MinimizeBox = false;
        _MFOrderModifyDet.MaximizeBox = false;
        _MFOrderModifyDet.StartPosition = FormStartPosition.CenterScreen;
        _MFOrderModifyDet.ShowInTaskbar = false;
        if (title == null)
        {
          _MFOrderModifyDet.Text = "MF Order Modify and Cancel";
        }
        else
        {
          _MFOrderModifyDet.Text = title;
        }
        if ( CacheManager.CacheManager.UIManagerForm.InvokeRequired == true )
        {
          CacheManager.CacheManager.UIManagerForm.Invoke( ( MethodInvoker ) delegate
          {
            _MFOrderModifyDet.ShowDialog( CacheManager.CacheManager.UIManagerForm );
          } );
        }
        else
        {
          _MFOrderModifyDet.ShowDialog(CacheManager.CacheManager.UIManagerForm);
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }
    /// <summary>
    /// The MF modify message is built from the returned order info before the modify is passed on.
    /// </summary>
    private void ObjMFOrderModify_OnOperationCompleted(
      BaseObject Item,
      string Type)
    {
      UIManagerTransactions _bookOrderObj = (UIManagerTransactions)Item;
      InvestMaster _investMaster =
        ( InvestMaster ) _bookOrderObj.RequestObject;
      string messageName = null;
      if (ProcessCompleted != null)
      {
        messageName = "MFORDQ_MOD";
        MessageBuilder.MFMessageConstruction(messageName, MessageType.STD, _investMaster.OrdersInfo);
        if (OperationCompleted != null)
        {
          OperationCompleted(Item, "MF OrderModify");
        }
      }
    }

    #region IPersistentWidget Members

    /// <summary>
    /// No internal layout beyond the grid file is kept. Both Save overloads return an empty string
    /// and both Load overloads ignore their arguments.
    /// </summary>
    public string SaveInternalLayout()
    {
      return string.Empty;
    }

    public void LoadInternalLayout(string FileName)
    {
      
    }

    public void LoadInternalLayout(string FileName,params object[] Values)
    {
      
    }

    public string SaveInternalLayout(params object[] Values)
    { return string.Empty;
    }

    #endregion

    /// <summary>
    /// Draws the running total in the lower half of the summary column's caption. All other
    /// captions are left to the default painting.
    /// </summary>
    private void grdTransactions_PaintColumnCaption(
      object sender,
      Dapfor.Net.Ui.PaintColumnCaptionEventArgs e)
    {
      try
      {

        Dapfor.Net.Ui.Grid.GridHitTests _gridHit =
          this.grdTransactions.HitTests;
        // The column is found by hit-testing the bottom-left corner of the caption's visible
        // bounds. When no column is there, nothing extra is drawn.
        Dapfor.Net.Ui.Column _column =
          _gridHit.ColumnTest( new Point( e.VisibleBounds.X,
            e.VisibleBounds.Bottom ) );
        if (_column != null)
        {
          if (_column.Id == this.SummField)
          {
            // Moving the caption text to the top keeps the title clear of the total box drawn in
            // the lower half.
            _column.Appearance.CaptionTextAlignment =
              ContentAlignment.TopCenter;
            // The default caption is painted first and the event is marked handled, so the total
            // box and text are drawn on top of the normal caption.
            e.PaintAll();
            e.Handled = true;
            Rectangle paintRect = e.VirtualBounds;
            // The footer box takes the lower half of the caption, lifted by 3 px and inset 5 px on
            // each side. With the 36 px caption height set in RestoreLayouts, Y moves down 18 - 3
            // = 15 px and the height becomes 18. A 100 px wide caption gives a box at X+5 that is
            // 90 px wide.
            paintRect.Y += (paintRect.Height / 2) - 3;
            paintRect.Height /= 2;

            paintRect.X = paintRect.X + 5;
            paintRect.Width = paintRect.Width - 10;

            Rectangle paintRect2 = e.VirtualBounds;
            // The text rectangle sits 1 px lower than the box and keeps the caption's left edge,
            // with 5 px cut from the right. Because the string is drawn right-aligned, the total
            // ends about 5 px inside the box's right edge.
            paintRect2.Y += (paintRect2.Height / 2) - 2;
            paintRect2.Height /= 2;

            paintRect2.Width = paintRect2.Width - 5;
            using (
              Pen pen = new Pen(_column.Appearance.CaptionColor.ForeColor, 1.0f)
              )
            {
              // Inset alignment keeps the 1 px border inside paintRect, so it does not overlap the
              // neighbouring captions.
              pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
              e.Graphics.DrawRectangle(pen, paintRect);
            }

            // The total is recomputed over every row on each caption paint. That is why the row
            // and server events only invalidate the column.
            double _sumValue = 0;
            _sumValue = GetSummary(_column);
            using (StringFormat format = new StringFormat())
            {
              format.Alignment = StringAlignment.Far;
              // NoWrap keeps a long total on one line. Text that is too wide is cut at the
              // rectangle's left edge rather than wrapping.
              format.FormatFlags = StringFormatFlags.NoWrap;
              using (
                 Brush br = new SolidBrush( _column.Appearance.CaptionColor.ForeColor ) )
              {
                FenbeNor.BaseControls.Controls.TxCustomDataFormat format1 =
                  _column.Format as TxCustomDataFormat;
                if (format1 != null)
                {
                  // A zero total in a BigInt column is drawn as the literal "0" rather than
                  // through QtyFormat. Any other BigInt total uses QtyFormat, and all other
                  // columns use the language number format.
                  if ((format1.DataType == FenbeNorDataTypes.BigInt) &&
                    (_sumValue == 0))
                  {
                    e.Graphics.DrawString( string.Format( "{0}",
                      "0" ), this._summaryFont, br, paintRect2, format );
                  }
                  else if (format1.DataType == FenbeNorDataTypes.BigInt)
                  {
                    e.Graphics.DrawString( string.Format( "{0}",
                      _sumValue.ToString( CacheManager.CacheManager.ActiveLanguage.QtyFormat ) ), this._summaryFont, br, paintRect2, format );
                  }
                  else
                  {
                    e.Graphics.DrawString(string.Format("{0}",
                            _sumValue.ToString(this._sumFormat)),
                    this._summaryFont,
                    br,
                    paintRect2,
                    format);
                  }
                }
                else
                {
                  e.Graphics.DrawString(string.Format("{0}",
                        _sumValue.ToString(this._sumFormat)),
                this._summaryFont,
                br,
                paintRect2,
                format);
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// Sums the column over every row in grdTransactions.Rows. Each double is rounded to 2 decimals
    /// before it is added, so 1.005 + 2.004 sums as 1.0 + 2.0 = 3.0 on the rounded values. Longs
    /// are added only when they are zero or more. Other field types add nothing.
    /// </summary>
    private double GetSummary(Column column)
    {
      double value = 0;
      try
      {
        foreach ( Row row in this.grdTransactions.Rows )
        {
          if (row != null)
          {
            if (row[column.Id].DataField.FieldType.Equals(typeof(Double)))
            {
              // Example: values 10.456 and 5.004 become 10.46 and 5.0, giving 15.46.
              value += Math.Round((double)row[column.Id].Value , 2);
            }
            else if (row[column.Id].DataField.FieldType.Equals(typeof(long)) && ((long)row[column.Id].Value >=0))
            {
              // A long of -5 is skipped, so 7, -5 and 3 total 10.
              value += (long)row[column.Id].Value;
            }
          }
        }
      }
      catch
      {
        
      }
      return value;
    }

    /// <summary>
    /// Called with no argument, it hides the zero-display check and the space around it.
    /// </summary>
    public void ShowZeroFilterCheck(LayoutVisibility _visible = LayoutVisibility.Never)
    {
      this.layoutControlItem3.Visibility = _visible;
      this.emptySpaceItem1.Visibility = _visible;
      this.emptySpaceItem2.Visibility = _visible;
    }

    /// <summary>
    /// "Y" asks the next holding refresh to include zero holdings, and "N" leaves them out.
    /// </summary>
    private void chkDisplayZero_CheckedChanged( object sender, EventArgs e )
    {
      if (this.chkDisplayZero.Checked)
      {
        this._zeroFlag = "Y";
      }
      else
      {
        this._zeroFlag = "N";
      }
    }

    /// <summary>
    /// Keeps only rows whose field equals the value exactly as a double, and the cast throws when
    /// the field is not a double.
    /// </summary>
    private void CreateGridFilter(Dapfor.Net.Ui.Grid _grid, string _field, double _value)
    {
      _grid.Filter =
        new Dapfor.Net.Ui.Filter((Row row) =>
          {
            if ((double)row[_field].Value == _value)
              return true;
            return false;
          });
    }

    /// <summary>
    /// A new delegate for the same target and method compares equal to the one added in
    /// InitControl, so this unsubscribes from the static server event. Without that, the static
    /// event would keep calling this control after disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        CacheManager.CacheManager.ServerDataRecived -=
          new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer set-up. PaintColumnCaption and MouseClick are wired here, so the total and icon
    /// clicks work even when InitControl skips its language-file block, and layoutControlItem1 is
    /// created hidden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.txLayoutControl1 = new TxLayoutControl();
      this.chkDisplayZero = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
      this.grdTransactions = new TxGrid();
      this.objMFOrderBookHeader = new MFTransactionBookHeader();
      this.orderBookHeader1 = new InvOrderBookHeader();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.LayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lcIPOBookHeader = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcMFOrderBookHeader = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
      this.txLayoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkDisplayZero.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdTransactions)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcIPOBookHeader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcMFOrderBookHeader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      this.SuspendLayout();
      // 
      // txLayoutControl1
      // 
      this.txLayoutControl1.AllowCustomizationMenu = false;
      this.txLayoutControl1.Controls.Add(this.chkDisplayZero);
      this.txLayoutControl1.Controls.Add(this.grdTransactions);
      this.txLayoutControl1.Controls.Add(this.objMFOrderBookHeader);
      this.txLayoutControl1.Controls.Add(this.orderBookHeader1);
      this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
      this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
      this.txLayoutControl1.Name = "txLayoutControl1";
      this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(347, 282, 391, 350);
      this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
      this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
      this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
      this.txLayoutControl1.Root = this.LayoutGroup;
      this.txLayoutControl1.Size = new System.Drawing.Size(805, 339);
      this.txLayoutControl1.TabIndex = 0;
      this.txLayoutControl1.Text = "txLayoutControl1";
      // 
      // chkDisplayZero
      // 
      this.chkDisplayZero.EnableAutoFocus = true;
      this.chkDisplayZero.Location = new System.Drawing.Point(791, 52);
      this.chkDisplayZero.Name = "chkDisplayZero";
      this.chkDisplayZero.Properties.Caption = "Display Zero";
      this.chkDisplayZero.Size = new System.Drawing.Size(82, 19);
      this.chkDisplayZero.StyleController = this.txLayoutControl1;
      this.chkDisplayZero.TabIndex = 2;
      // 
      // grdTransactions
      // 
      this.grdTransactions.Appearance.HorizontalLines = true;
      this.grdTransactions.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
      this.grdTransactions.Appearance.VerticalLines = true;
      this.grdTransactions.DataConnection.AllowEdit = false;
      this.grdTransactions.DataConnection.AllowNew = false;
      this.grdTransactions.EnableBaloonToolTip = true;
      this.grdTransactions.EnableLayoutChangeNotification = true;
      this.grdTransactions.EnableOneTimeSort = false;
      this.grdTransactions.EnablePattrenNotification = false;
      this.grdTransactions.EnableToolTip = false;
      this.grdTransactions.ExportFieldDelimiter = ",";
      this.grdTransactions.ExportFieldWrapper = "\"";
      this.grdTransactions.FocusSettings.Mode = (Dapfor.Net.Ui.FocusMode)1;
      this.grdTransactions.HeaderAutoStrech = false;
      this.grdTransactions.HideHeaderMenu = false;
      this.grdTransactions.HideScroolBars = false;
      this.grdTransactions.Hierarchy.ButtonBehaviour = (Dapfor.Net.Ui.ExpansionButtonBehaviour)2;
      this.grdTransactions.HighlighMode = (NotifyMode)1;
      this.grdTransactions.Highlighting.Enabled = false;
      this.grdTransactions.Highlighting.Fading = false;
      this.grdTransactions.LayoutChanged = false;
      this.grdTransactions.LayoutChangeWarningCaptionResID = null;
      this.grdTransactions.LayoutChangeWarningResID = null;
      this.grdTransactions.LayoutFilePath = null;
      this.grdTransactions.Location = new System.Drawing.Point(2, 137);
      this.grdTransactions.MatchType = (SearchMatchType)1;
      this.grdTransactions.Name = "grdTransactions";
      this.grdTransactions.NotifyRowChange = false;
      this.grdTransactions.RegularExpression = null;
      this.grdTransactions.RowChangeNotifyColor = System.Drawing.Color.Empty;
      this.grdTransactions.SearchField = null;
      this.grdTransactions.ShowNegative = true;
      this.grdTransactions.ShowZeroValue = true;
      this.grdTransactions.Size = new System.Drawing.Size(871, 184);
      this.grdTransactions.TabIndex = 3;
      this.grdTransactions.TabStop = false;
      this.grdTransactions.Text = "txGrid1";
      this.grdTransactions.Threadsafety.AsynchronousUpdates = false;
      this.grdTransactions.TreatTabAsNextRowNavigation = false;
      this.grdTransactions.PaintColumnCaption += new System.EventHandler<Dapfor.Net.Ui.PaintColumnCaptionEventArgs>(this.grdTransactions_PaintColumnCaption);
      this.grdTransactions.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdTransactions_MouseClick);
      // 
      // objMFOrderBookHeader
      // 
      this.objMFOrderBookHeader.ClientID = "";
      this.objMFOrderBookHeader.Location = new System.Drawing.Point(2, 65);
      this.objMFOrderBookHeader.Name = "objMFOrderBookHeader";
      this.objMFOrderBookHeader.RequestObject = null;
      this.objMFOrderBookHeader.RequestObjectType = (BookType)0;
      this.objMFOrderBookHeader.Size = new System.Drawing.Size(785, 68);
      this.objMFOrderBookHeader.TabIndex = 1;
      // 
      // orderBookHeader1
      // 
      this.orderBookHeader1.Location = new System.Drawing.Point(2, 2);
      this.orderBookHeader1.Name = "orderBookHeader1";
      this.orderBookHeader1.RequestObject = null;
      this.orderBookHeader1.RequestObjectType = (BookType)0;
      this.orderBookHeader1.Size = new System.Drawing.Size(785, 59);
      this.orderBookHeader1.TabIndex = 0;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 173);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(869, 24);
      this.layoutControlItem1.Text = "layoutControlItem1";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextToControlDistance = 0;
      this.layoutControlItem1.TextVisible = false;
      // 
      // LayoutGroup
      // 
      this.LayoutGroup.CustomizationFormText = "layoutControlGroup1";
      this.LayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.LayoutGroup.GroupBordersVisible = false;
      this.LayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcIPOBookHeader,
            this.lcMFOrderBookHeader,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
      this.LayoutGroup.Location = new System.Drawing.Point(0, 0);
      this.LayoutGroup.Name = "Root";
      this.LayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.LayoutGroup.Size = new System.Drawing.Size(875, 323);
      this.LayoutGroup.Text = "Root";
      this.LayoutGroup.TextVisible = false;
      // 
      // lcIPOBookHeader
      // 
      this.lcIPOBookHeader.Control = this.orderBookHeader1;
      this.lcIPOBookHeader.CustomizationFormText = "layoutControlItem2";
      this.lcIPOBookHeader.Location = new System.Drawing.Point(0, 0);
      this.lcIPOBookHeader.MaxSize = new System.Drawing.Size(789, 63);
      this.lcIPOBookHeader.MinSize = new System.Drawing.Size(789, 63);
      this.lcIPOBookHeader.Name = "lcIPOBookHeader";
      this.lcIPOBookHeader.Size = new System.Drawing.Size(789, 63);
      this.lcIPOBookHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcIPOBookHeader.Text = "lcIPOBookHeader";
      this.lcIPOBookHeader.TextSize = new System.Drawing.Size(0, 0);
      this.lcIPOBookHeader.TextToControlDistance = 0;
      this.lcIPOBookHeader.TextVisible = false;
      // 
      // lcMFOrderBookHeader
      // 
      this.lcMFOrderBookHeader.Control = this.objMFOrderBookHeader;
      this.lcMFOrderBookHeader.CustomizationFormText = "lcMFOrderBookHeader";
      this.lcMFOrderBookHeader.Location = new System.Drawing.Point(0, 63);
      this.lcMFOrderBookHeader.MaxSize = new System.Drawing.Size(0, 72);
      this.lcMFOrderBookHeader.MinSize = new System.Drawing.Size(104, 72);
      this.lcMFOrderBookHeader.Name = "lcMFOrderBookHeader";
      this.lcMFOrderBookHeader.Size = new System.Drawing.Size(789, 72);
      this.lcMFOrderBookHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.lcMFOrderBookHeader.Text = "lcMFOrderBookHeader";
      this.lcMFOrderBookHeader.TextSize = new System.Drawing.Size(0, 0);
      this.lcMFOrderBookHeader.TextToControlDistance = 0;
      this.lcMFOrderBookHeader.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.grdTransactions;
      this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 135);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(875, 188);
      this.layoutControlItem2.Text = "layoutControlItem2";
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextToControlDistance = 0;
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.chkDisplayZero;
      this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
      this.layoutControlItem3.Location = new System.Drawing.Point(789, 50);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(86, 23);
      this.layoutControlItem3.Text = "layoutControlItem3";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextToControlDistance = 0;
      this.layoutControlItem3.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      this.emptySpaceItem1.Location = new System.Drawing.Point(789, 0);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(86, 50);
      this.emptySpaceItem1.Text = "emptySpaceItem1";
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
      this.emptySpaceItem2.Location = new System.Drawing.Point(789, 73);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(86, 62);
      this.emptySpaceItem2.Text = "emptySpaceItem2";
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // InvTransactionBooks
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.txLayoutControl1);
      this.Name = "InvTransactionBooks";
      this.Size = new System.Drawing.Size(805, 339);
      ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
      this.txLayoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chkDisplayZero.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdTransactions)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcIPOBookHeader)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcMFOrderBookHeader)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
