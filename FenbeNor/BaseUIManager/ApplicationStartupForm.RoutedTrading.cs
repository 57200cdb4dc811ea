using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;
    using CTOD = FenbeNor.BaseUI.Common.CTOD;
    using Positions = FenbeNor.BaseUI.Market.Positions;
    using SORTransactionBooks = FenbeNor.BaseUI.Common.SORTransactionBooks;
    using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

    public partial class ApplicationStartupForm
    {
        #region Convert to Delivery

        /// <summary>
        /// The convert to delivery window (CTOD) of each open position that the positions screen hands on (its
        /// CTOD cell, or the ticked ones of Bulk Convert): the position's investor (the screen's, or the logged-on
        /// investor), side, instrument and net quantity, and its open orders. The window closes itself.
        /// </summary>
        private void OpenConvertToDelivery(Positions Screen, List<BaseObject> Items)
        {
            try
            {
                if (Items == null)
                {
                    return;
                }
                TranscationsQueryRequest query = Screen == null ? null : Screen.RequestObject as TranscationsQueryRequest;
                string investor = CacheManager.IsInvestor || query == null || string.IsNullOrWhiteSpace(query.ClientID) ? CacheManager.UserContext.UserCode : query.ClientID;
                foreach (PositionDetailInfo position in Items.OfType<PositionDetailInfo>().Where(p => p.NetTradedQty != 0))
                {
                    CTOD convert = new CTOD(position.ExDestination, investor, position.NetTradedQty > 0 ? OrderVerb.BUY.ToString() : OrderVerb.SELL.ToString(), position.UniqueSymbol,
                        position.NetTradedQty.ToString(), position.NetTradedQty.ToString(), position.BuyOrderQty, position.SellOrderQty, position.BuyOrderQty, position.SellOrderQty);
                    convert.Mode = "DL";
                    convert.Dock = DockStyle.Fill;
                    convert.ProcessCompleted += UI_OperationCompleted;
                    TxForm form = new TxForm();
                    form.Text = "Convert to Delivery";
                    form.Size = new Size(convert.Width + 15, convert.Height + 36);
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    form.MinimizeBox = false;
                    form.MaximizeBox = false;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowInTaskbar = false;
                    form.Controls.Add(convert);
                    form.Show(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Smart Order Routing

        /// <summary>
        /// The routed order book (MNU_SOR_QUERYORDERBOOK) or trade book (MNU_SOR_QUERYTRADEBOOK), once per
        /// workspace: its refresh asks the server as the query books do, its cancel and market snapshot go to the
        /// controller.
        /// </summary>
        private void OpenRoutedBook(ItemClickEventArgs e)
        {
            try
            {
                string name = e.Item.Name == "MNU_SOR_QUERYORDERBOOK" ? "SORQueryOrderBook" : "SORQueryTradeBook";
                if (FindMenuPanel(name, false) != null || GetActiveWorkspaces() == null)
                {
                    return;
                }
                SORTransactionBooks book = new SORTransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);
                book.WorkspaceName = CacheManager.ActiveWSName;
                book.ProcessCompleted -= QueryOB_ProcessCompleted;
                book.ProcessCompleted += QueryOB_ProcessCompleted;
                book.OperationCompleted -= UI_OperationCompleted;
                book.OperationCompleted += UI_OperationCompleted;
                DockMenuControl(book, name, TransPanel_ClosingPanel);
                book.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
    }
}
