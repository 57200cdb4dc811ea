using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// The market maker's quote entry (the main window's "Market Making Order Entry" dialog): a
    /// bid (buy quantity and price) and an offer (sell quantity and price) for one instrument,
    /// quoted on the buy side, the sell side or both. Submit hands the quote on as an order with
    /// APITopic QTEORDRQ and MMSide Buy, Sell or BuySell ("Order Requested "), which the
    /// controller sends as one request per side. A side is sent only with a quantity and a price
    /// above zero.
    /// </summary>
    public class OrderEntry_MM : XtraUserControl
    {
        private readonly TextEdit txtSymbol = new TextEdit();
        private readonly ComboBoxEdit cmbSide = new ComboBoxEdit();
        private readonly TextEdit txtBuyQty = new TextEdit();
        private readonly TextEdit txtBuyPrice = new TextEdit();
        private readonly TextEdit txtSellQty = new TextEdit();
        private readonly TextEdit txtSellPrice = new TextEdit();
        private readonly CommandButton btnSubmit = new CommandButton();
        private readonly CommandButton btnClear = new CommandButton();
        private InstrumentMaster m_Instrument;

        public event OperationCompeled OperationCompleted;

        public OrderEntry_MM()
        {
            this.Size = new Size(400, 130);
            AddField("Instrument", txtSymbol, 8, 8, 120);
            AddField("Side", cmbSide, 210, 8, 100);
            AddField("Buy Qty", txtBuyQty, 8, 38, 120);
            AddField("Buy Price", txtBuyPrice, 210, 38, 100);
            AddField("Sell Qty", txtSellQty, 8, 68, 120);
            AddField("Sell Price", txtSellPrice, 210, 68, 100);
            txtSymbol.Properties.ReadOnly = true;
            cmbSide.Properties.Items.AddRange(new object[] { OrderVerb.BuySell.ToString(), OrderVerb.Buy.ToString(), OrderVerb.Sell.ToString() });
            cmbSide.SelectedIndex = 0;
            btnSubmit.Text = "Submit";
            btnSubmit.Location = new Point(230, 100);
            btnSubmit.Size = new Size(75, 23);
            btnSubmit.Click += new EventHandler(btnSubmit_Click);
            btnClear.Text = "Clear";
            btnClear.Location = new Point(315, 100);
            btnClear.Size = new Size(75, 23);
            btnClear.Click += new EventHandler(btnClear_Click);
            this.Controls.AddRange(new Control[] { btnSubmit, btnClear });
        }

        private void AddField(string caption, BaseEdit edit, int x, int y, int width)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.Location = new Point(x, y + 3);
            edit.Location = new Point(x + 65, y);
            edit.Size = new Size(width, 20);
            this.Controls.AddRange(new Control[] { label, edit });
        }

        /// <summary>
        /// The instrument of a market watch row, or the one a BaseObject carries in ParamObject
        /// (an InstrumentMaster or its unique symbol).
        /// </summary>
        public void FillSelectedRow(BaseObject Item)
        {
            InstrumentMaster instrument = Item as InstrumentMaster;
            if (instrument == null && Item != null)
            {
                instrument = Item.ParamObject as InstrumentMaster;
                string symbol = Item.ParamObject as string;
                if (instrument == null && symbol != null && CacheManager.GetInstrumentMaster.ContainsKey(symbol))
                {
                    instrument = CacheManager.GetInstrumentMaster[symbol];
                }
            }
            FillSelectedRow(instrument, string.Empty, false);
        }

        /// <summary>
        /// Sets the instrument; a side (Buy, Sell or BuySell) other than empty is selected too. With
        /// PopulateQty the quantities start at the instrument's lot size.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster Item, string Side, bool PopulateQty)
        {
            m_Instrument = Item;
            txtSymbol.Text = (Item != null && Item.StockItemData != null) ? Item.StockItemData.DisplayName : string.Empty;
            SelectSide(Side);
            if (PopulateQty && Item != null && Item.StockItemData != null)
            {
                txtBuyQty.Text = Item.StockItemData.LotSize.ToString();
                txtSellQty.Text = Item.StockItemData.LotSize.ToString();
            }
        }

        /// <summary>
        /// Fills the entry from an order or quote of a book: its instrument, side and prices, and
        /// with PopulateQty its quantities. A plain order gives its price (and quantity) to its own
        /// side.
        /// </summary>
        public void FillTransactionalSelectedRow(Orders Item, bool PopulateQty)
        {
            if (Item == null)
            {
                return;
            }
            InstrumentMaster instrument = null;
            if (Item.UniqueSymbol != null && CacheManager.GetInstrumentMaster.ContainsKey(Item.UniqueSymbol))
            {
                instrument = CacheManager.GetInstrumentMaster[Item.UniqueSymbol];
            }
            FillSelectedRow(instrument, string.Empty, false);

            if (!string.IsNullOrEmpty(Item.MMSide))
            {
                SelectSide(Item.MMSide);
                txtBuyPrice.Text = Item.BuyPrice.ToString();
                txtSellPrice.Text = Item.SellPrice.ToString();
                if (PopulateQty)
                {
                    txtBuyQty.Text = Item.BuyOrderQty.ToString();
                    txtSellQty.Text = Item.SellOrderQty.ToString();
                }
            }
            else
            {
                bool sell = Item.Side != null && Item.Side.ToUpper().StartsWith("S");
                SelectSide(sell ? OrderVerb.Sell.ToString() : OrderVerb.Buy.ToString());
                (sell ? txtSellPrice : txtBuyPrice).Text = Item.Price.ToString();
                if (PopulateQty)
                {
                    (sell ? txtSellQty : txtBuyQty).Text = Item.OrderQty.ToString();
                }
            }
        }

        private void SelectSide(string Side)
        {
            if (!string.IsNullOrEmpty(Side) && cmbSide.Properties.Items.Contains(Side))
            {
                cmbSide.SelectedItem = Side;
            }
        }

        /// <summary>
        /// The quote of the entry, or null (with the reason in Message) when there is no instrument
        /// or a quoted side lacks a quantity or a price above zero.
        /// </summary>
        private Orders GetQuote(out string Message)
        {
            Message = null;
            string side = cmbSide.SelectedItem as string;
            bool buy = side != OrderVerb.Sell.ToString();
            bool sell = side != OrderVerb.Buy.ToString();
            Orders quote = new Orders();
            quote.BuyOrderQty = CacheManager.GetLongValue(txtBuyQty.Text);
            quote.BuyPrice = CacheManager.GetDoubleValue(txtBuyPrice.Text);
            quote.SellOrderQty = CacheManager.GetLongValue(txtSellQty.Text);
            quote.SellPrice = CacheManager.GetDoubleValue(txtSellPrice.Text);

            if (m_Instrument == null || m_Instrument.StockItemData == null)
                Message = "Select an instrument";
            else if (buy && (quote.BuyOrderQty <= 0 || quote.BuyPrice <= 0))
                Message = "Enter a buy quantity and a buy price above zero";
            else if (sell && (quote.SellOrderQty <= 0 || quote.SellPrice <= 0))
                Message = "Enter a sell quantity and a sell price above zero";
            if (Message != null)
                return null;

            quote.APITopic = "QTEORDRQ";
            quote.MMSide = side;
            quote.Symbol = m_Instrument.StockItemData.UniqueSymbolAPI;
            quote.UniqueSymbol = m_Instrument.StockItemData.UniqueSymbol;
            quote.ExchangeSymbol = m_Instrument.StockItemData.ExchangeSymbol;
            quote.Product = m_Instrument.StockItemData.Product;
            quote.ExDestination = m_Instrument.StockItemData.ExDestination;
            quote.BoardID = m_Instrument.StockItemData.BoardType;
            quote.CiffCode = m_Instrument.StockItemData.CIFFCode;
            quote.TransactionDate = long.Parse(DateTime.Now.ToString("yyyyMMdd"));
            return quote;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                string message;
                Orders quote = GetQuote(out message);
                if (quote == null)
                {
                    CacheManager.CustomMessageBox.Show(this, message, "Market Making Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (OperationCompleted != null)
                {
                    OperationCompleted(quote, "Order Requested ");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtBuyQty.Text = string.Empty;
            txtBuyPrice.Text = string.Empty;
            txtSellQty.Text = string.Empty;
            txtSellPrice.Text = string.Empty;
        }
    }
}
