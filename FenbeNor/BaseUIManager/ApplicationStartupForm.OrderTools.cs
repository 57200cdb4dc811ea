using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Common;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.Workspace;

namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// The order screens that work beside the order entry: the quick order entry, the square off
    /// of a position and the baskets.
    /// </summary>
    public partial class ApplicationStartupForm
    {
        #region Quick Order Entry

        private QuickOrderEntry _quickOrderEntry;

        /// <summary>
        /// A screen's quick order (OnQuickOrderEntry: the "+" and "-" keys of the watches, the strip
        /// depths and the positions) opens the quick order entry, filled from the depth row or the
        /// instrument and its position (the quantity in APIVersion, the segment in APITopic, the
        /// investor in ParamObject); its order goes out as the order entry's does.
        /// </summary>
        private void Widget_OnQuickOrderEntry(BaseObject InstrumentItem, string Side, object UID, BaseObject DepthOrderItem)
        {
            try
            {
                if (_quickOrderEntry == null || _quickOrderEntry.IsDisposed)
                {
                    _quickOrderEntry = new QuickOrderEntry();
                    _quickOrderEntry.StartPosition = FormStartPosition.CenterScreen;
                    _quickOrderEntry.ShowInTaskbar = false;
                    _quickOrderEntry.OperationCompleted -= UI_OperationCompleted;
                    _quickOrderEntry.OperationCompleted += UI_OperationCompleted;
                    _quickOrderEntry.KeyUp += ObjForm_KeyUp;
                }
                if (InstrumentItem is BidPriceInfo)
                {
                    _quickOrderEntry.FillBidSelectedRow((BidPriceInfo)InstrumentItem, Side, UID, DepthOrderItem);
                }
                else if (InstrumentItem is OfferPriceInfo)
                {
                    _quickOrderEntry.FillOfferSelectedRow((OfferPriceInfo)InstrumentItem, Side, UID, DepthOrderItem);
                }
                else if (InstrumentItem is InstrumentMaster)
                {
                    _quickOrderEntry.FillOrderEntry((InstrumentMaster)InstrumentItem, Side, DepthOrderItem);
                    _quickOrderEntry.SetHeaderInfo((InstrumentMaster)InstrumentItem, Side);
                }
                if (!_quickOrderEntry.Visible)
                {
                    _quickOrderEntry.Show(this);
                }
                _quickOrderEntry.Activate();
                _quickOrderEntry.ActivateControl();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Square Off

        /// <summary>
        /// The order entry on the side that closes a position (MNU_POSITION_BUYORDERENTRY or
        /// MNU_POSITION_SELLORDERENTRY of the positions), for its net quantity. A position of the
        /// server's names no investor: it is the one the positions were asked for.
        /// </summary>
        private void OpenPositionOrderEntry(object Position, string Side, object Screen = null)
        {
            string uniqueSymbol = null;
            string cashMargin = null;
            string clientID = null;
            long netQty = 0;
            if (Position is PositionDetailInfo)
            {
                PositionDetailInfo detail = (PositionDetailInfo)Position;
                uniqueSymbol = detail.UniqueSymbol;
                cashMargin = detail.CashMargin;
                netQty = detail.NetTradedQty;
                FenbeNor.BaseUI.Market.Positions positions = Screen as FenbeNor.BaseUI.Market.Positions;
                if (positions != null && positions.RequestObject is FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)
                    clientID = ((FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)positions.RequestObject).ClientID;
            }
            else if (Position is LocalPosition)
            {
                LocalPosition local = (LocalPosition)Position;
                uniqueSymbol = local.UniqueSymbol;
                cashMargin = local.CashMargin;
                clientID = local.ClientID;
                netQty = local.NetTradedQty;
            }
            if (uniqueSymbol == null || !CacheManager.GetInstrumentMaster.ContainsKey(uniqueSymbol.Trim()))
            {
                return;
            }
            InstrumentMaster instrument = CacheManager.GetInstrumentMaster[uniqueSymbol.Trim()];
            Orders order = new Orders();
            order.ExDestination = instrument.StockItemData.ExDestination;
            order.Product = instrument.StockItemData.Product;
            order.BoardID = CacheManager.GetBoardEnumStringValue(instrument.StockItemData.BoardType);
            order.UniqueSymbol = instrument.StockItemData.UniqueSymbol;
            order.ExchangeSymbol = instrument.StockItemData.DisplayName;
            order.Side = Side;
            order.OrderQty = Math.Abs(netQty);
            // Priced at the other side's best price, as the order entry fills it.
            order.Price = Side == "SELL" ? instrument.MarketItemData.TouchLineInfo.BuyEntryPx : instrument.MarketItemData.TouchLineInfo.SellEntryPx;
            order.OrderType = "LMT";
            order.TimeInForce = "GFD";
            order.CashMargin = cashMargin;
            order.ClientID = clientID;
            order.StopPrice = 0;
            order.MaxFloor = 0;
            order.MktProtectionPercent = 0;
            order.ExpiryDate = 0;
            // A new order with the position's quantity, entered as a copied order is.
            OpenTransactionOrderEntry(order, true);
        }

        #endregion

        #region Baskets

        /// <summary>
        /// The basket creator, in a window of its own: baskets of instruments and their
        /// weightage, saved for the basket order.
        /// </summary>
        private void CreateBasketCreator()
        {
            try
            {
                BasketCreator basketCreator = new BasketCreator();
                ShowOrderToolForm(basketCreator, "Basket Creator");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The basket order, in a window of its own: its orders are placed as a batch upload's,
        /// its instruments priced through the watch's subscription, its margin checked with the
        /// server.
        /// </summary>
        private void CreateBasketOrder()
        {
            try
            {
                BasketOrder basketOrder = new BasketOrder();
                basketOrder.OrderPlaced -= ObjBulkOrder_OrderPlaced;
                basketOrder.OrderPlaced += ObjBulkOrder_OrderPlaced;
                basketOrder.ScriptEvent -= ObjMktWatch_ScriptEvent;
                basketOrder.ScriptEvent += ObjMktWatch_ScriptEvent;
                basketOrder.CheckMargin -= BasketOrder_CheckMargin;
                basketOrder.CheckMargin += BasketOrder_CheckMargin;
                TxForm form = ShowOrderToolForm(basketOrder, "Basket Order");
                form.FormClosed += delegate { basketOrder.UnsbscribeEvents(); };
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The basket's margin check (a UIManagerTransactions of MRGCHKQ) goes to the server.
        /// </summary>
        private void BasketOrder_CheckMargin(object sender, EventArgs e)
        {
            UIManagerTransactions request = sender as UIManagerTransactions;
            if (request != null)
            {
                UI_OperationCompleted(request, request.RequestType);
            }
        }

        /// <summary>
        /// A non-modal window of the main form holding the screen, closed with Escape.
        /// </summary>
        private TxForm ShowOrderToolForm(Control Screen, string Caption)
        {
            TxForm form = new TxForm();
            form.Text = Caption;
            form.Size = new Size(Screen.Width + 20, Screen.Height + 40);
            form.Controls.Add(Screen);
            Screen.Dock = DockStyle.Fill;
            form.KeyPreview = true;
            form.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowInTaskbar = false;
            form.Show(this);
            return form;
        }

        #endregion
    }
}
