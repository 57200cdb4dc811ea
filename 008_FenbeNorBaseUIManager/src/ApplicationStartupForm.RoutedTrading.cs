using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;
    using CTOD = FenbeNor.BaseUI.Common.CTOD;
    using Positions = FenbeNor.BaseUI.Market.Positions;
    using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

    public partial class ApplicationStartupForm
    {
        #region Convert to Delivery

        /// <summary>
        /// The convert to delivery window (CTOD) of each open position that the positions screen hands on (its
        /// CTOD cell, or the ticked ones of Bulk Convert), one after the other: the position's investor (the
        /// screen's, or the logged-on investor), side, instrument and net quantity, and its open orders.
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
                    form.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
    }
}
