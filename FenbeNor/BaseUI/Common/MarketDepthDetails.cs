/*
 * Shows live price, volume and limit values for one instrument, and for its spot instrument when
 * one is found, by data-binding each label to the instrument's market data objects. SetDataSource
 * is the entry point: it removes old bindings through ClearDataSource, binds every label, applies
 * a number or currency pattern taken from the active language, and subscribes to trade and
 * day-trade change events. Each trade change is reduced to a single double chosen by the depth
 * up/down setting and raised through UpdateIndicator. SetLookAndFeel picks the caption and value
 * fonts, and runs again on theme changes and when RestoreLayoutFromXml loads a layout file.
 */
namespace FenbeNor.BaseUI.Common
{
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;

  using DevExpress.XtraBars.Docking;
  using DevExpress.XtraBars.Docking2010;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraLayout;

  using FenbeNor.CacheManager;
  using FenbeNor.ObjectFactory;
  using FenbeNor.ObjectFactory.MarketDetails;
  using FenbeNor.Utilities;

  /// <summary>
  /// MarketDepthDetails.cs
  /// This control is used to show the market prices of the selected instrument and of its
  /// spot market in the market depth screen.
  /// </summary>
  public partial class MarketDepthDetails : XtraUserControl
  {
    /// <summary>
    /// _formatString is used to format the value sent to control
    /// The format is like '###0.00'
    /// </summary>
    private string _formatString;

    /// <summary>
    /// _insItem is used to store the instrument object whose details are visible.
    /// </summary>
    private InstrumentMaster _insItem;

    /// <summary>
    /// Previous number of trades.
    /// </summary>
    public long lPreviousNumberOfTrades;

    /// <summary>
    /// Object of type delegate UpdateIndicatorImage
    /// </summary>
    public event UpdateIndicatorImage UpdateIndicator;
	
	/// <summary>
	/// Holds the last pattern applied to the labels; it starts empty, and since SetDataSource
	/// always builds a non-empty "{0:...}" pattern, the first SetDataSource call always applies its
	/// formats.
	/// </summary>
	private string _prevFormatString=string.Empty;

    /// <summary>
    /// Initializes a new instance of the MarketDepthDetails
    /// </summary>
    public MarketDepthDetails()
    {
      // InitializeComponent creates every label and layout item that the handlers and
      // SetLookAndFeel touch, so it has to run before them.
      InitializeComponent();
      // Removing before adding keeps a single subscription even if this code runs twice on the
      // same instance.
      LookAndFeel.StyleChanged -= this.LookAndFeel_StyleChanged;
      LookAndFeel.StyleChanged += this.LookAndFeel_StyleChanged;
      // The cache's day-trade event writes five labels directly; see
      // CacheManager_DayTradeInfoEvent.
      CacheManager.DayTradeInfoEvent -= this.CacheManager_DayTradeInfoEvent;
      CacheManager.DayTradeInfoEvent += this.CacheManager_DayTradeInfoEvent;
      // Starts with bold quantity rows, or with the configured depth font on every row when the
      // CSE check passes.
      this.SetLookAndFeel(true);
    }

    /// <summary>
    /// This method is used to change day trades if one side item is chaged
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void CacheManager_DayTradeInfoEvent(object sender, PropertyChangedEventArgs e)
    {
      try
      {
        // Acts only when a BBO depth link is set to something other than "None" and the market
        // watch and market depth selections are the same instrument, compared by UniqueSymbol; a
        // null selection throws when its members are read, and the catch logs it while the labels
        // keep their old text.
        if (CacheManager.BBODepthLink != null && CacheManager.BBODepthLink != "None" && CacheManager.MarketWatchSelectedItem.StockItemData.UniqueSymbol == CacheManager.MarketDepthSelectedItem.StockItemData.UniqueSymbol)
        {
          // The five values are read from the market watch selection, which the condition has just
          // matched to the depth screen's symbol, and are written as Convert.ToString text.
          this.lblNoOfTrades.Text = Convert.ToString(CacheManager.MarketWatchSelectedItem.MarketItemData.DayTradeInfo.TotalDayTrades);
          this.lblHighPrice.Text = Convert.ToString(CacheManager.MarketWatchSelectedItem.MarketItemData.HighInfo.HighPrice);
          this.lblOpenPrice.Text = Convert.ToString(CacheManager.MarketWatchSelectedItem.MarketItemData.OpenInfo.OpenPrice);
          this.lblLowPrice.Text = Convert.ToString(CacheManager.MarketWatchSelectedItem.MarketItemData.LowInfo.LowPrice);
          this.lblClosePrice.Text = Convert.ToString(CacheManager.MarketWatchSelectedItem.MarketItemData.CloseInfo.ClosePrice);
        }
      }
      catch (Exception ex)
      {
        // Errors are only logged; nothing is passed back to whoever raised the event.
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// Handles the text change of the number of trades label.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void lblNoOfTrades_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Handles the text change of the last trade time label.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void lblLastTrdTime_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// This method is trigerred when theme is changed.
    /// It will re-draw all the UI items
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void LookAndFeel_StyleChanged(object sender, EventArgs e)
    {
      // Theme changes always go back to bold, even after a _DALVEVIK layout chose regular.
      this.SetLookAndFeel(true);
    }
	
    /// <summary>
    /// To set the look and feel of depth details lables
    /// </summary>
    /// <param name="MakeBold">shows whether the value has to be bold or not</param>
    private void SetLookAndFeel(bool MakeBold)
    {
      Font lookedFont = null;

      bool isCSE = false;

      try
      {
        // The null and count checks skip the query when no exchange list is loaded.
        if (CacheManager.Exchange != null && CacheManager.Exchange.Count >= 1)
        {
          // Single throws unless exactly one exchange entry has DisplayString "CSE" (none or
          // several both throw), and a null DisplayString throws inside Equals; each of these
          // cases ends in the catch and counts as not CSE.
          if (CacheManager.Exchange.Where<FenbenorEnum>(e => e.DisplayString.Equals("CSE")).Select<FenbenorEnum, bool>(e => true).Single<bool>())
          {
            isCSE = true;
          }
        }
      }
      catch (Exception)
      {
        isCSE = false;
      }

      if (isCSE)
      {
        // For CSE, every caption and value in the grid, and the VWAP, trade-count and PCP rows,
        // take the BBODepthFont from application settings; MakeBold has no effect in this branch.
        lookedFont = CacheManager.ApplicationSettings.BBODepthFont;

        this.lcHighPrice.AppearanceItemCaption.Font = lookedFont;
        this.lblHighPrice.Font = lookedFont;
        this.lcLowPrice.AppearanceItemCaption.Font = lookedFont;
        this.lblLowPrice.Font = lookedFont;
        this.lcLastTrdPrice.AppearanceItemCaption.Font = lookedFont;
        this.lblLastTrdPrice.Font = lookedFont;
        this.lcOpenPrice.AppearanceItemCaption.Font = lookedFont;
        this.lblOpenPrice.Font = lookedFont;
        this.lcClosePrice.AppearanceItemCaption.Font = lookedFont;
        this.lblClosePrice.Font = lookedFont;
        this.lcAvgTrdPrice.AppearanceItemCaption.Font = lookedFont;
        this.lblAvgTrdPrice.Font = lookedFont;
        this.lc52WeekHigh.AppearanceItemCaption.Font = lookedFont;
        this.lbl52WeekHigh.Font = lookedFont;
        this.lc52WeekLow.AppearanceItemCaption.Font = lookedFont;
        this.lbl52WeekLow.Font = lookedFont;
        this.lcNetchange.AppearanceItemCaption.Font = lookedFont;
        this.lblNetchange.Font = lookedFont;
        this.lcCircutHigh.AppearanceItemCaption.Font = lookedFont;
        this.lblCircutHigh.Font = lookedFont;
        this.lcCircutLow.AppearanceItemCaption.Font = lookedFont;
        this.lblCircutLow.Font = lookedFont;
        this.lcNetChangePercentage.AppearanceItemCaption.Font = lookedFont;
        this.lblNetChangePercentage.Font = lookedFont;
        this.lcVolume.AppearanceItemCaption.Font = lookedFont;
        this.lblVolume.Font = lookedFont;
        this.lcLastTrdTime.AppearanceItemCaption.Font = lookedFont;
        this.lblLastTrdTime.Font = lookedFont;
        this.lcSpotLTP.AppearanceItemCaption.Font = lookedFont;
        this.lblSpotLTP.Font = lookedFont;
        this.lcSpotOpen.AppearanceItemCaption.Font = lookedFont;
        this.lblSpotOpen.Font = lookedFont;
        this.lcSpotClose.AppearanceItemCaption.Font = lookedFont;
        this.lblSpotClose.Font = lookedFont;
        this.lcSpotNetChange.AppearanceItemCaption.Font = lookedFont;
        this.lblSpotNetChange.Font = lookedFont;
        this.lcBuyOrdVWAP.AppearanceItemCaption.Font = lookedFont;
        this.lblBuyOrdVWAP.Font = lookedFont;
        this.lcSellOrdVWAP.AppearanceItemCaption.Font = lookedFont;
        this.lblSellOrdVWAP.Font = lookedFont;
        this.lcPCP.AppearanceItemCaption.Font = lookedFont;
        this.lblPCP.Font = lookedFont;
        this.lcNoOfTrades.AppearanceItemCaption.Font = lookedFont;
        this.lblNoOfTrades.Font = lookedFont;
        this.lcTotalBuyQty.AppearanceItemCaption.Font = lookedFont;
        this.lblTotalBuyQty.Font = lookedFont;
        this.lcTotalSellQty.AppearanceItemCaption.Font = lookedFont;
        this.lblTotalSellQty.Font = lookedFont;
        this.lcLastTrdQty.AppearanceItemCaption.Font = lookedFont;
        this.lblLastTrdQty.Font = lookedFont;
      }
      else
      {     
        if (MakeBold)
        {
          // The font takes lblLastTrdQty's family at the control's own point size, so the only
          // thing MakeBold switches is bold versus regular.
          lookedFont = new Font(this.lblLastTrdQty.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
        }
        else
        {
          lookedFont = new Font(this.lblLastTrdQty.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Regular);
        }
        // Only the total buy, total sell and last trade quantity rows get this font; every other
        // row keeps its current font.
        this.lcTotalBuyQty.AppearanceItemCaption.Font = lookedFont;
        this.lblTotalBuyQty.Font = lookedFont;
        this.lcTotalSellQty.AppearanceItemCaption.Font = lookedFont;
        this.lblTotalSellQty.Font = lookedFont;
        this.lcLastTrdQty.AppearanceItemCaption.Font = lookedFont;
        this.lblLastTrdQty.Font = lookedFont;
      }
      // If a MarketDepthDetails_CA.xml file exists in the CFG\Layout folder under the startup
      // path, the Volume row also gets the font chosen above, in either branch.
      if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarketDepthDetails_CA.xml"))
      {
        this.lcVolume.AppearanceItemCaption.Font = lookedFont;
        this.lblVolume.Font = lookedFont;
      }     
    }

    /// <summary>
    /// This method is used to set the data source of the Depth Details.
    /// </summary>
    /// <param name="Item">StockUitem which is used for binding.</param>
    public void SetDataSource(InstrumentMaster Item)
    {
      try
      {
        // A null Item leaves the current bindings and subscriptions as they are.
        if (Item != null)
        {
          // The previous instrument's day-trade handler is removed through its cache entry, and
          // only while that entry still exists.
          if (this._insItem != null && CacheManager.GetInstrumentMaster.ContainsKey(this._insItem.StockItemData.UniqueSymbol))
          {
            CacheManager.GetInstrumentMaster[this._insItem.StockItemData.UniqueSymbol].MarketItemData.DayTradeInfo.PropertyChanged -= this.DayTradeInfo_PropertyChanged;
          }

          this._insItem = Item;
          MarketInfo mktInfo = null;
          // A spot lookup is tried only when the instrument names a spot symbol and its exchange
          // is known; otherwise mktInfo stays null and the four spot labels stay blank after
          // ClearDataSource.
          if (this._insItem.StockItemData.SpotSymbol != null && CacheManager.ExchangeDictonary.ContainsKey(this._insItem.StockItemData.ExDestination))
          {
            string symbol = string.Empty;
            // For products FUTCUR and OPTCUR the spot key is the spot symbol plus "_" plus the
            // exchange's API value, e.g. spot symbol ABC with API value XY gives "ABC_XY"; other
            // products use the spot symbol as it is.
            if (this._insItem.StockItemData.Product == "FUTCUR" || this._insItem.StockItemData.Product == "OPTCUR")
            {
              symbol = this._insItem.StockItemData.SpotSymbol + "_" + CacheManager.ExchangeDictonary[this._insItem.StockItemData.ExDestination].APIValue;
            }
            else
            {
              symbol = this._insItem.StockItemData.SpotSymbol;
            }

            // A spot key that is missing from the cache also leaves mktInfo null.
            if (CacheManager.GetInstrumentMaster.ContainsKey(symbol))
            {
              mktInfo = CacheManager.GetInstrumentMaster[symbol].MarketItemData;
            }
          }

          // Clearing first is required because WinForms rejects a second binding to the same Text
          // property; without it the Add calls below would throw and the rebinding would stop.
          this.ClearDataSource();

          // Each binding ties a label's Text to one property of the instrument's market data;
          // passing false for formattingEnabled means the Binding applies no format of its own.
          this.lblTotalBuyQty.DataBindings.Add("Text", this._insItem.MarketItemData.VolumeInfo, "TotalBuyQty", false);
          this.lblTotalSellQty.DataBindings.Add("Text", this._insItem.MarketItemData.VolumeInfo, "TotalSellQty", false);
          this.lblLastTrdQty.DataBindings.Add("Text", this._insItem.MarketItemData.TradeInfo, "MarketTradeQty", false);

          this.lblHighPrice.DataBindings.Add("Text", this._insItem.MarketItemData.HighInfo, "HighPrice", false);
          this.lblOpenPrice.DataBindings.Add("Text", this._insItem.MarketItemData.OpenInfo, "OpenPrice", false);
          this.lbl52WeekHigh.DataBindings.Add("Text", this._insItem.MarketItemData.YearHighLowInfo, "WeeksHigh52", false);
          this.lblCircutHigh.DataBindings.Add("Text", this._insItem.MarketItemData.CircutFilter, "UpperCktLimit", false);
          // Volume shows TotalTradeQty from the same VolumeInfo object that supplies the buy and
          // sell totals.
          this.lblVolume.DataBindings.Add("Text", this._insItem.MarketItemData.VolumeInfo, "TotalTradeQty", false);

          this.lblLowPrice.DataBindings.Add("Text", this._insItem.MarketItemData.LowInfo, "LowPrice", false);
          this.lblClosePrice.DataBindings.Add("Text", this._insItem.MarketItemData.CloseInfo, "ClosePrice", false);
          this.lbl52WeekLow.DataBindings.Add("Text", this._insItem.MarketItemData.YearHighLowInfo, "WeeksLow52", false);
          this.lblCircutLow.DataBindings.Add("Text", this._insItem.MarketItemData.CircutFilter, "LowerCktLimit", false);
          this.lblLastTrdTime.DataBindings.Add("Text", this._insItem.MarketItemData.TradeInfo, "MarketLastTradeTime", false);

          // PreviousClosePrice is bound twice: here, and to lblPCP below.
          this.lblPreviousClosePrice.DataBindings.Add("Text", this._insItem.MarketItemData.CloseInfo, "PreviousClosePrice", false);
          this.lblLastTrdPrice.DataBindings.Add("Text", this._insItem.MarketItemData.TradeInfo, "MarketTradePrice", false);
          this.lblAvgTrdPrice.DataBindings.Add("Text", this._insItem.MarketItemData.VWAPInfo, "VWAPPrice", false);
          this.lblNetchange.DataBindings.Add("Text", this._insItem.MarketItemData.TradeInfo, "MarketNetChangeValue", false);
          this.lblNetChangePercentage.DataBindings.Add("Text", this._insItem.MarketItemData.TradeInfo, "MarketNetChangePercentage", false);

          this.lblPCP.DataBindings.Add("Text", this._insItem.MarketItemData.CloseInfo, "PreviousClosePrice", false);

          this.lblNoOfTrades.DataBindings.Add("Text", this._insItem.MarketItemData.DayTradeInfo, "TotalDayTrades", false);

          this.lblBuyOrdVWAP.DataBindings.Add("Text", this._insItem.MarketItemData.BuyVWAPInfo, "VWAPBuyPrice", false);
          this.lblSellOrdVWAP.DataBindings.Add("Text", this._insItem.MarketItemData.SellVWAPInfo, "VWAPSellPrice", false);

          // Tick size, P/E and lot size come from StockItemData, not from MarketItemData.
          this.lblTickPrice.DataBindings.Add("Text", this._insItem.StockItemData, "TickSize", false);
          this.lblMarketPE.DataBindings.Add("Text", this._insItem.StockItemData, "MarketPE", false);
          this.lblMarketLot.DataBindings.Add("Text", this._insItem.StockItemData, "LotSize", false);

          // The spot labels bind to the spot instrument's market data, not to Item's.
          if (mktInfo != null)
          {
            this.lblSpotLTP.DataBindings.Add("Text", mktInfo.TradeInfo, "MarketTradePrice", false);
            this.lblSpotNetChange.DataBindings.Add("Text", mktInfo.TradeInfo, "MarketNetChangeValue", false);
            this.lblSpotOpen.DataBindings.Add("Text", mktInfo.OpenInfo, "OpenPrice", false);
            this.lblSpotClose.DataBindings.Add("Text", mktInfo.CloseInfo, "ClosePrice", false);
          }

          // Currency instruments use the active language's currency format and others its number
          // format, each wrapped as a composite pattern; e.g. a NumberFormat of #,#0.00 yields
          // "{0:#,#0.00}".
          if (this._insItem.StockItemData.IsCurrency == true)
          {
            this._formatString = "{0:" + CacheManager.ActiveLanguage.CurrencyFormat + "}";
          }
          else
          {
            this._formatString = "{0:" + CacheManager.ActiveLanguage.NumberFormat + "}";
          }

          // Patterns are reassigned only when they differ from the last one applied, so switching
          // between instruments of the same kind under the same language skips this block.
          if (this._prevFormatString != this._formatString)
          {
            this.lblHighPrice.FormatString = this._formatString;
            this.lblOpenPrice.FormatString = this._formatString;
            this.lbl52WeekHigh.FormatString = this._formatString;
            this.lblCircutHigh.FormatString = this._formatString;
            // Net change percentage keeps a fixed two-decimal pattern without group separators,
            // whatever the language setting.
            this.lblNetChangePercentage.FormatString = "{0:###0.00}";
            this.lblNetchange.FormatString = this._formatString;
            this.lblLowPrice.FormatString = this._formatString;
            this.lblClosePrice.FormatString = this._formatString;
            this.lbl52WeekLow.FormatString = this._formatString;
            this.lblCircutLow.FormatString = this._formatString;
            this.lblPreviousClosePrice.FormatString = this._formatString;
            this.lblLastTrdPrice.FormatString = this._formatString;
            this.lblAvgTrdPrice.FormatString = this._formatString;
            this.lblSpotLTP.FormatString = this._formatString;
            this.lblSpotNetChange.FormatString = this._formatString;
            this.lblSpotOpen.FormatString = this._formatString;
            this.lblSpotClose.FormatString = this._formatString;
            this.lblPCP.FormatString = this._formatString;
            this.lblBuyOrdVWAP.FormatString = this._formatString;
            this.lblSellOrdVWAP.FormatString = this._formatString;
            this.lblTickPrice.FormatString = this._formatString;
            // Market P/E keeps a fixed four-decimal pattern; Volume, trade count, the quantity
            // rows and the trade time are not listed and keep their designer patterns.
            this.lblMarketPE.FormatString = "{0:###0.0000}";
            this.lblMarketLot.FormatString = this._formatString;
            // Storing the applied pattern lets the next call skip this block; Refresh then
            // repaints the labels with their new patterns.
            this._prevFormatString = string.Copy(this._formatString);
            this.Refresh();
          }

          if (this._prevFormatString == string.Empty)
          {
            this._prevFormatString = string.Copy(this._formatString);
          }

          // Removing before adding keeps one TradeInfo subscription when the same instrument is
          // set again.
          this._insItem.MarketItemData.TradeInfo.PropertyChanged -= this.TradeInfo_PropertyChanged;
          this._insItem.MarketItemData.TradeInfo.PropertyChanged += this.TradeInfo_PropertyChanged;

          // With no entries in the cache's DepthUpDownFlag collection, the indicator gets the net
          // change value; otherwise the application setting decides: 0 raises the last trade
          // price, 1 the open price, 2 the previous close, and any other number raises nothing. A
          // setting of 0 cannot also match 1 or 2, so at most one value is raised.
          if (CacheManager.DepthUpDownFlag.Count == 0)
          {
            this.DoUpdateIndicatorImage(this._insItem.MarketItemData.TradeInfo.MarketNetChangeValue); 
          }
          else
          {
            if (CacheManager.ApplicationSettings.DepthUpDownFlag == 0)
            {
              this.DoUpdateIndicatorImage(this._insItem.MarketItemData.TradeInfo.MarketTradePrice);
            }

            if (CacheManager.ApplicationSettings.DepthUpDownFlag == 1)
            {
              this.DoUpdateIndicatorImage(this._insItem.MarketItemData.OpenInfo.OpenPrice);
            }
            else if (CacheManager.ApplicationSettings.DepthUpDownFlag == 2)
            {
              this.DoUpdateIndicatorImage(this._insItem.MarketItemData.CloseInfo.PreviousClosePrice);
            }
          }

          // The handler is subscribed through the cache entry for the symbol, which is the same
          // entry the next call unsubscribes from; any exception here is logged by the catch, and
          // the bindings made above stay in place.
          CacheManager.GetInstrumentMaster[this._insItem.StockItemData.UniqueSymbol].MarketItemData.DayTradeInfo.PropertyChanged -= this.DayTradeInfo_PropertyChanged;
          CacheManager.GetInstrumentMaster[this._insItem.StockItemData.UniqueSymbol].MarketItemData.DayTradeInfo.PropertyChanged += this.DayTradeInfo_PropertyChanged;
        }
      }
      catch (Exception ex)
      {
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// This method is used to change the day trade info.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void DayTradeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only a change to TotalDayTrades updates the label; other DayTradeInfo changes are ignored.
      if (string.Equals(e.PropertyName, "TotalDayTrades"))
      {
        // sender is expected to be the DayTradeInfo that raised the event; its count is written as
        // Convert.ToString text.
        DayTradeInfo item = sender as DayTradeInfo;
        this.lblNoOfTrades.Text = Convert.ToString(item.TotalDayTrades);
      }
    }

    /// <summary>
    /// This method clears all the binding used by the control
    /// </summary>
    public void ClearDataSource()
    {
      try
      {
        // Every binding that SetDataSource adds is removed here, including the four spot labels,
        // so SetDataSource can add them again.
        this.lblHighPrice.DataBindings.Clear();
        this.lblOpenPrice.DataBindings.Clear();
        this.lbl52WeekHigh.DataBindings.Clear();
        this.lblCircutHigh.DataBindings.Clear();
        this.lblVolume.DataBindings.Clear();
        this.lblLowPrice.DataBindings.Clear();
        this.lblClosePrice.DataBindings.Clear();
        this.lbl52WeekLow.DataBindings.Clear();
        this.lblCircutLow.DataBindings.Clear();
        this.lblLastTrdTime.DataBindings.Clear();
        this.lblPreviousClosePrice.DataBindings.Clear();
        this.lblLastTrdPrice.DataBindings.Clear();
        this.lblAvgTrdPrice.DataBindings.Clear();
        this.lblNetchange.DataBindings.Clear();
        this.lblNetChangePercentage.DataBindings.Clear();
        this.lblTotalBuyQty.DataBindings.Clear();
        this.lblTotalSellQty.DataBindings.Clear();
        this.lblLastTrdQty.DataBindings.Clear();

        this.lblTotalBuyQty.DataBindings.Clear();
        this.lblTotalSellQty.DataBindings.Clear();
        this.lblLastTrdQty.DataBindings.Clear();

        this.lblSpotLTP.DataBindings.Clear();
        this.lblSpotNetChange.DataBindings.Clear();
        this.lblSpotOpen.DataBindings.Clear();
        this.lblSpotClose.DataBindings.Clear();

        this.lblPCP.DataBindings.Clear();

        this.lblNoOfTrades.DataBindings.Clear();

        this.lblBuyOrdVWAP.DataBindings.Clear();
        this.lblSellOrdVWAP.DataBindings.Clear();

        this.lblTickPrice.DataBindings.Clear();
        this.lblMarketPE.DataBindings.Clear();
        this.lblMarketLot.DataBindings.Clear();

        // The texts are then emptied, so the labels show blank rather than the previous
        // instrument's last values until new bindings supply data.
        this.lblPCP.Text = string.Empty;

        this.lblNoOfTrades.Text = string.Empty;

        this.lblBuyOrdVWAP.Text = string.Empty;
        this.lblSellOrdVWAP.Text = string.Empty;

        this.lblTickPrice.Text = string.Empty;
        this.lblMarketPE.Text = string.Empty;
        this.lblMarketLot.Text = string.Empty;

        this.lblHighPrice.Text = string.Empty;
        this.lblOpenPrice.Text = string.Empty;
        this.lbl52WeekHigh.Text = string.Empty;
        this.lblCircutHigh.Text = string.Empty;
        this.lblVolume.Text = string.Empty;

        this.lblLowPrice.Text = string.Empty;
        this.lblClosePrice.Text = string.Empty;
        this.lbl52WeekLow.Text = string.Empty;
        this.lblCircutLow.Text = string.Empty;
        this.lblLastTrdTime.Text = string.Empty;

        this.lblPreviousClosePrice.Text = string.Empty;
        this.lblLastTrdPrice.Text = string.Empty;
        this.lblAvgTrdPrice.Text = string.Empty;
        this.lblNetchange.Text = string.Empty;
        this.lblNetChangePercentage.Text = string.Empty;
        this.lblTotalBuyQty.Text = string.Empty;
        this.lblTotalSellQty.Text = string.Empty;
        this.lblLastTrdQty.Text = string.Empty;

        this.lblTotalBuyQty.Text = string.Empty;
        this.lblTotalSellQty.Text = string.Empty;
        this.lblLastTrdQty.Text = string.Empty;

        this.lblSpotLTP.Text = string.Empty;
        this.lblSpotNetChange.Text = string.Empty;
        this.lblSpotOpen.Text = string.Empty;
        this.lblSpotClose.Text = string.Empty;
      }
      catch (Exception ex)
      {
        // A failure is logged, and the remaining clearing steps after the failing statement are
        // skipped.
        Log4FenbeNor.LogError(ex.ToString());
      }
    }

    /// <summary>
    /// This method is used to fire an event when the Open Price is changed
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void OpenInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Uses the same choice of value as a trade change, except that a setting of 0 raises nothing
      // here.
      if (CacheManager.DepthUpDownFlag.Count == 0)
      {
        this.DoUpdateIndicatorImage(this._insItem.MarketItemData.TradeInfo.MarketNetChangeValue);  
      }
      else
      {
        if (CacheManager.ApplicationSettings.DepthUpDownFlag == 1)
        {
          this.DoUpdateIndicatorImage(this._insItem.MarketItemData.OpenInfo.OpenPrice);
        }
        else if (CacheManager.ApplicationSettings.DepthUpDownFlag == 2)
        {
          this.DoUpdateIndicatorImage(this._insItem.MarketItemData.CloseInfo.PreviousClosePrice);
        }
      }
    }

    /// <summary>
    /// This method is used to fire an event when the Market Trade Price is changed
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void TradeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Runs for every TradeInfo property change, not only the trade price.
      if (CacheManager.DepthUpDownFlag.Count == 0)
      {
        // So a change to any TradeInfo property raises the indicator again with the value that the
        // flag selects.
        this.DoUpdateIndicatorImage(this._insItem.MarketItemData.TradeInfo.MarketNetChangeValue);  
      }
      else
      {
        // Setting 0 raises the last trade price, 1 the open price, 2 the previous close; any other
        // value raises nothing.
        if (CacheManager.ApplicationSettings.DepthUpDownFlag == 0)
        {
          this.DoUpdateIndicatorImage(this._insItem.MarketItemData.TradeInfo.MarketTradePrice);
        }
        else if (CacheManager.ApplicationSettings.DepthUpDownFlag == 1)
        {
          this.DoUpdateIndicatorImage(this._insItem.MarketItemData.OpenInfo.OpenPrice);
        }
        else if (CacheManager.ApplicationSettings.DepthUpDownFlag == 2)
        {
          this.DoUpdateIndicatorImage(this._insItem.MarketItemData.CloseInfo.PreviousClosePrice);
        }
      }
    }

    /// <summary>
    /// This method is used to fire an event when the Market Trade Price or Open Price or PCP
    /// is changed
    /// </summary>
    /// <param name="dblNetChangeValue">Value which is used to differentiate the values.</param>
    private void DoUpdateIndicatorImage(double dblNetChangeValue)
    {
      /* raise the event only if somebody is registered with the event */
      if (this.UpdateIndicator != null)
      {
        // Subscribers receive only the number; which price it stands for depends on the
        // DepthUpDownFlag setting.
        this.UpdateIndicator(dblNetChangeValue);
      }
    }

    /// <summary>
    /// This method is used to restore the layout
    /// </summary>
    /// <param name="FileName">Path of Xml File</param>
    public void RestoreLayoutFromXml(string FileName)
    {
      // The layout is restored before any font change, so the fonts set next are applied on top of
      // whatever the file loaded.
      this.lcMain.RestoreLayoutFromXml(FileName);
      // Layouts whose file name contains "_DALVEVIK" get regular instead of bold captions on the
      // quantity rows.
      if (FileName.Contains("_DALVEVIK"))
      {
        // Passing false still applies the CSE font when the CSE check holds, because that branch
        // ignores the flag.
        this.SetLookAndFeel(false);
      }
    }
  }
}
