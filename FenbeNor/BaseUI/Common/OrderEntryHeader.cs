/*
 * Shows a two-row strip of bid, ask, last traded price, volume and last trade time for one
 * instrument looked up in the shared instrument cache, plus optional BUY/SELL labels naming the
 * legs of a spread instrument. The constructor builds the designer layout, turns off zero display
 * on the four numeric labels and calls Globilization, which sets the localized captions and volume
 * format and hides the spread labels. Callers then pass an instrument UID to SetHeaderInfo to
 * rebind the value labels, and to SetSpreadInfo to fill and show or hide the spread labels. Every
 * public method swallows exceptions, so a failure part way through keeps whatever was already set
 * and raises nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;

using FenbeNor.CacheManager;

namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntryHeader : XtraUserControl
    {
        /// <summary>
        /// Holds the format last given to the bid, ask and LTP labels, so SetHeaderInfo reassigns
        /// formats and refreshes only when the language or the instrument's currency flag changes
        /// the pattern.
        /// </summary>
        private string _prevFormatString = string.Empty;
        private string _formatString = string.Empty;

        public OrderEntryHeader()
        {
            InitializeComponent();
            // The designer sets ShowZeroValue to true on these four labels; these lines turn it
            // off again.
            lblBidPrice.ShowZeroValue = false;
            lblAskPrice.ShowZeroValue = false;
            lblLTP.ShowZeroValue = false;
            lblVolumeData.ShowZeroValue = false;
            Globilization();            
        }

        private void lblClear_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// False moves both spread items out of the layout into the customization list; true puts
        /// them back. The Visible checks keep an item from being hidden or restored twice. Buy has
        /// to be restored first, because Sell is inserted with InsertType.Left against
        /// laySpreadBuy, while Buy is inserted with InsertType.Left against layoutControlItem6, the
        /// last-trade-time caption.
        /// </summary>
        public void ShowHideSpreadInfo(bool Mode)
        {
            if (!Mode)
            {
                if (laySpreadBuy.Visible)
                {
                    laySpreadBuy.HideToCustomization();
                }
                if (laySpreadSell.Visible)
                {
                    laySpreadSell.HideToCustomization();
                }
            }
            else
            {
                if (!laySpreadBuy.Visible)
                {
                    laySpreadBuy.RestoreFromCustomization(layoutControlItem6, DevExpress.XtraLayout.Utils.InsertType.Left);
                }
                if (!laySpreadSell.Visible)
                {
                    laySpreadSell.RestoreFromCustomization(laySpreadBuy, DevExpress.XtraLayout.Utils.InsertType.Left);
                }
            }
        }

        /// <summary>
        /// Holds the side from the latest SetSpreadInfo call. It is compared with "BUY" exactly, so
        /// any other value, including null or "buy", takes the swapped leg mapping.
        /// </summary>
        string Side;

        public void SetSpreadInfo(string UID, string side)
        {
            Side = side;
            try
            {
                InstrumentMaster instrument = null;
                // If the UID is not cached, instrument stays null and the method changes nothing,
                // so the spread labels keep their earlier state.
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
                {
                    instrument = CacheManager.CacheManager.GetInstrumentMaster[UID];
                }

                if (instrument != null)
                {
                    // The labels are filled only when both leg symbols are in the cache; otherwise
                    // they are hidden.
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(instrument.StockItemData.UniqSymbolSpread1) &&
                                CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(instrument.StockItemData.UniqSymbolSpread2))
                    {
                        // These colors are set on every call that shows a spread.
                        lblBuy.BackColor = System.Drawing.Color.Blue;
                        lblSELL.BackColor = System.Drawing.Color.Red;

                        // With side "BUY", the BUY label names leg 1 and the SELL label leg 2. Any
                        // other side swaps them: side "SELL" puts leg 2's DisplayName after "BUY :
                        // ".
                        if (Side == "BUY")
                        {
                            lblBuy.Text = "BUY : " + CacheManager.CacheManager.GetInstrumentMaster[instrument.StockItemData.UniqSymbolSpread1].StockItemData.DisplayName;
                            lblSELL.Text = "SELL : " + CacheManager.CacheManager.GetInstrumentMaster[instrument.StockItemData.UniqSymbolSpread2].StockItemData.DisplayName;
                        }
                        else
                        {
                            lblBuy.Text = "BUY : " + CacheManager.CacheManager.GetInstrumentMaster[instrument.StockItemData.UniqSymbolSpread2].StockItemData.DisplayName;
                            lblSELL.Text = "SELL : " + CacheManager.CacheManager.GetInstrumentMaster[instrument.StockItemData.UniqSymbolSpread1].StockItemData.DisplayName;
                        }

                        ShowHideSpreadInfo(true);
                    }
                    else
                    {
                        ShowHideSpreadInfo(false);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each value label goes through the same steps. Old bindings are cleared so the previous
        /// instrument's objects stop updating it. The text is blanked, and Text is bound to the new
        /// property with OnPropertyChanged. The text is then blanked again when the starting value
        /// is zero or negative; for volume, only when it is exactly zero. An uncached UID rebinds
        /// nothing, so the labels keep showing the previous instrument.
        /// </summary>
        public void SetHeaderInfo(string UID)
        {
            try
            {
                InstrumentMaster instrument = null;
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
                {
                    instrument = CacheManager.CacheManager.GetInstrumentMaster[UID];
                }
                if (instrument != null)
                {
                    lblBidPrice.DataBindings.Clear();
                    lblBidPrice.Text = string.Empty;
                    lblBidPrice.DataBindings.Add("Text", instrument.MarketItemData.TouchLineInfo, "BuyEntryPx", false, DataSourceUpdateMode.OnPropertyChanged);
                    if (instrument.MarketItemData.TouchLineInfo.BuyEntryPx <= 0)
                    {
                        lblBidPrice.Text = string.Empty;
                    }
                    lblAskPrice.DataBindings.Clear();
                    lblAskPrice.Text = string.Empty;
                    lblAskPrice.DataBindings.Add("Text", instrument.MarketItemData.TouchLineInfo, "SellEntryPx", false, DataSourceUpdateMode.OnPropertyChanged);
                    if (instrument.MarketItemData.TouchLineInfo.SellEntryPx <= 0)
                    {
                        lblAskPrice.Text = string.Empty;
                    }

                    lblLTP.DataBindings.Clear();
                    lblLTP.Text = string.Empty;
                    lblLTP.DataBindings.Add("Text", instrument.MarketItemData.TradeInfo, "MarketTradePrice", false, DataSourceUpdateMode.OnPropertyChanged);
                    if (instrument.MarketItemData.TradeInfo.MarketTradePrice <= 0)
                    {
                        lblLTP.Text = string.Empty;
                    }

                    lblLastTradeTime.DataBindings.Clear();
                    lblLastTradeTime.Text = string.Empty;
                    lblLastTradeTime.DataBindings.Add("Text", instrument.MarketItemData.TradeInfo, "MarketLastTradeTime", false, DataSourceUpdateMode.OnPropertyChanged);
                    if (instrument.MarketItemData.TradeInfo.MarketLastTradeTime <= 0)
                    {
                        lblLastTradeTime.Text = string.Empty;
                    }

                    lblVolumeData.DataBindings.Clear();
                    lblVolumeData.Text = string.Empty;
                    lblVolumeData.DataBindings.Add("Text", instrument.MarketItemData.VolumeInfo, "TotalTradeQty", false, DataSourceUpdateMode.OnPropertyChanged);
                    if (instrument.MarketItemData.VolumeInfo.TotalTradeQty == 0)
                    {
                        lblVolumeData.Text = string.Empty;
                    }


                    // Currency instruments use CurrencyFormat in place of NumberFormat. A
                    // NumberFormat of "#,#0.00" yields "{0:#,#0.00}". Only bid, ask and LTP
                    // receive it. Volume keeps the QtyFormat set in Globilization, and the time
                    // label keeps "HH:mm:ss".
                    _formatString = "{0:" + CacheManager.CacheManager.ActiveLanguage.NumberFormat + "}";
                    if (instrument.StockItemData.IsCurrency)
                        _formatString = "{0:" + CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + "}";
                    // Refresh runs only on an actual change of pattern, so repeated calls for
                    // instruments with the same format skip the repaint.
                    if (_prevFormatString != _formatString)
                    {
                        lblBidPrice.FormatString = _formatString;
                        lblAskPrice.FormatString = _formatString;
                        lblLTP.FormatString = _formatString;
                        _prevFormatString = string.Copy(_formatString);
                        this.Refresh();
                    }
                    if (_prevFormatString == string.Empty)
                    {
                        _prevFormatString = string.Copy(_formatString);
                    }
                }

            }
            catch
            {
            }
        }


        public void Globilization()
        {
            try
            {
                // Skipped in design mode so the designer does not read the language cache. The
                // spread labels are hidden here even when no active language is set.
                if (!base.DesignMode)
                {
                    if (CacheManager.CacheManager.ActiveLanguage != null)
                    {
                        lblVolumeData.FormatString = "{0:" + CacheManager.CacheManager.ActiveLanguage.QtyFormat + "}";
                        // Captions come from resource keys. The Bid and Ask labels use the buy-
                        // and sell-entry price keys that match the BuyEntryPx and SellEntryPx
                        // bindings in SetHeaderInfo.
                        lblBid.Text = CacheManager.CacheManager.LanguageResource.GetString("OEHBuyEntryPx");
                        lblAsk.Text = CacheManager.CacheManager.LanguageResource.GetString("OEHSellEntryPx");
                        lblLTPCaption.Text = CacheManager.CacheManager.LanguageResource.GetString("OEHTradePrice");
                        lblVolume.Text = CacheManager.CacheManager.LanguageResource.GetString("OEHTotalTradeQty");
                        lblLastTradeTimeCaption.Text = CacheManager.CacheManager.LanguageResource.GetString("oeLastTradeTime");                       
                    }
                    ShowHideSpreadInfo(false);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
