/*
 * Aggregates the cached local positions into one summary row per client. A dictionary keyed by
 * ClientID holds the running rows: a client's first position seeds a fresh LocalPosition, and each
 * later one is added into it with prices recomputed from the sums. The finished rows are then
 * copied into a new BindingList, which is returned even when an error cuts the work short.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using DevExpress.XtraGrid.Columns;
using FenbeNor.CacheManager;

using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars.Docking;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using FenbeNor.ObjectFactory.Transactional;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
 


using FenbeNor.Graph.Utilities;


using DevExpress.XtraRichEdit;
using RE = DevExpress.XtraRichEdit;
using System.Drawing.Imaging;
using DevExpress.XtraCharts;

using FenbeNor.VersionControler;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;




namespace FenbeNor.BaseUI.Market
{
    public partial class Positions : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Builds one summary row per ClientID from the local position cache, summing quantities and
        /// values across that client's cached positions and deriving prices from those sums. The
        /// result is a new list on every call.
        /// </summary>
        private BindingList<LocalPosition> ComputePositionInvSummary()
        {
            BindingList<LocalPosition> newList = new BindingList<LocalPosition>();

            // Any exception, including the ArgumentNullException a null ClientID raises from the
            // dictionary, is logged and newList is returned; since rows are copied in only after
            // grouping ends, a failure during grouping yields an empty list.
            try
            {
                // Uses the default ordinal, case-sensitive string comparison, so IDs differing
                // only in case become separate rows.
                Dictionary<string, LocalPosition> positionInvSummary = new Dictionary<string, LocalPosition>();

                foreach (LocalPosition local in CacheManager.CacheManager.GetLocalPositionCache)
                {
                    if (positionInvSummary.ContainsKey(local.ClientID))
                    {
                        LocalPosition newLocal = positionInvSummary[local.ClientID];

                        // Adds quantities and values into the summary object that this method
                        // created and derives prices from the sums (unsigned, as the cache keeps
                        // them), so the cached positions themselves are not changed.
                        newLocal.BuyTradedQty += local.BuyTradedQty;
                        newLocal.BuyTradedValue += local.BuyTradedValue;
                        // Example: a first position of 100 bought for 1000 and a second of 50
                        // bought for 600 sum to 150 for 1600, giving a price of about 10.67. A
                        // zero summed quantity gives a price of 0 rather than a division by zero.
                        newLocal.BuyTradedPrice = newLocal.BuyTradedQty != 0 ? Math.Abs(newLocal.BuyTradedValue / newLocal.BuyTradedQty) : 0;

                        newLocal.SellTradedQty += local.SellTradedQty;
                        newLocal.SellTradedValue += local.SellTradedValue;
                        newLocal.SellTradedPrice = newLocal.SellTradedQty != 0 ? Math.Abs(newLocal.SellTradedValue / newLocal.SellTradedQty) : 0;

                        newLocal.NetTradedQty += local.NetTradedQty;
                        newLocal.NetTradedValue += local.NetTradedValue;
                        // Net quantity can sum to zero when a client's positions offset each
                        // other, and NetAvgPrice is then 0 whatever NetTradedValue holds.
                        newLocal.NetAvgPrice = newLocal.NetTradedQty != 0 ? Math.Abs(newLocal.NetTradedValue / newLocal.NetTradedQty) : 0;


                        // TotalQty and TotalValue are only summed; no price is derived from them.
                        newLocal.TotalQty += local.TotalQty;
                        newLocal.TotalValue += local.TotalValue;
                    }
                    else
                    {
                        // The client's first position seeds the row with its prices copied as
                        // cached, not recomputed, so a client with a single position shows exactly
                        // its cached prices.
                        LocalPosition newLocal = new LocalPosition();
                        newLocal.BuyTradedQty = local.BuyTradedQty;
                        newLocal.BuyTradedValue = local.BuyTradedValue;
                        newLocal.BuyTradedPrice = local.BuyTradedPrice;

                        newLocal.SellTradedQty = local.SellTradedQty;
                        newLocal.SellTradedValue = local.SellTradedValue;
                        newLocal.SellTradedPrice = local.SellTradedPrice;

                        newLocal.NetTradedQty = local.NetTradedQty;
                        newLocal.NetTradedValue = local.NetTradedValue;
                        newLocal.NetAvgPrice = local.NetAvgPrice;

                        newLocal.TotalQty = local.TotalQty;
                        newLocal.TotalValue = local.TotalValue;

                        // ExDestination, Board, InstrumentGroup, CashMargin and Product come from
                        // this first position only; later positions for the same client leave them
                        // unchanged.
                        newLocal.ClientID = local.ClientID;
                        newLocal.ExDestination = local.ExDestination;
                        newLocal.Board = local.Board;
                        newLocal.InstrumentGroup = local.InstrumentGroup;
                        newLocal.CashMargin = local.CashMargin;
                        newLocal.Product = local.Product;

                        positionInvSummary.Add(newLocal.ClientID, newLocal);
                    }
                }

                // Rows are added only after grouping finishes, so each row is complete before it
                // enters the list.
                foreach(LocalPosition local in positionInvSummary.Values)
                {
                   newList.Add(local);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return newList;

        }
    }
}
