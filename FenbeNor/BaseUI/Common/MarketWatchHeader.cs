using System;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Header strip of the market watches: symbol search with add, delete, save and load of the
    /// watch, buy and sell, the local order and trade books, and the link-window colour.
    /// </summary>
    public partial class MarketWatchHeader : XtraUserControl
    {
        public event AddButtonClick OnAddButtonClicked;
        public event ButtonClick OnDeleteButtonClicked;
        public event ButtonClick OnSaveButtonClicked;
        public event ButtonClick OnLoadButtonClicked;
        public event ButtonClick OnBuyButtonClicked;
        public event ButtonClick OnSellButtonClicked;
        public event ButtonClick OnLocalOrderBookButtonClicked;
        public event ButtonClick OnLocalTradeBookButtonClicked;

        public MarketWatchHeader()
        {
            InitializeComponent();
            // Enter in the symbol search presses Add.
            ScriptSearch.ActionObject = btnAdd;
            if (!this.DesignMode)
            {
                ScriptSearch.BindControl(true, new object[] { AppConstants.SCRIPTCOMBODEFAULTBOARDTYPE, "NR" });
            }
        }

        public TxScriptSearch ScriptCombo { get { return this.ScriptSearch; } }
        public TxLinkControl LinkWindows { get { return this.cmbLinkColor; } }
        public TxLayoutControl Layoutcontrol { get { return this.txLayoutControl1; } }
        public CommandButton AddButton { get { return this.btnAdd; } }
        public CommandButton DeleteButton { get { return this.btnDelete; } }
        public CommandButton BuyButton { get { return this.btnBuy; } }
        public CommandButton SellButton { get { return this.btnSell; } }

        /// <summary>
        /// Raises OnAddButtonClicked with the exchange and unique symbol of the picked instrument;
        /// nothing is raised while no instrument is picked.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                InstrumentMaster selected = ScriptSearch.GetSelectedRow();
                if (selected != null && OnAddButtonClicked != null)
                {
                    OnAddButtonClicked(selected.StockItemData.Exchange_Product, selected.StockItemData.UniqueSymbol);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void btnDelete_Click(object sender, EventArgs e) { Raise(OnDeleteButtonClicked, sender, e); }
        private void btnSave_Click(object sender, EventArgs e) { Raise(OnSaveButtonClicked, sender, e); }
        private void btnLoad_Click(object sender, EventArgs e) { Raise(OnLoadButtonClicked, sender, e); }
        private void btnBuy_Click(object sender, EventArgs e) { Raise(OnBuyButtonClicked, sender, e); }
        private void btnSell_Click(object sender, EventArgs e) { Raise(OnSellButtonClicked, sender, e); }
        private void btnOrderBook_Click(object sender, EventArgs e) { Raise(OnLocalOrderBookButtonClicked, sender, e); }
        private void btnTradeBook_Click(object sender, EventArgs e) { Raise(OnLocalTradeBookButtonClicked, sender, e); }

        private static void Raise(ButtonClick handler, object sender, EventArgs e)
        {
            try
            {
                if (handler != null)
                {
                    handler(sender, e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
