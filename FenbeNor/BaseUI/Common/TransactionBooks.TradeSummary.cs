/*
 * For the local trade book request types, this code shows the cached trade count in the "Show All
 * Trades" checkbox caption and builds a per-exchange, per-product trade summary from the visible
 * order grid rows. ReComputeTradeSummary passes each visible row's Orders object to ComputeTrade.
 * ComputeTrade adds buy and sell quantities and values into a shared dictionary. The dictionary's
 * entries are then copied into a thread-safe binding list and bound to tradeSummary. Each method
 * logs and swallows its own exceptions.
 */
using System;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using System.Collections.Generic;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using FenbeNor.ResourceManager;

namespace FenbeNor.BaseUI.Common
{
    public partial class TransactionBooks : XtraUserControl, IPersistentWidget
    {
        #region "Show Record Count" n "Re-Compute Trade Summary"

        /// <summary>
        /// Changes the caption only for the three local trade book request types. When called off
        /// the UI thread, it marshals the update through Invoke.
        /// </summary>
        private void ShowRecCount()
        {
            // Declared inside the method, so a new delegate is built on each call that needs one.
            MethodInvoker objShowRecCountDelegate = null;
            try
            {
                if (this.RequestType == "MNU_LOCALTRADEBOOK"
                    || this.RequestType == "MNU_LOCALTRADEBOOK_EQUITY"
                    || this.RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                {
                    if (InvokeRequired)
                    {
                        if (objShowRecCountDelegate == null)
                        {
                            objShowRecCountDelegate = delegate()
                            {
                                headerOrderBookSettings1.ChkAllTrades.Text = String.Format("{0}  #{1}", "Show All Trades", FenbeNor.CacheManager.CacheManager.GetLocalTradeBookCache.Count);
                            };
                        }
                        // Invoke blocks the calling thread until the UI thread has run the caption
                        // update.
                        this.Invoke(objShowRecCountDelegate);
                    }
                    else
                    {
                        headerOrderBookSettings1.ChkAllTrades.Text = String.Format("{0}  #{1}", "Show All Trades", FenbeNor.CacheManager.CacheManager.GetLocalTradeBookCache.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the summary from scratch on every call and ignores rows hidden by filtering.
        /// </summary>
        private void ReComputeTradeSummary()
        {
            try
            {
                //Runtime: Do not run if closing
                if (this.Disposing)
                {
                    return;
                }

                if (this.RequestType == "MNU_LOCALTRADEBOOK"
                    || this.RequestType == "MNU_LOCALTRADEBOOK_EQUITY"
                    || this.RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                {
                    // Keys have the form ExDestination + "_" + product display string, so buys and
                    // sells for the same exchange and product merge into one entry.
                    Dictionary<string, TotalTradeSummary> totalSummary = new Dictionary<string, TotalTradeSummary>();

                    ThreadSafeBindingList<TotalTradeSummary> totalTrade = new ThreadSafeBindingList<TotalTradeSummary>();

                    foreach (Row r in QueryOB_Buy.Rows)
                    {
                        if (r.Visible)
                        {
                            ComputeTrade((r.DataObject as Orders), totalSummary);
                        }
                    }

                    // The sell grid is read only in split mode; otherwise only QueryOB_Buy's rows
                    // are summed.
                    if (_isInSplitMode)
                    {
                        foreach (Row r in QueryOB_Sell.Rows)
                        {
                            if (r.Visible)
                            {
                                ComputeTrade((r.DataObject as Orders), totalSummary);
                            }
                        }
                    }

                    foreach (string key in totalSummary.Keys)
                    {
                        totalTrade.Add(totalSummary[key]);
                    }
                    // Replaces the summary grid's data source with the newly built list.
                    tradeSummary.SetDataSource(totalTrade);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing if either argument is null, for example when a row's DataObject is not an
        /// Orders and the as-cast returns null. It writes back to the order itself: a -1 quantity
        /// or value, or a NaN value, becomes 0, and the order keeps that change.
        /// </summary>
        private void ComputeTrade(Orders order, Dictionary<string, TotalTradeSummary> summary)
        {
            string key = string.Empty;
            try
            {
                if (order != null && summary != null)
                {
                    // The reset steps below run even if this lookup returns null, but only orders
                    // with a known product reach the summary.
                    FenbenorEnum productEnum = FenbeNor.CacheManager.CacheManager.GetProduct(order.ExDestination, order.Product);

                    if (order.TradedQty == -1)
                    {
                        order.TradedQty = 0;
                    }

                    if (order.TradeValue == -1)
                    {
                        order.TradeValue = 0.00;
                    }

                    // Math.Abs of NaN is still NaN, so this check only tests TradeValue for NaN.
                    if (double.IsNaN(Math.Abs(order.TradeValue)))
                    {
                        order.TradeValue = 0;
                    }

                    if (productEnum != null)
                    {
                        key = order.ExDestination + "_" + productEnum.DisplayString;
                        if (summary.ContainsKey(key))
                        {
                            // Any Side other than "BUY", in any letter case, is counted as a sell.
                            if (order.Side.ToUpper() == "BUY")
                            {
                                summary[key].TotalBuyQty = summary[key].TotalBuyQty + order.TradedQty;
                                summary[key].TotalBuyValue = summary[key].TotalBuyValue + order.TradeValue;
                                // Turnover and net value are recomputed from the running totals
                                // after each order, not added to incrementally.
                                summary[key].TotalTurnOver = summary[key].TotalBuyValue + summary[key].TotalSellValue;
                                summary[key].NetValue = summary[key].TotalBuyValue - summary[key].TotalSellValue;
                                // The average is running value divided by running quantity. For
                                // example, buys of 100 for 1000 and then 50 for 600 give 150 and
                                // 1600, so BuyAverage is about 10.67.
                                summary[key].BuyAverage = summary[key].TotalBuyValue / summary[key].TotalBuyQty;
                            }
                            else
                            {
                                summary[key].TotalSellQty = summary[key].TotalSellQty + order.TradedQty;
                                summary[key].TotalSellValue = summary[key].TotalSellValue + order.TradeValue;
                                summary[key].TotalTurnOver = summary[key].TotalBuyValue + summary[key].TotalSellValue;
                                summary[key].NetValue = summary[key].TotalBuyValue - summary[key].TotalSellValue;
                                // Same running-average rule as the buy side, using the sell
                                // totals.
                                summary[key].SellAverage = summary[key].TotalSellValue / summary[key].TotalSellQty;
                            }
                        }
                        else
                        {
                            // The side this order does not touch keeps TotalTradeSummary's default
                            // values, which feed into the turnover and net value figures.
                            TotalTradeSummary totalCSSummary = new TotalTradeSummary();

                            if (order.Side.ToUpper() == "BUY")
                            {
                                totalCSSummary.TotalBuyQty = order.TradedQty;
                                totalCSSummary.TotalBuyValue = order.TradeValue;
                                totalCSSummary.TotalTurnOver = totalCSSummary.TotalBuyValue + totalCSSummary.TotalSellValue;
                                totalCSSummary.NetValue = totalCSSummary.TotalBuyValue - totalCSSummary.TotalSellValue;
                                totalCSSummary.BuyAverage = totalCSSummary.TotalBuyValue / totalCSSummary.TotalBuyQty;
                            }
                            else
                            {
                                totalCSSummary.TotalSellQty = order.TradedQty;
                                totalCSSummary.TotalSellValue = order.TradeValue;
                                totalCSSummary.TotalTurnOver = totalCSSummary.TotalBuyValue + totalCSSummary.TotalSellValue;
                                totalCSSummary.NetValue = totalCSSummary.TotalBuyValue - totalCSSummary.TotalSellValue;
                                totalCSSummary.SellAverage = totalCSSummary.TotalSellValue / totalCSSummary.TotalSellQty;
                            }
                            // Exchange, Product and IsCurrency are set only when an entry is
                            // created, so the first order seen for a key decides IsCurrency.
                            totalCSSummary.Exchange = order.ExDestination;
                            totalCSSummary.Product = productEnum.DisplayString;
                            totalCSSummary.IsCurrency = order.IsCurrency;

                            summary.Add(key, totalCSSummary);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If an exception is thrown partway through, the order's reset fields and the
                // entry's running totals can stay partly updated.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        #endregion
    }
}
