/*
 * Shows the market depth for one instrument. A buy grid and a sell grid are bound to the bid and
 * offer lists of the cached instrument. A trade-history grid sits beside them, along with a header
 * holding a symbol combo and buy, sell and refresh buttons, and an order-entry panel that can
 * collapse. Every constructor calls LoadDepthGrids for layouts, settings, fonts, colours and event
 * wiring. Data arrives through the InstrumentMaster constructor, the header's refresh event or
 * either FillSelectedRow overload, and each of these rebinds all three grids. A selection in one
 * depth grid is copied to the same row index in the other, and the chosen bid or offer is stored
 * in CacheManager, where the buy and sell buttons look for it.
 */
#region References
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
using Dapfor.Net.Data;
using FenbeNor.BaseControls.Controls;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;
#endregion
namespace  FenbeNor.BaseUI.Common
{
  public partial class MarketDepth : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget 
  {
   #region Private Declarations
    /// <summary>
    /// Reassigned three times in LoadDepthGrids: first the buy grid's settings, then the sell
    /// grid's, then trade history's. After construction it holds the trade-history settings.
    /// </summary>
    private GridSettingsMaster m_GridSettingMaster=new GridSettingsMaster();
    /// <summary>
    /// This empty list is only a starting value; each rebind swaps in the cached instrument's own
    /// bid list, so the grid and the cache share one list object.
    /// </summary>
    private ThreadSafeBindingList<BidPriceInfo> BidInfo = new ThreadSafeBindingList<BidPriceInfo>();
    private ThreadSafeBindingList<OfferPriceInfo> OfferInfo = new ThreadSafeBindingList<OfferPriceInfo>();
    /// <summary>
    /// Receives the TradeInfo of each instrument bound to the view. The trade grid binds to that
    /// TradeInfo's DepthLevelBinding, not to this list.
    /// </summary>
    private BindingList<TradeInfo> ObjHistory = new BindingList<TradeInfo>();
    private string Exchange;
    private string Symbol;
    private StockInfo ObjSelected;
    private Orders m_Orders;
    /// <summary>
    /// Last row reported by either depth grid's SelectionChanged; its DataObject is cast to a bid
    /// or offer entry depending on which grid raised it.
    /// </summary>
    private Row Objselecteditem;
    /// <summary>
    /// While false, the refresh handler returns without doing anything. The constructor clears it
    /// only for the moment it writes the header's symbol combo, so if that write raises the refresh
    /// event, the view is not rebound and no events are raised.
    /// </summary>
    private bool _fireRefreshEvent = true;
    /// <summary>
    /// Re-entrancy flag shared by the selection and mouse handlers. While it is true, neither
    /// SelectionChanged handler copies its selection into the other grid, which stops the two
    /// handlers from setting off each other.
    /// </summary>
    private  bool blSelected = false;
    #endregion

    #region Events
    /// <summary>
    /// Raised by the refresh handler with the new unique symbol and the text
    /// "MarketwatchScriptAdd", so listeners outside this control can follow the symbol change.
    /// </summary>
    public event ScriptOperations ScriptEvent;

    /// <summary>
    /// Raised by the refresh handler with the symbol, "ADD" and this control, so a host can act on
    /// this depth view.
    /// </summary>
    public event ScriptRootOperations AddTabbedDepth;
    #endregion

    #region Constructor
    /// <summary>
    /// Builds and configures the grids without binding any instrument; data arrives later through
    /// FillSelectedRow or the header's refresh event.
    /// </summary>
    public MarketDepth()
    {
      InitializeComponent();
      LoadDepthGrids(); 
    }

    /// <summary>
    ///Construct Market Depth with Initialization 
    /// </summary>
    /// <param name="ObjItems"></param>
    public MarketDepth(InstrumentMaster ObjItems)
    {
      // InitializeComponent must run before LoadDepthGrids, because LoadDepthGrids reads and
      // changes the grids, groups and header that InitializeComponent creates.
      InitializeComponent();
      LoadDepthGrids();     
      
      // Exchange and Symbol come from the passed item, but the depth lists below come from the
      // cache entry with the same unique symbol.
      Exchange = ObjItems.StockItemData.Exchange_Product;
      Symbol = ObjItems.StockItemData.UniqueSymbol;

      // The grids bind to the cached instance's bid and offer lists, not to ObjItems, so they show
      // whatever that shared cache entry holds.
      InstrumentMaster obj= CacheManager.CacheManager.GetInstrumentMaster[Symbol];
      BidInfo= obj.MarketItemData.BidInfo.m_BidInfoList;
      OfferInfo = obj.MarketItemData.OfferInfo.m_OfferInfoList;
      this.DepthGrid_Buy.DataSource = BidInfo;
      this.DepthGrid_Sell.DataSource = OfferInfo;

      // Trade history, unlike the depth lists, is taken from the passed ObjItems rather than from
      // the cached instance.
      ObjHistory.Add(ObjItems.MarketItemData.TradeInfo);
      txGrid3.DataSource = ObjItems.MarketItemData.TradeInfo.DepthLevelBinding;

      // The header receives a one-item list holding the cached instrument. The list is assigned
      // first and the item added after.
      BindingList<InstrumentMaster> Item = new BindingList<InstrumentMaster>();
      marketDepthHeader1.m_DepthData=Item;
      Item.Add(obj);
      _fireRefreshEvent=false;
      this.marketDepthHeader1.ScriptCombo.EditValue = ObjItems.StockItemData.UniqueSymbol;
      _fireRefreshEvent = true;

      // Attached only in this constructor, so a view built with the parameterless constructor has
      // no Showing handler.
      this.TradeHistory.Showing += new EventHandler(TradeHistory_Showing);

      // Removing before adding means the handler is attached once. Removing a handler that was
      // never attached leaves the event unchanged.
      this.DepthGrid_Buy.MouseDoubleClick -= new MouseEventHandler(DepthGrid_Buy_MouseDoubleClick);
      this.DepthGrid_Buy.MouseDoubleClick += new MouseEventHandler(DepthGrid_Buy_MouseDoubleClick);


      this.DepthGrid_Sell.MouseDoubleClick -= new MouseEventHandler(DepthGrid_Sell_MouseDoubleClick);
      this.DepthGrid_Sell.MouseDoubleClick += new MouseEventHandler(DepthGrid_Sell_MouseDoubleClick);

    } 

      /// <summary>
      /// Raises blSelected around a hit test on the sell grid at the click point, so a selection
      /// change during the test is not copied to the buy grid.
      /// </summary>
      private void DepthGrid_Sell_MouseDoubleClick(object sender, MouseEventArgs e)
    {

          try
          {

              blSelected = true;
              Row hitRow = DepthGrid_Sell.HitTests.RowTest(e.Location);

              blSelected = false;
          }
          catch (Exception ex)
          {
              Log4FenbeNor.LogError(ex.ToString());

          }

          
      }

      /// <summary>
      /// Same pattern as the sell double-click handler: raises blSelected around a hit test at the
      /// click location.
      /// </summary>
      private void DepthGrid_Buy_MouseDoubleClick(object sender, MouseEventArgs e)
    {

        try
        {

            blSelected = true;
            Row hitRow = DepthGrid_Sell.HitTests.RowTest(e.Location);
            blSelected = false;

        }
        catch (Exception ex)
        {
            Log4FenbeNor.LogError(ex.ToString());
            
        }
        

    }

    /// <summary>
    /// Subscribed in the InstrumentMaster constructor; has no body.
    /// </summary>
    private void TradeHistory_Showing(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Runs when the header's refresh button reports a new exchange and symbol. It rebinds both
    /// depth grids to that symbol's cached lists, rebinds trade history, and then notifies any
    /// ScriptEvent and AddTabbedDepth listeners. Any exception, such as a symbol missing from the
    /// cache, is logged and the view is left as it was up to the point of failure.
    /// </summary>
    private void marketDepthHeader1_OnRefreshButtonClicked(string Exchnage, string UniqueSymbol)
    {
        try
        {
            // False only while the constructor writes the symbol combo; see _fireRefreshEvent.
            if (_fireRefreshEvent)
            {
                Exchange = Exchnage;
                Symbol = UniqueSymbol;

                InstrumentMaster obj = CacheManager.CacheManager.GetInstrumentMaster[Symbol];
                BidInfo = obj.MarketItemData.BidInfo.m_BidInfoList;
                OfferInfo = obj.MarketItemData.OfferInfo.m_OfferInfoList;
                this.DepthGrid_Buy.DataSource = BidInfo;
                this.DepthGrid_Sell.DataSource = OfferInfo;

                // Starts a new history list on each refresh, whereas both FillSelectedRow
                // overloads append to the existing list.
                ObjHistory = new BindingList<TradeInfo>();
                ObjHistory.Add(obj.MarketItemData.TradeInfo);
                txGrid3.DataSource = obj.MarketItemData.TradeInfo.DepthLevelBinding;
                //if External Components are there change will get notified
                if (ScriptEvent != null)
                {

                    // The second argument is the fixed operation name that listeners receive.
                    ScriptEvent(UniqueSymbol, "MarketwatchScriptAdd");

                }
                if (AddTabbedDepth != null)
                {
                    AddTabbedDepth(UniqueSymbol, "ADD", this);
                }
            }
        }
        catch (Exception ex)
        {
            Log4FenbeNor.LogError(ex.ToString());

        }

    }
    #endregion



    #region Grid Loader
    /// <summary>
    /// Configures all three grids once, at construction. For each grid in turn it restores a layout
    /// file, applies the cached grid settings, sets fonts and selection colour, and calls
    /// UpdateHeaderSettings. It then wires the header, grid, order-entry and layout events and
    /// applies the fixed buy and sell colours. Any exception is logged, and the steps after the
    /// failing one are skipped.
    /// </summary>
    private void LoadDepthGrids()
    {
        try
        {
            // This lambda runs later, whenever the look-and-feel style changes, so the try/catch
            // around this method does not cover it. Enum.Parse ignores case when matching
            // GridThemeName and throws if the name is not a KnownTheme member.
            this.LookAndFeel.StyleChanged += (s, e) =>
            {
                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    KnownTheme _theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                    this.DepthGrid_Sell.Theme = Theme.FromKnownTheme(_theme);
                    this.DepthGrid_Buy.Theme = Theme.FromKnownTheme(_theme);
                    this.txGrid3.Theme = Theme.FromKnownTheme(_theme); 
                }
                else
                {
                    // With no current theme, all three grids fall back to YellowNight.
                    this.DepthGrid_Sell.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    this.DepthGrid_Buy.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    this.txGrid3.Theme = Dapfor.Net.Theming.Theme.YellowNight;                     
                }
            };   
            
            // The order-entry panel starts collapsed with no expand button. It is opened only by
            // the header's buy or sell handlers.
            lytDepthOrderEntry.ExpandButtonVisible = false;
            lytDepthOrderEntry.Expanded = false;
            //DepthGrid_Buy
            this.DepthGrid_Buy.RowAdded -= new EventHandler<GridRowEventArgs>(ColumndAutoAdjust);
            // Remove-then-add keeps ColumndAutoAdjust attached once per grid.
            this.DepthGrid_Sell.RowAdded -= new EventHandler<GridRowEventArgs>(ColumndAutoAdjust);
            this.DepthGrid_Buy.RowAdded +=new EventHandler<GridRowEventArgs>(ColumndAutoAdjust);
            this.DepthGrid_Sell.RowAdded += new EventHandler<GridRowEventArgs>(ColumndAutoAdjust);

            // The buy grid's settings are loaded here but applied only after all three layouts are
            // restored, so values such as fonts and search fields win over anything the layout
            // file set.
            m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("Depth_Buy");
            string layoutFilepath = FenbeNor.CacheManager.CacheManager.GetLayoutFileName("Depth_Buy.xml");
           
            // Layouts are restored from the layoutFilepath values computed around these calls.
            this.DepthGrid_Buy.RestoreLayout(layoutFilepath, null);
            // Set after RestoreLayout so a restored layout cannot make the first header
            // configurable again.
            this.DepthGrid_Buy.Headers[0].Configurable = false;


            //DepthGrid_Sell
            layoutFilepath = FenbeNor.CacheManager.CacheManager.GetLayoutFileName("Depth_Sell.xml");
            this.DepthGrid_Sell.RestoreLayout(layoutFilepath, null);
            this.DepthGrid_Sell.Headers[0].Configurable = false;


            //Trade History
            layoutFilepath = FenbeNor.CacheManager.CacheManager.GetLayoutFileName("TradeHistory.xml");
            this.txGrid3.RestoreLayout(layoutFilepath, null);
            this.txGrid3.Headers[0].Configurable = false;
            

            // The same block of property copies is repeated below for the sell and trade-history
            // grids, each time from that grid's own settings.
            DepthGrid_Buy.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
            this.DepthGrid_Buy.GridSettings = m_GridSettingMaster.GridHeaderSettings;
            this.DepthGrid_Buy.ColumnSettings = m_GridSettingMaster.ColumnSettings;
            this.DepthGrid_Buy.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
            this.DepthGrid_Buy.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
            this.DepthGrid_Buy.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
            this.DepthGrid_Buy.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
            this.DepthGrid_Buy.EnableToolTip = m_GridSettingMaster.EnableToolTip;
            this.DepthGrid_Buy.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
            this.DepthGrid_Buy.SearchField = m_GridSettingMaster.SearchField;
            this.DepthGrid_Buy.SearchType = m_GridSettingMaster.SearchType;
            this.DepthGrid_Buy.MatchType = m_GridSettingMaster.MatchType;
            this.DepthGrid_Buy.Selection.MultipleEnabled =false;
            this.DepthGrid_Buy.ShowNegative = m_GridSettingMaster.ShowNegative;
           
            //grid font
            if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont !=null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont!=null)
            {
                foreach (Header hd in DepthGrid_Buy.Headers)
                {
                    hd.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                    hd.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                }
            }
            else
            {
                foreach (Header hd in DepthGrid_Buy.Headers)
                {
                    hd.Appearance.RowFont = m_GridSettingMaster.GridFont;
                    hd.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                }
            }
            // Overrides the designer's ShowZeroValue = true, so zero values are not shown in the
            // buy grid.
            this.DepthGrid_Buy.ShowZeroValue = false;
            //selection color
            this.DepthGrid_Buy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
            this.DepthGrid_Buy.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
            // Called after every header-related property is assigned, so the grid applies them
            // together.
            this.DepthGrid_Buy.UpdateHeaderSettings();

            //DepthGrid_Sell
            m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("Depth_Sell");
            DepthGrid_Sell.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
            this.DepthGrid_Sell.GridSettings = m_GridSettingMaster.GridHeaderSettings;
            this.DepthGrid_Sell.ColumnSettings = m_GridSettingMaster.ColumnSettings;
            this.DepthGrid_Sell.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
            this.DepthGrid_Sell.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
            this.DepthGrid_Sell.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
            this.DepthGrid_Sell.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
            this.DepthGrid_Sell.EnableToolTip = m_GridSettingMaster.EnableToolTip;
            this.DepthGrid_Sell.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
            this.DepthGrid_Sell.SearchField = m_GridSettingMaster.SearchField;
            this.DepthGrid_Sell.SearchType = m_GridSettingMaster.SearchType;
            this.DepthGrid_Sell.MatchType = m_GridSettingMaster.MatchType;
            this.DepthGrid_Sell.Selection.MultipleEnabled = false;
            //grid font
            if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
            {
                foreach (Header hd in DepthGrid_Sell.Headers)
                {
                    hd.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                    hd.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                }
            }
            else
            {
                foreach (Header hd in DepthGrid_Sell.Headers)
                {
                    hd.Appearance.RowFont = m_GridSettingMaster.GridFont;
                    hd.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                }
            }

            // Only the sell grid also copies GridFont into its own Font property.
            this.DepthGrid_Sell.Font = m_GridSettingMaster.GridFont;
            //selection color
            this.DepthGrid_Sell.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
            this.DepthGrid_Sell.ShowZeroValue = false;
            this.DepthGrid_Sell.ShowNegative = m_GridSettingMaster.ShowNegative;
            this.DepthGrid_Sell.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
            this.DepthGrid_Sell.UpdateHeaderSettings();
            
            //Trade History
            m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("TradeHistory");
            txGrid3.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
            this.txGrid3.GridSettings = m_GridSettingMaster.GridHeaderSettings;
            this.txGrid3.ColumnSettings = m_GridSettingMaster.ColumnSettings;
            this.txGrid3.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
            this.txGrid3.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
            this.txGrid3.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
            this.txGrid3.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
            this.txGrid3.EnableToolTip = m_GridSettingMaster.EnableToolTip;
            this.txGrid3.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
            this.txGrid3.SearchField = m_GridSettingMaster.SearchField;
            this.txGrid3.SearchType = m_GridSettingMaster.SearchType;
            this.txGrid3.MatchType = m_GridSettingMaster.MatchType;
            this.txGrid3.Selection.MultipleEnabled = false;
            //grid font
            if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
            {
                foreach (Header hd in txGrid3.Headers)
                {
                    hd.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                    hd.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                }
            }
            else
            {
                foreach (Header hd in txGrid3.Headers)
                {
                    hd.Appearance.RowFont = m_GridSettingMaster.GridFont;
                    hd.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                }
            }
            //selection color
            this.txGrid3.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
            this.txGrid3.ShowZeroValue = false;
            this.txGrid3.ShowNegative = m_GridSettingMaster.ShowNegative;
            this.txGrid3.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
            this.txGrid3.UpdateHeaderSettings();
            //default Desc Order //SNo
            this.txGrid3.Headers[0]["SNo"].SortDirection = SortDirection.Descending;  
            
            //ADD  Button Clicke Event
            marketDepthHeader1.OnRefreshButtonClicked -= new AddButtonClick(marketDepthHeader1_OnRefreshButtonClicked);
            // Remove-then-add on each header and order-entry event keeps this method's handlers
            // attached once, even if the method runs again.
            marketDepthHeader1.OnRefreshButtonClicked += new AddButtonClick(marketDepthHeader1_OnRefreshButtonClicked);

            marketDepthHeader1.OnBuyButtonClicked -= new BuySellButtonClicked(marketDepthHeader1_OnBuyButtonClicked);
            marketDepthHeader1.OnBuyButtonClicked += new BuySellButtonClicked(marketDepthHeader1_OnBuyButtonClicked);

            marketDepthHeader1.OnSellButtonClicked -= new BuySellButtonClicked(marketDepthHeader1_OnSellButtonClicked);
            marketDepthHeader1.OnSellButtonClicked += new BuySellButtonClicked(marketDepthHeader1_OnSellButtonClicked);


            //Selection Changed
            this.DepthGrid_Buy.SelectionChanged -= new EventHandler<GridRowEventArgs>(DepthGrid_Buy_SelectionChanged);
            // The designer already attaches this handler. The remove here drops one copy, so after
            // this pair it is attached once.
            this.DepthGrid_Buy.SelectionChanged += new EventHandler<GridRowEventArgs>(DepthGrid_Buy_SelectionChanged);

            this.DepthGrid_Sell.SelectionChanged-=new EventHandler<GridRowEventArgs>(DepthGrid_Sell_SelectionChanged);
            this.DepthGrid_Sell.SelectionChanged += new EventHandler<GridRowEventArgs>(DepthGrid_Sell_SelectionChanged);


            //Order Click
            depthOrderEntry1.OnDepthOrderClicked -= new PlaceOrderButtonclick(depthOrderEntry1_OnDepthBuyOrderClicked);
            this.depthOrderEntry1.OnDepthOrderClicked += new PlaceOrderButtonclick(depthOrderEntry1_OnDepthBuyOrderClicked);


            this.txLayoutControl1.GroupExpandChanged -= new LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
           // Same pattern for the GroupExpandChanged handler that the designer also attaches.
           this.txLayoutControl1.GroupExpandChanged += new LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);


           // In depth-only mode the trade-history and header groups are never shown, leaving the
           // two depth grids and the order-entry group.
           if (CacheManager.CacheManager.ViewDepthOnly)
           {
               TradeHistory.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
               DepthHeader.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
           

           }
           // These assignments come last in the method, so they replace the designer's row
           // colours: the buy grid gets white on blue and the sell grid white on red. FromHtml
           // accepts known colour names such as these.
           DepthGrid_Buy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Color.White, ColorTranslator.FromHtml("Blue"));
           DepthGrid_Buy.Appearance.HorizontalLines = true;
           DepthGrid_Buy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Color.White, ColorTranslator.FromHtml("Blue"));
           DepthGrid_Buy.Appearance.VerticalLines = true;
           this.DepthGrid_Buy.BackColor = ColorTranslator.FromHtml("Blue");

           DepthGrid_Sell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Color.White, ColorTranslator.FromHtml("Red"));
           DepthGrid_Sell.Appearance.HorizontalLines = true;
           DepthGrid_Sell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Color.White, ColorTranslator.FromHtml("Red"));
           DepthGrid_Sell.Appearance.VerticalLines = true;
           this.DepthGrid_Sell.BackColor = ColorTranslator.FromHtml("Red"); 

            
           
        }
        catch (Exception ex)
        {
            Log4FenbeNor.LogError(ex.ToString());
        }



    }

    /// <summary>
    /// Runs whenever a row is added to either depth grid. It adjusts every column of the first
    /// header in each grid that is currently visible, so a row added to the buy grid also readjusts
    /// the sell grid.
    /// </summary>
    private void ColumndAutoAdjust(object sender,GridRowEventArgs e)
    {

        if (DepthGrid_Buy.Visible)
        { 
             foreach (Column hd in this.DepthGrid_Buy.Headers[0].Columns)
            {
                 hd.Adjust(true, true);
            }
 	    }
        if (DepthGrid_Sell.Visible)
        { 
            foreach (Column hd in this.DepthGrid_Sell.Headers[0].Columns)
            {
                hd.Adjust(true, true);
            }
        }

    }

    /// <summary>
    /// Handles a placed order. It collapses and locks the order-entry panel, clears the depth and
    /// market-depth selections stored in CacheManager so the next order needs a fresh selection,
    /// and then passes the order to OperationCompleted listeners.
    /// </summary>
    private void depthOrderEntry1_OnDepthBuyOrderClicked(object sender,Orders Item)
    {
        //hide the Depth Panel
        lytDepthOrderEntry.Expanded =false;
        lytDepthOrderEntry.ExpandButtonVisible = false;

        CacheManager.CacheManager.DepthSelectedItem = null;
        CacheManager.CacheManager.MarketDepthBidItem = null;
        CacheManager.CacheManager.MarketDepthOfferItem = null;

        if (OperationCompleted!=null)
        {
            OperationCompleted(Item, "Order Requested ");
        }
        
    }
    /// <summary>
    /// Raised with the order and the text "Order Requested " after the order-entry control reports
    /// an order.
    /// </summary>
    public event OperationCompeled OperationCompleted;


  

    /// <summary>
    /// Sell Event 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="Mode"></param>
    private void marketDepthHeader1_OnSellButtonClicked(object sender,string Mode)
    {
        // The panel is opened before the check, so it stays open even when the message box reports
        // that no level is selected. The sell button requires a bid level, taken from the buy
        // grid.
        lytDepthOrderEntry.Expanded = true;
        lytDepthOrderEntry.ExpandButtonVisible =true;

        if (CacheManager.CacheManager.MarketDepthBidItem == null)
        {
            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select the Depth Level", "Depth Selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
    }

    private void marketDepthHeader1_OnBuyButtonClicked(object sender,string Mode)
    {
        // Mirror of the sell handler: the buy button requires an offer level, taken from the sell
        // grid, and likewise opens the panel first.
        lytDepthOrderEntry.Expanded = true;
        lytDepthOrderEntry.ExpandButtonVisible = true;

        if (CacheManager.CacheManager.MarketDepthOfferItem == null)
        {
            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select the Depth Level", "Depth Selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        } 
    }
   
   
    #endregion

    public Orders RequestOrderObject
    {
        set { m_Orders = value; }
        get { return m_Orders; }
    }

    #region Market Watch Manager Event Subscribers
    /// <summary>
    /// Rebinds the view to ObjInsMaster only while CacheManager has a market-watch selection,
    /// though it binds the passed instrument rather than that selection. Unlike the linked
    /// overload, it leaves the symbol combo and the window caption unchanged, and it appends to
    /// ObjHistory instead of replacing it.
    /// </summary>
    public void FillSelectedRow(InstrumentMaster ObjInsMaster)
    {
        if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
        {
            InstrumentMaster obj =ObjInsMaster;
            BidInfo = obj.MarketItemData.BidInfo.m_BidInfoList;
            OfferInfo = obj.MarketItemData.OfferInfo.m_OfferInfoList;
            this.DepthGrid_Buy.DataSource = BidInfo;
            this.DepthGrid_Sell.DataSource = OfferInfo;

            ObjHistory.Add(ObjInsMaster.MarketItemData.TradeInfo);
            txGrid3.DataSource = ObjInsMaster.MarketItemData.TradeInfo.DepthLevelBinding;

            BindingList<InstrumentMaster> Item = new BindingList<InstrumentMaster>();
            marketDepthHeader1.m_DepthData = Item;
            Item.Add(obj);
           
        }
    }

    /// <summary>
    /// Lets linked windows follow a selection. It acts only when LinkName is non-empty, is not
    /// "None", matches the text of the header's LinkWindows control, and an instrument is given.
    /// Otherwise the view keeps its current data.
    /// </summary>
    public void FillSelectedRow(InstrumentMaster ObjInsMaster, string LinkName)
    {
        if (!string.IsNullOrEmpty(LinkName))
        {
            if (LinkName != "None" && ObjInsMaster != null)
            {
                if (LinkName == this.marketDepthHeader1.LinkWindows.Text)
                {

                    InstrumentMaster obj = ObjInsMaster;
                    BidInfo = obj.MarketItemData.BidInfo.m_BidInfoList;
                    OfferInfo = obj.MarketItemData.OfferInfo.m_OfferInfoList;
                    this.DepthGrid_Buy.DataSource = BidInfo;
                    this.DepthGrid_Sell.DataSource = OfferInfo;

                    ObjHistory.Add(ObjInsMaster.MarketItemData.TradeInfo);
                    txGrid3.DataSource = ObjInsMaster.MarketItemData.TradeInfo.DepthLevelBinding;

                    BindingList<InstrumentMaster> Item = new BindingList<InstrumentMaster>();
                    marketDepthHeader1.m_DepthData = Item;
                    // Sets the caption of the grandparent control to display name, a hyphen and
                    // destination; for example, "ABC" and "X" give "ABC-X".
                    this.Parent.Parent.Text = ObjInsMaster.StockItemData.DisplayName + "-" + ObjInsMaster.StockItemData.ExDestination;
                    this.marketDepthHeader1.ScriptCombo.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                    // The item is added after the list is handed to the header and the combo is
                    // set, so the header's list holds exactly this one instrument.
                    Item.Add(obj);
                }
            }
        }
    }

    #endregion

    #region Event Triggrs
    private void depthOrderEntry1_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Shrinks the control by the trade-history group's width when that group is hidden. Together
    /// with TradeHistory_Shown this leaves the other groups at their current size.
    /// </summary>
    private void TradeHistory_Hidden(object sender, EventArgs e)
    {
        this.Width -= TradeHistory.Width;

    }

    private void TradeHistory_Shown(object sender, EventArgs e)
    {
        // Grows the control back by the trade-history group's width when it is shown again.
        this.Width += TradeHistory.Width;

    }

    private void TradeHistory_Hiding(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Keeps the order-entry expand button visible only while that group is expanded. Once the
    /// group collapses, only the buy or sell handlers can reopen it.
    /// </summary>
    private void txLayoutControl1_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
    {

        if (e.Group.Name == "lytDepthOrderEntry")
        {
            if (e.Group.Expanded == true)
            {
                lytDepthOrderEntry.ExpandButtonVisible = true;
            }
            else
            {
                lytDepthOrderEntry.ExpandButtonVisible = false;
            }
        }


    }
    #endregion

    #region GridSelections
    /// <summary>
    /// Copies the buy selection to the sell row at the same visible index; for example, selecting
    /// buy row 2 selects sell row 2. Setting blSelected first makes the sell handler, which that
    /// copy fires, skip copying back, but it still runs the rest of its body. So one click leaves
    /// both the bid and the offer entry stored in CacheManager.
    /// </summary>
    private void DepthGrid_Buy_SelectionChanged(object sender, GridRowEventArgs e)
    {
   
        try
        {
            if (!blSelected)
            {
                blSelected = true;
                DepthGrid_Sell.Selection.Clear();
                DepthGrid_Sell.Rows[e.Row.VisibleIndex].Selected = true;
                DepthGrid_Sell.Rows[e.Row.VisibleIndex].Focused = true;
                DepthGrid_Sell.Rows[e.Row.VisibleIndex].EnsureVisible(); 
                blSelected = false;
            }
            this.Objselecteditem = e.Row;
            // The stored bid is what the header's sell handler checks before it lets an order
            // proceed.
            CacheManager.CacheManager.MarketDepthBidItem = (BidPriceInfo)this.Objselecteditem.DataObject;
        }
        catch (Exception ex)
        {

            Log4FenbeNor.LogError(ex.ToString());

        }
    }

    /// <summary>
    /// Mirror of the buy handler: copies the sell selection into the buy grid at the same visible
    /// index and stores the offer entry in CacheManager.
    /// </summary>
    private void DepthGrid_Sell_SelectionChanged(object sender, GridRowEventArgs e)
    {
        try
        {
            if (!blSelected)
            {
                blSelected = true;
                DepthGrid_Buy.Selection.Clear();
                DepthGrid_Buy.Rows[e.Row.VisibleIndex].Selected = true;
                DepthGrid_Buy.Rows[e.Row.VisibleIndex].Focused = true;
                DepthGrid_Buy.Rows[e.Row.VisibleIndex].EnsureVisible(); 
                blSelected = false;
            }
            this.Objselecteditem = e.Row;
            // The stored offer is what the header's buy handler checks.
            CacheManager.CacheManager.MarketDepthOfferItem = (OfferPriceInfo)this.Objselecteditem.DataObject;
        }
        catch (Exception ex)
        {

            Log4FenbeNor.LogError(ex.ToString());

        }
    }

    /// <summary>
    /// A click on the sell grid that hits no row clears the buy grid's selection. blSelected is
    /// raised during the hit test so that clearing does not start a copy back.
    /// </summary>
    private void DepthGrid_Sell_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            blSelected = true;
            Row hitRow = DepthGrid_Sell.HitTests.RowTest(e.Location);
            if (hitRow == null)
            {
                DepthGrid_Buy.Selection.Clear();
            }
            
            hitRow = null;
            blSelected = false;
        }
        catch (Exception ex)
        {

            Log4FenbeNor.LogError(ex.ToString());

        }

   
    }

   

    /// <summary>
    /// Mirror of the sell mouse-down handler: a click on empty space in the buy grid clears the
    /// sell grid's selection.
    /// </summary>
    private void DepthGrid_Buy_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            blSelected = true;
            Row hitRow = DepthGrid_Buy.HitTests.RowTest(e.Location);
            if (hitRow == null)
            {
                DepthGrid_Sell.Selection.Clear();
            }
            
            hitRow = null;
            blSelected = false;
        }
        catch (Exception ex)
        {

            Log4FenbeNor.LogError(ex.ToString());

        }    
    }
    #endregion

    #region IPersistentWidget Implementation
    /// <summary>
    /// Gig Save Layout
    /// </summary>
    public void SaveGridLayout()
    {
        // Without a workspace name nothing is saved. Otherwise, if any of the three grids reports
        // a layout change, all three are saved and their flags cleared. Each path is the workspace
        // layout folder joined directly to the grid's LayoutFilePath, and the folder is created
        // first if it is missing.
        if (WorkspaceName == null)
        {
            return;
        }
        try
        {
            if (DepthGrid_Buy.LayoutChanged || DepthGrid_Sell.LayoutChanged || txGrid3.LayoutChanged)
            {
                if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                {
                    Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                }

                DepthGrid_Buy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + DepthGrid_Buy.LayoutFilePath);
                DepthGrid_Buy.LayoutChanged = false;
                DepthGrid_Sell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + DepthGrid_Sell.LayoutFilePath);
                DepthGrid_Sell.LayoutChanged = false;
                txGrid3.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGrid3.LayoutFilePath);
                txGrid3.LayoutChanged = false;
            }
        }
        catch (Exception ex)
        {

            Log4FenbeNor.LogError(ex.ToString());

        }
    }


    /// <summary>
    ///Grid  Restore Default
    /// </summary>
    public void RestoreDefaultGridLayout()
    {
        try
        {
            // Deletes each grid's layout file from the active workspace folder when it exists, so
            // the next load falls back to the default layout.
            if (File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + DepthGrid_Buy.LayoutFilePath))
            {
                File.Delete(CacheManager.CacheManager.GetActiveWSLayoutPath + DepthGrid_Buy.LayoutFilePath);
            }

            if (File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + DepthGrid_Sell.LayoutFilePath))
            {
                File.Delete(CacheManager.CacheManager.GetActiveWSLayoutPath + DepthGrid_Sell.LayoutFilePath);
            }

            if (File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + txGrid3.LayoutFilePath))
            {
                File.Delete(CacheManager.CacheManager.GetActiveWSLayoutPath + txGrid3.LayoutFilePath);
            }
            // Only an exact DockPanel grandparent is closed, because GetType().Equals does not
            // match subclasses.
            if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
            {
                (this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).Close();
            }

   
        }
        catch (Exception ex)
        {

            Log4FenbeNor.LogError(ex.ToString());

        }
    }


    public string WidgetClassName
    {
        // Fixed class key for this widget type.
        get { return "MARKETDEPTH"; }
    }

    public string WidgetClassUSymbol
    {
        get {
            // Returns the symbol combo's current value as text, or an empty string when the combo
            // has no value.
            string USymbol = string.Empty;
            if (this.marketDepthHeader1.ScriptCombo.EditValue != null)
            {
                USymbol = this.marketDepthHeader1.ScriptCombo.EditValue.ToString();
            }
            return USymbol;
        }

    }
    /// <summary>
    ///Restores the default grid layout
    /// </summary>
    public void RestoreIDefaultGridLayout()
    {
        // Interface entry point that forwards to RestoreDefaultGridLayout.
        this.RestoreDefaultGridLayout();
    }

    public void SaveIGridLayout()
    {
        // Interface entry point that forwards to SaveGridLayout.
        this.SaveGridLayout();
    }

    public bool ShowGridLayoutContextMenu
    {
        get { return true; }
    }

    /// <summary>
    /// Assigned from outside this class; while it is null, SaveGridLayout returns without saving.
    /// </summary>
    public string WorkspaceName { get; set; }

    /// <summary>
    /// Has no body, so resetting leaves the bound data unchanged.
    /// </summary>
    public void ResetData ()
        {
        }  
    #endregion
    #region IWidget Members

    /// <summary>
    /// Has no body; all setup happens in the constructors through LoadDepthGrids.
    /// </summary>
    public void InitializeControl()
    {
        
    }

    #endregion
 

    #region IWidget Members

    /// <summary>
    /// Always returns an empty string, so there is no internal layout state to save.
    /// </summary>
    public string SaveInternalLayout()
    {
        return "";
    }

    /// <summary>
    /// Has no body; any file name passed in is ignored.
    /// </summary>
    public void LoadInternalLayout(string FileName)
    {
    }

    public void LoadInternalLayout(string FileName, params Object[] Values)
    {
    }

    /// <summary>
    /// Always returns an empty string, whatever values are passed.
    /// </summary>
    public string SaveInternalLayout(params Object[] Values)
    {
        return "";
    }

    #endregion

    #region IPersistentWidget Members


    string _uiMode;
    /// <summary>
    /// Plain storage for _uiMode; nothing in this class reads it.
    /// </summary>
    public string UIMode
    {
        get { return _uiMode; }
        set { _uiMode = value; }
    }

    string _syncLink;
    /// <summary>
    /// Plain storage for _syncLink. Linked updates in FillSelectedRow compare against the header's
    /// LinkWindows text, not this value.
    /// </summary>
    public string SyncLink
    {
        get { return _syncLink; }
        set { _syncLink = value; }
    }


    #endregion
}
}


#pragma warning restore 1591
