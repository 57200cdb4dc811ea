/*
 * Maintains three running position tables built from executed orders, each keyed differently:
 * client, product and symbol; product and symbol; and product, symbol and CashMargin. Each update
 * method casts the incoming item to Orders and fetches or creates the LocalPosition for its key.
 * It then refreshes instrument details from m_ObjInsrumentMaster, adds the order's buy or sell
 * quantity and value with opposite signs, and derives average and net figures. Finally it replaces
 * the dictionary entry and moves the row to the top of a matching display list, raising a
 * MarketwatchScriptRemove notification when an existing entry was replaced. The remaining members
 * build grid layout and workspace folder paths under Application.StartupPath, trying the logged-in
 * user's workspace first, then the Default workspace, then a built-in layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenbeNor.ObjectFactory;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.Transactional;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using FenbeNor.Utilities;

namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        /// <summary>
        /// Folds one executed order into the client-level position keyed by ClientID + Product +
        /// Symbol. Buy quantities are added as positive and buy values as negative. Sell quantities
        /// are added as negative and sell values as positive, so summing the two sides gives net
        /// quantity and net cash flow. Every exception, including a failed cast of item to Orders,
        /// is caught and logged, and fields already changed on an existing position stay changed.
        /// </summary>
        public static void UpdateInvesWisePosition(BaseObject item)
        {
            // The three multipliers stay at 1.0 unless the product is outside EQUITY, BILL, ZBOND
            // and CORPBOND, so those four products use plain quantity times price.
            double CFBMultiplier = 1.0;
            double OldStyleQuantityMultiplier = 1.0;
            double Equity_UI_QtyMultiplier = 1.0;
            // These flags record that the buy or sell quantity came out as zero; later they reset
            // that quantity to 0 and keep the row out of the display list.
            bool deleteEntry = false;
            bool deleteSellEntry = false;

            try
            {
                Orders _myOrder = (Orders)item;
                LocalPosition _objLocalPosition;
                InstrumentMaster objTrdDtls = null;
                // The same concatenated key is used again at the end of the method to remove and
                // re-add the entry.
                if (m_ObjLocalPositionItemsInvWise.ContainsKey(_myOrder.ClientID + _myOrder.Product + _myOrder.Symbol))
                {
                    // The stored object itself is mutated below, so the dictionary already sees
                    // the new totals before the entry is re-added.
                    _objLocalPosition = m_ObjLocalPositionItemsInvWise[(_myOrder.ClientID + _myOrder.Product + _myOrder.Symbol)];
                }
                else
                {
                    // A new position copies its identity fields from the first order seen for the
                    // key; later orders for the same key do not change them.
                    _objLocalPosition = new LocalPosition();
                    _objLocalPosition.UniqueSymbol = _myOrder.UniqueSymbol;
                    _objLocalPosition.DisplaySymbol = _myOrder.ExchangeSymbol;

                    _objLocalPosition.Product = _myOrder.Product;
                    _objLocalPosition.ExDestination = _myOrder.ExDestination;
                    _objLocalPosition.CashMargin = _myOrder.CashMargin;
                    _objLocalPosition.ClientID = _myOrder.ClientID;
                }

                // Update Only If its a Valid Symbol.

                if (m_ObjInsrumentMaster.ContainsKey(_objLocalPosition.UniqueSymbol))
                {
                    // objTrdDtls stays null when the instrument is unknown.
                    objTrdDtls = m_ObjInsrumentMaster[(_objLocalPosition.UniqueSymbol)];
                }

                // When the instrument is found, its display and classification fields are
                // refreshed on every call, overwriting the DisplaySymbol taken from
                // ExchangeSymbol; when it is missing, only an error is logged and processing
                // continues.
                if (objTrdDtls != null)
                {
                    _objLocalPosition.IsCurrency = objTrdDtls.StockItemData.IsCurrency;
                    _objLocalPosition.IsSpreadContract = objTrdDtls.StockItemData.IsSpreadContract;
                    _objLocalPosition.DisplaySymbol = objTrdDtls.StockItemData.DisplayName;
                    _objLocalPosition.CIFCode = objTrdDtls.StockItemData.CIFFCode;
                    _objLocalPosition.InstrumentGroup = objTrdDtls.StockItemData.InstrumentGroup;
                    // TradeDetailsInfo is refreshed here for new and existing positions alike.
                    _objLocalPosition.TradeDetailsInfo = m_ObjInsrumentMaster[_objLocalPosition.UniqueSymbol].MarketItemData.TradeInfo;
                }
                else
                {
                    Log4FenbeNor.LogError("Unable to Fetch Market Instrument");
                }

                // Products outside the four cash-style ones are valued with quantity ratio, price
                // ratio and lot size from the instrument record.
                if (_objLocalPosition.Product != "EQUITY" && _objLocalPosition.Product != "BILL" && _objLocalPosition.Product != "ZBOND" && _objLocalPosition.Product != "CORPBOND")
                {
                    // A zero QuantityDenominator is replaced by 1 on the instrument's
                    // StockItemData before it is used as a divisor.
                    if (objTrdDtls.StockItemData.QuantityDenominator == 0)
                    {
                        objTrdDtls.StockItemData.QuantityDenominator = 1;
                    }

                    // Both price scale values being zero leaves no usable price ratio, so the
                    // method returns without touching quantities or values and without storing a
                    // new position.
                    if (objTrdDtls.StockItemData.PriceNumerator / 10000.0 == 0 && objTrdDtls.StockItemData.PriceDenominator / 10000.0 == 0)
                    {
                        return;
                    }

                    // Example: QuantityNumerator 1 over QuantityDenominator 1 gives 1.0 here;
                    // PriceNumerator 10000 and PriceDenominator 10000 give CFBMultiplier 1.0 on
                    // the next line, since the two divisions by 10000.0 cancel.
                    OldStyleQuantityMultiplier = (double)objTrdDtls.StockItemData.QuantityNumerator / (double)objTrdDtls.StockItemData.QuantityDenominator;
                    CFBMultiplier = (double)objTrdDtls.StockItemData.PriceNumerator / 10000.0 / ((double)objTrdDtls.StockItemData.PriceDenominator / 10000.0);

                    double quantityNumeratorString = 0.0;
                    double quantityDenominatorString = 0.0;
                    // quantityNumeratorString receives QuantityDenominator and
                    // quantityDenominatorString receives QuantityNumerator, so the ratio below is
                    // QuantityDenominator / QuantityNumerator; a failed parse leaves 0.0.
                    double.TryParse(objTrdDtls.StockItemData.QuantityDenominator.ToString(), out quantityNumeratorString);
                    double.TryParse(objTrdDtls.StockItemData.QuantityNumerator.ToString(), out quantityDenominatorString);

                    // The result is 1 / (OldStyleQuantityMultiplier × CFBMultiplier × TradeLot).
                    // With the values above and TradeLot 100 it is 1 × 1 × 0.01 = 0.01. That turns
                    // a lot-scaled value back into a per-unit price: buying 2 at 50 adds 2 × 50 ×
                    // −1 × 1 × 1 × 100 = −10000 to BuyTradedValue, and |−10000 / 2 × 0.01| = 50.
                    Equity_UI_QtyMultiplier = ((double)(quantityNumeratorString / quantityDenominatorString) *
                        (objTrdDtls.StockItemData.PriceDenominator / 10000.0 / (objTrdDtls.StockItemData.PriceNumerator / 10000.0))) *
                        (1.0 / objTrdDtls.StockItemData.TradeLot);
                }

                // Calculate average trading price -- start
                if (_myOrder.Side == "BUY")
                {
                    // Calculate Bought Quantity
                    _objLocalPosition.BuyTradedQty = _objLocalPosition.BuyTradedQty + _myOrder.TradedQty;

                    // Calculate Bought Amount

                    if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                    {
                        // Cash-style products record the buy value as negative quantity × price;
                        // Equity_UI_QtyMultiplier is still 1.0 on this path, so the average is
                        // simply |value / quantity|.
                        _objLocalPosition.BuyTradedValue = _objLocalPosition.BuyTradedValue + (_myOrder.TradedQty * _myOrder.Price * -1);

                        // When the running buy quantity is zero, for example after a TradedQty of
                        // 0 on a new position, the flag is set and the divisor becomes 1 so the
                        // average below stays finite.
                        if (_objLocalPosition.BuyTradedQty == 0)
                        {
                            deleteEntry = true;
                            _objLocalPosition.BuyTradedQty = 1;
                        }

                        // The NaN test catches undefined quotients such as 0/0 and falls back to a
                        // price of 0.
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.BuyTradedPrice = Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.BuyTradedPrice = 0;
                        }
                    }
                    else
                    {
                        // Scaled products multiply by quantity ratio, price ratio and TradeLot so
                        // the stored value is in full contract terms; see the worked example
                        // above.
                        _objLocalPosition.BuyTradedValue = _objLocalPosition.BuyTradedValue + (_myOrder.TradedQty * _myOrder.Price * -1 * OldStyleQuantityMultiplier * CFBMultiplier * objTrdDtls.StockItemData.TradeLot);

                        if (_objLocalPosition.BuyTradedQty == 0)
                        {
                            deleteEntry = true;
                            _objLocalPosition.BuyTradedQty = 1;
                        }

                        // Multiplying by Equity_UI_QtyMultiplier undoes that scaling, so
                        // BuyTradedPrice is per unit again.
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.BuyTradedPrice = Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.BuyTradedPrice = 0;
                        }
                    }

                }

                else if (_myOrder.Side == "SELL")
                {
                    if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                    {
                        // Sell quantity accumulates as a negative number while its value
                        // accumulates as positive, the reverse of the buy side.
                        _objLocalPosition.SellTradedQty = _objLocalPosition.SellTradedQty + (_myOrder.TradedQty * -1);

                        // Example: selling 3 at 20 adds −3 to SellTradedQty and +60 to
                        // SellTradedValue, giving SellTradedPrice |60 / −3| = 20.
                        _objLocalPosition.SellTradedValue = _objLocalPosition.SellTradedValue + (_myOrder.TradedQty * _myOrder.Price);

                        if (_objLocalPosition.SellTradedQty == 0)
                        {
                            deleteSellEntry = true;
                            _objLocalPosition.SellTradedQty = 1;
                        }

                        // No multiplier is applied here; since Equity_UI_QtyMultiplier is 1.0 for
                        // cash-style products, the result matches the buy-side formula.
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty)))
                        {
                            _objLocalPosition.SellTradedPrice = Math.Abs((_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty));
                        }
                        else
                        {
                            _objLocalPosition.SellTradedPrice = 0;
                        }
                    }
                    else
                    {
                        _objLocalPosition.SellTradedQty = _objLocalPosition.SellTradedQty + (_myOrder.TradedQty * -1);

                        // Same lot scaling as the buy side, but with a positive sign.
                        _objLocalPosition.SellTradedValue = _objLocalPosition.SellTradedValue + (_myOrder.TradedQty * _myOrder.Price * 1 * OldStyleQuantityMultiplier * CFBMultiplier * objTrdDtls.StockItemData.TradeLot);

                        if (_objLocalPosition.SellTradedQty == 0)
                        {
                            deleteSellEntry = true;
                            _objLocalPosition.SellTradedQty = 1;
                        }

                        // Dividing by the negative sell quantity and taking the absolute value
                        // gives a positive per-unit price after the multiplier.
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.SellTradedPrice = Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.SellTradedPrice = 0;
                        }
                    }
                }

                // The stand-in quantity of 1 used for the averages above is not kept.
                if (deleteEntry)
                {
                    _objLocalPosition.BuyTradedQty = 0;
                }
                if (deleteSellEntry)
                {
                    _objLocalPosition.SellTradedQty = 0;
                }

                // Calculate Net Quantity
                _objLocalPosition.NetTradedQty = _objLocalPosition.BuyTradedQty + _objLocalPosition.SellTradedQty;

                // Calculate Net Value
                if (_objLocalPosition.NetTradedQty != 0)
                {
                    // Net value is buy value (negative) plus sell value (positive). Example:
                    // buying 2 at 50 (−100) and selling 1 at 60 (+60) gives −40 with net quantity
                    // 2 + (−1) = 1.
                    _objLocalPosition.NetTradedValue = _objLocalPosition.BuyTradedValue + _objLocalPosition.SellTradedValue;
                }
                else
                {
                    // A flat position clears net value and average price; the division below then
                    // sees 0 over 0.
                    _objLocalPosition.NetTradedValue = 0;
                    _objLocalPosition.NetAvgPrice = 0;
                }

                // Calculate Net Price
                if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                {
                    if (!double.IsNaN(Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty)))
                    {
                        // Continuing the example, NetAvgPrice = |−40 / 1| = 40.
                        _objLocalPosition.NetAvgPrice = Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty);
                    }
                    else
                    {
                        _objLocalPosition.NetAvgPrice = 0;
                    }
                }
                else
                {
                    if (!double.IsNaN(Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty * (Equity_UI_QtyMultiplier))))
                    {
                        // Scaled products apply the same multiplier as the side averages so the
                        // net price is per unit rather than per contract value.
                        _objLocalPosition.NetAvgPrice = Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty * (Equity_UI_QtyMultiplier));
                    }
                    else
                    {
                        _objLocalPosition.NetAvgPrice = 0;
                    }
                }

                // Total Traded Qty
                _objLocalPosition.TotalQty = _objLocalPosition.BuyTradedQty + _objLocalPosition.SellTradedQty;
                // TotalQty is the same signed sum as NetTradedQty, so the two are equal;
                // TotalValue, unlike NetTradedValue, keeps the buy-plus-sell sum even when the net
                // quantity is zero.
                _objLocalPosition.TotalValue = _objLocalPosition.BuyTradedValue + _objLocalPosition.SellTradedValue;

                // For an existing key, the old row is removed from m_InvWiseLocalTradePosition and
                // the dictionary entry is replaced, so the insert below does not leave a second
                // copy in the list.
                if (m_ObjLocalPositionItemsInvWise.ContainsKey(_myOrder.ClientID + _myOrder.Product + _myOrder.Symbol))
                {
                    m_InvWiseLocalTradePosition.Remove(m_ObjLocalPositionItemsInvWise[(_myOrder.ClientID + _myOrder.Product + _myOrder.Symbol)]);
                    m_ObjLocalPositionItemsInvWise.Remove(_myOrder.ClientID + _myOrder.Product + _myOrder.Symbol);
                    m_ObjLocalPositionItemsInvWise.Add(_myOrder.ClientID + _myOrder.Product + _myOrder.Symbol, _objLocalPosition);

                    // Subscribers get a MarketwatchScriptRemove message carrying only UniqueSymbol
                    // as APITopic; it is raised only when an existing position was replaced, not
                    // for a new one.
                    if (CacheManagerDataPublished != null)
                    {
                        BaseObject Msg = new BaseObject()
                        {
                            APITopic = _myOrder.UniqueSymbol,
                        };
                        CacheManagerDataPublished(Msg, "MarketwatchScriptRemove", null);
                    }
                }
                else
                {
                    // The ContainsKey branch above rules out a duplicate key for this Add within
                    // the call.
                    m_ObjLocalPositionItemsInvWise.Add(_myOrder.ClientID + _myOrder.Product + _myOrder.Symbol, _objLocalPosition);
                }

                // A zero buy or sell side keeps the row out of the display list; since its old row
                // was already removed above, it leaves the view while staying in the dictionary.
                if (deleteEntry == true || deleteSellEntry == true)
                {
                    Log4FenbeNor.LogInformation("A row Deleted -- Received Zero Quantity");
                }
                else
                {
                    // Inserting at index 0 puts the most recently updated position at the top of
                    // the list.
                    m_InvWiseLocalTradePosition.Insert(0, _objLocalPosition);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller gets no signal that the order was not
                // applied.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Performs the same accumulation as UpdateInvesWisePosition but across all clients, keyed
        /// by Product + Symbol and feeding m_SymbolWiseLocalTradePosition. ClientID and the other
        /// identity fields come from whichever order first creates the key.
        /// </summary>
        public static void UpdateStockWisePosition(BaseObject item)
        {
            double CFBMultiplier = 1.0;
            double OldStyleQuantityMultiplier = 1.0;
            double Equity_UI_QtyMultiplier = 1.0;
            bool deleteEntry = false;
            bool deleteSellEntry = false;

            try
            {
                Orders _myOrder = (Orders)item;
                LocalPosition _objLocalPosition;
                InstrumentMaster objTrdDtls = null;
                // No ClientID in the key, so orders from different clients for the same product
                // and symbol add into one position.
                if (m_ObjLocalPositionItemsStockWise.ContainsKey(_myOrder.Product + _myOrder.Symbol))
                {
                    _objLocalPosition = m_ObjLocalPositionItemsStockWise[(_myOrder.Product + _myOrder.Symbol)];
                }
                else
                {
                    _objLocalPosition = new LocalPosition();
                    _objLocalPosition.UniqueSymbol = _myOrder.UniqueSymbol;
                    _objLocalPosition.DisplaySymbol = _myOrder.ExchangeSymbol;
                    _objLocalPosition.Product = _myOrder.Product;
                    _objLocalPosition.ExDestination = _myOrder.ExDestination;
                    _objLocalPosition.CashMargin = _myOrder.CashMargin;
                    _objLocalPosition.ClientID = _myOrder.ClientID;

                    // TradeDetailsInfo is set only when the position is created here; existing
                    // stock-wise positions keep the value they got then.
                    _objLocalPosition.TradeDetailsInfo = m_ObjInsrumentMaster[_objLocalPosition.UniqueSymbol].MarketItemData.TradeInfo;
                }


                if (m_ObjInsrumentMaster.ContainsKey(_objLocalPosition.UniqueSymbol))
                {
                    objTrdDtls = m_ObjInsrumentMaster[(_objLocalPosition.UniqueSymbol)];
                }

                // Update Only If its a Valid Symbol.
                if (objTrdDtls != null)
                {
                    _objLocalPosition.IsCurrency = objTrdDtls.StockItemData.IsCurrency;
                    _objLocalPosition.IsSpreadContract = objTrdDtls.StockItemData.IsSpreadContract;
                    _objLocalPosition.DisplaySymbol = objTrdDtls.StockItemData.DisplayName;
                    _objLocalPosition.CIFCode = objTrdDtls.StockItemData.CIFFCode;
                    _objLocalPosition.InstrumentGroup = objTrdDtls.StockItemData.InstrumentGroup;
                    // Board is copied only when the instrument has one, so an earlier Board value
                    // is kept otherwise.
                    if (objTrdDtls.StockItemData.Board != null)
                    {
                        _objLocalPosition.Board = objTrdDtls.StockItemData.Board;
                    }
                }
                else
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogError("Unable to Fetch Market Instrument");
                }

                // Same scaling setup as in UpdateInvesWisePosition, including the early return
                // when both price scale values are zero.
                if (_objLocalPosition.Product != "EQUITY" && _objLocalPosition.Product != "BILL" && _objLocalPosition.Product != "ZBOND" && _objLocalPosition.Product != "CORPBOND")
                {
                    if (objTrdDtls.StockItemData.QuantityDenominator == 0)
                    {
                        objTrdDtls.StockItemData.QuantityDenominator = 1;
                    }

                    if (objTrdDtls.StockItemData.PriceNumerator / 10000.0 == 0 && objTrdDtls.StockItemData.PriceDenominator / 10000.0 == 0)
                    {
                        return;
                    }

                    OldStyleQuantityMultiplier = (double)objTrdDtls.StockItemData.QuantityNumerator / (double)objTrdDtls.StockItemData.QuantityDenominator;
                    CFBMultiplier = (double)objTrdDtls.StockItemData.PriceNumerator / 10000.0 / ((double)objTrdDtls.StockItemData.PriceDenominator / 10000.0);

                    double quantityNumeratorString = 0.0;
                    double quantityDenominatorString = 0.0;
                    double.TryParse(objTrdDtls.StockItemData.QuantityDenominator.ToString(), out quantityNumeratorString);
                    double.TryParse(objTrdDtls.StockItemData.QuantityNumerator.ToString(), out quantityDenominatorString);

                    // Equals 1 / (OldStyleQuantityMultiplier × CFBMultiplier × TradeLot); for
                    // example, QuantityNumerator 2, QuantityDenominator 1, equal price values and
                    // TradeLot 10 give 0.5 × 1 × 0.1 = 0.05, the inverse of 2 × 1 × 10.
                    Equity_UI_QtyMultiplier = ((double)(quantityNumeratorString / quantityDenominatorString) * (objTrdDtls.StockItemData.PriceDenominator / 10000.0 / (objTrdDtls.StockItemData.PriceNumerator / 10000.0))) * (1.0 / objTrdDtls.StockItemData.TradeLot);
                }

                // Calculate average trading price -- start
                if (_myOrder.Side == "BUY")
                {
                    // Calculate Bought Quantity
                    _objLocalPosition.BuyTradedQty = _objLocalPosition.BuyTradedQty + _myOrder.TradedQty;

                    // Calculate Bought Amount

                    if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                    {
                        // Buy value is negative quantity × price for cash-style products.
                        _objLocalPosition.BuyTradedValue = _objLocalPosition.BuyTradedValue + (_myOrder.TradedQty * _myOrder.Price * -1);
                        // A zero running buy quantity sets the flag and a divisor of 1 for the
                        // average.
                        if (_objLocalPosition.BuyTradedQty == 0)
                        {
                            deleteEntry = true;
                            _objLocalPosition.BuyTradedQty = 1;
                        }
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.BuyTradedPrice = Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.BuyTradedPrice = 0;
                        }
                    }
                    else
                    {
                        // With the example multiplier, buying 1 at 4 adds 1 × 4 × −1 × 2 × 1 × 10
                        // = −80, and |−80 / 1 × 0.05| = 4 gives back the unit price.
                        _objLocalPosition.BuyTradedValue = _objLocalPosition.BuyTradedValue + (_myOrder.TradedQty * _myOrder.Price * -1 * OldStyleQuantityMultiplier * CFBMultiplier * objTrdDtls.StockItemData.TradeLot);

                        if (_objLocalPosition.BuyTradedQty == 0)
                        {
                            deleteEntry = true;
                            _objLocalPosition.BuyTradedQty = 1;
                        }

                        if (!double.IsNaN(Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.BuyTradedPrice = Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.BuyTradedPrice = 0;
                        }

                    }
                }

                else if (_myOrder.Side == "SELL")
                {
                    if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                    {
                        // Sell quantity is added as negative and sell value as positive, matching
                        // the client-wise method.
                        _objLocalPosition.SellTradedQty = _objLocalPosition.SellTradedQty + (_myOrder.TradedQty * -1);

                        _objLocalPosition.SellTradedValue = _objLocalPosition.SellTradedValue + (_myOrder.TradedQty * _myOrder.Price);

                        if (_objLocalPosition.SellTradedQty == 0)
                        {
                            deleteSellEntry = true;
                            _objLocalPosition.SellTradedQty = 1;
                        }
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty)))
                        {
                            _objLocalPosition.SellTradedPrice = Math.Abs((_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty));
                        }
                        else
                        {
                            _objLocalPosition.SellTradedPrice = 0;
                        }
                    }
                    else
                    {
                        _objLocalPosition.SellTradedQty = _objLocalPosition.SellTradedQty + (_myOrder.TradedQty * -1);
                        // Sell value uses the same lot scaling as the buy side with a positive
                        // sign.
                        _objLocalPosition.SellTradedValue = _objLocalPosition.SellTradedValue + (_myOrder.TradedQty * _myOrder.Price * 1 * OldStyleQuantityMultiplier * CFBMultiplier * objTrdDtls.StockItemData.TradeLot);

                        if (_objLocalPosition.SellTradedQty == 0)
                        {
                            deleteSellEntry = true;
                            _objLocalPosition.SellTradedQty = 1;
                        }
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.SellTradedPrice = Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.SellTradedPrice = 0;
                        }
                    }

                }

                // Puts a zero quantity back to 0 after the averages were computed, before the net
                // figures use it.
                if (deleteEntry)
                {
                    _objLocalPosition.BuyTradedQty = 0;
                }
                if (deleteSellEntry)
                {
                    _objLocalPosition.SellTradedQty = 0;
                }

                // Calculate Net Quantity
                _objLocalPosition.NetTradedQty = _objLocalPosition.BuyTradedQty + _objLocalPosition.SellTradedQty;

                // Calculate Net Value
                if (_objLocalPosition.NetTradedQty != 0)
                {
                    // Net value is the signed buy value plus the signed sell value, and is zeroed
                    // when the position is flat.
                    _objLocalPosition.NetTradedValue = _objLocalPosition.BuyTradedValue + _objLocalPosition.SellTradedValue;
                }
                else
                {
                    _objLocalPosition.NetTradedValue = 0;
                    _objLocalPosition.NetAvgPrice = 0;
                }

                // Calculate Net Price
                if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                {
                    // For cash-style products the net average is |net value / net quantity| with
                    // no multiplier.
                    if (!double.IsNaN(Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty)))
                    {
                        _objLocalPosition.NetAvgPrice = Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty);
                    }
                    else
                    {
                        _objLocalPosition.NetAvgPrice = 0;
                    }
                }
                else
                {
                    if (!double.IsNaN(Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty * (Equity_UI_QtyMultiplier))))
                    {
                        _objLocalPosition.NetAvgPrice = Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty * (Equity_UI_QtyMultiplier));
                    }
                    else
                    {
                        _objLocalPosition.NetAvgPrice = 0;
                    }
                }

                // Total Traded Qty
                _objLocalPosition.TotalQty = _objLocalPosition.BuyTradedQty + _objLocalPosition.SellTradedQty;
                // TotalValue keeps the buy-plus-sell sum even when NetTradedValue was zeroed
                // above.
                _objLocalPosition.TotalValue = _objLocalPosition.BuyTradedValue + _objLocalPosition.SellTradedValue;

                // Calculate average trading price -- end

                if (m_ObjLocalPositionItemsStockWise.ContainsKey(_myOrder.Product + _myOrder.Symbol))
                {
                    // Removing the old reference from m_SymbolWiseLocalTradePosition before the
                    // insert keeps one row per Product + Symbol in the list.
                    m_SymbolWiseLocalTradePosition.Remove(m_ObjLocalPositionItemsStockWise[(_myOrder.Product + _myOrder.Symbol)]);
                    m_ObjLocalPositionItemsStockWise.Remove(_myOrder.Product + _myOrder.Symbol);
                    m_ObjLocalPositionItemsStockWise.Add(_myOrder.Product + _myOrder.Symbol, _objLocalPosition);

                    if (CacheManagerDataPublished != null)
                    {
                        BaseObject Msg = new BaseObject()
                        {
                            APITopic = _myOrder.UniqueSymbol,
                        };
                        // Raised only when an existing stock-wise entry was replaced.
                        CacheManagerDataPublished(Msg, "MarketwatchScriptRemove", null);

                    }
                }
                else
                {
                    m_ObjLocalPositionItemsStockWise.Add(_myOrder.Product + _myOrder.Symbol, _objLocalPosition);
                }

                // A zero side keeps the row out of the list, as in the client-wise method.
                if (deleteEntry == true || deleteSellEntry == true)
                {
                    Log4FenbeNor.LogInformation("A row Deleted -- Received Zero Quantity");
                }
                else
                {
                    // The updated position goes to the top of the stock-wise list.
                    m_SymbolWiseLocalTradePosition.Insert(0, _objLocalPosition);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Performs the same accumulation again, keyed by Product + Symbol + CashMargin so orders
        /// that differ in CashMargin get separate positions, and feeds
        /// m_SymbSegmentLocalTradePosition. Like the client-wise method it refreshes
        /// TradeDetailsInfo on every call, and like the stock-wise method it copies Board only when
        /// present.
        /// </summary>
        public static void UpdateSymbSegmentPosition(BaseObject item)
        {
            double CFBMultiplier = 1.0;
            double OldStyleQuantityMultiplier = 1.0;
            double Equity_UI_QtyMultiplier = 1.0;
            bool deleteEntry = false;
            bool deleteSellEntry = false;

            try
            {
                Orders _myOrder = (Orders)item;
                LocalPosition _objLocalPosition;

                InstrumentMaster objTrdDtls = null;

                // The key has no ClientID, so different clients share a position for the same
                // product, symbol and CashMargin.
                if (m_ObjLocalPositionItemsSymSegmentWise.ContainsKey(_myOrder.Product + _myOrder.Symbol + _myOrder.CashMargin))
                {
                    _objLocalPosition = m_ObjLocalPositionItemsSymSegmentWise[(_myOrder.Product + _myOrder.Symbol + _myOrder.CashMargin)];
                }
                else
                {
                    _objLocalPosition = new LocalPosition();
                    _objLocalPosition.UniqueSymbol = _myOrder.UniqueSymbol;
                    _objLocalPosition.DisplaySymbol = _myOrder.ExchangeSymbol;
                    _objLocalPosition.Product = _myOrder.Product;
                    _objLocalPosition.ExDestination = _myOrder.ExDestination;
                    _objLocalPosition.CashMargin = _myOrder.CashMargin;
                    _objLocalPosition.ClientID = _myOrder.ClientID;
                }

                if (m_ObjInsrumentMaster.ContainsKey(_objLocalPosition.UniqueSymbol))
                {
                    objTrdDtls = m_ObjInsrumentMaster[(_objLocalPosition.UniqueSymbol)];
                }

                // Update Only If its a Valid Symbol.
                if (objTrdDtls != null)
                {
                    _objLocalPosition.IsCurrency = objTrdDtls.StockItemData.IsCurrency;
                    _objLocalPosition.IsSpreadContract = objTrdDtls.StockItemData.IsSpreadContract;
                    _objLocalPosition.DisplaySymbol = objTrdDtls.StockItemData.DisplayName;
                    _objLocalPosition.CIFCode = objTrdDtls.StockItemData.CIFFCode;
                    _objLocalPosition.InstrumentGroup = objTrdDtls.StockItemData.InstrumentGroup;
                    if (objTrdDtls.StockItemData.Board != null)
                    {
                        _objLocalPosition.Board = objTrdDtls.StockItemData.Board;
                    }
                    // TradeDetailsInfo is refreshed on every call when the instrument is known.
                    _objLocalPosition.TradeDetailsInfo = m_ObjInsrumentMaster[(_objLocalPosition.UniqueSymbol)].MarketItemData.TradeInfo;


                }
                else
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogError("Unable to Fetch Market Instrument");
                }

                if (_objLocalPosition.Product != "EQUITY" && _objLocalPosition.Product != "BILL" && _objLocalPosition.Product != "ZBOND" && _objLocalPosition.Product != "CORPBOND")
                {
                    if (objTrdDtls.StockItemData.QuantityDenominator == 0)
                    {
                        objTrdDtls.StockItemData.QuantityDenominator = 1;
                    }

                    // Both price scale values at zero end the call before any quantity or value
                    // changes.
                    if (objTrdDtls.StockItemData.PriceNumerator / 10000.0 == 0 && objTrdDtls.StockItemData.PriceDenominator / 10000.0 == 0)
                    {
                        return;
                    }

                    OldStyleQuantityMultiplier = (double)objTrdDtls.StockItemData.QuantityNumerator / (double)objTrdDtls.StockItemData.QuantityDenominator;
                    CFBMultiplier = (double)objTrdDtls.StockItemData.PriceNumerator / 10000.0 / ((double)objTrdDtls.StockItemData.PriceDenominator / 10000.0);

                    double quantityNumeratorString = 0.0;
                    double quantityDenominatorString = 0.0;
                    double.TryParse(objTrdDtls.StockItemData.QuantityDenominator.ToString(), out quantityNumeratorString);
                    double.TryParse(objTrdDtls.StockItemData.QuantityNumerator.ToString(), out quantityDenominatorString);

                    // Same inverse of quantity ratio × price ratio × TradeLot as in the other two
                    // methods.
                    Equity_UI_QtyMultiplier = ((double)(quantityNumeratorString / quantityDenominatorString) * (objTrdDtls.StockItemData.PriceDenominator / 10000.0 / (objTrdDtls.StockItemData.PriceNumerator / 10000.0))) * (1.0 / objTrdDtls.StockItemData.TradeLot);
                }

                // Calculate average trading price -- start
                if (_myOrder.Side == "BUY")
                {
                    // Calculate Bought Quantity
                    _objLocalPosition.BuyTradedQty = _objLocalPosition.BuyTradedQty + _myOrder.TradedQty;

                    // Calculate Bought Amount

                    //If Equity is Selected User Specified number of shares in LOT we dont need to multiply the lot size in it.
                    if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                    {
                        // Cash-style buy value is negative quantity × price, with the multiplier
                        // still at 1.0.
                        _objLocalPosition.BuyTradedValue = _objLocalPosition.BuyTradedValue + (_myOrder.TradedQty * _myOrder.Price * -1);
                        if (_objLocalPosition.BuyTradedQty == 0)
                        {
                            deleteEntry = true;
                            _objLocalPosition.BuyTradedQty = 1;
                        }
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.BuyTradedPrice = Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.BuyTradedPrice = 0;
                        }
                    }
                    else
                    {
                        // Scaled buy value follows the same formula and signs as the other two
                        // methods.
                        _objLocalPosition.BuyTradedValue = _objLocalPosition.BuyTradedValue + (_myOrder.TradedQty * _myOrder.Price * -1 * OldStyleQuantityMultiplier * CFBMultiplier * objTrdDtls.StockItemData.TradeLot);

                        if (_objLocalPosition.BuyTradedQty == 0)
                        {
                            deleteEntry = true;
                            _objLocalPosition.BuyTradedQty = 1;
                        }

                        if (!double.IsNaN(Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.BuyTradedPrice = Math.Abs(_objLocalPosition.BuyTradedValue / _objLocalPosition.BuyTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.BuyTradedPrice = 0;
                        }
                    }
                }
                else if (_myOrder.Side == "SELL")
                {
                    //If Equity is Selected User Specified number of shares in LOT we dont need to multiply the lot size in it.
                    if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                    {
                        // Sell quantity is negative and sell value positive, so the net sums below
                        // work by simple addition.
                        _objLocalPosition.SellTradedQty = _objLocalPosition.SellTradedQty + (_myOrder.TradedQty * -1);
                        _objLocalPosition.SellTradedValue = _objLocalPosition.SellTradedValue + (_myOrder.TradedQty * _myOrder.Price);

                        if (_objLocalPosition.SellTradedQty == 0)
                        {
                            deleteSellEntry = true;
                            _objLocalPosition.SellTradedQty = 1;
                        }
                        if (!double.IsNaN(Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty)))
                        {
                            _objLocalPosition.SellTradedPrice = Math.Abs((_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty));
                        }
                        else
                        {
                            _objLocalPosition.SellTradedPrice = 0;
                        }
                    }
                    else
                    {
                        _objLocalPosition.SellTradedQty = _objLocalPosition.SellTradedQty + (_myOrder.TradedQty * -1);
                        // Scaled sell value uses the same factors as the buy side with a positive
                        // sign.
                        _objLocalPosition.SellTradedValue = _objLocalPosition.SellTradedValue + (_myOrder.TradedQty * _myOrder.Price * 1 * OldStyleQuantityMultiplier * CFBMultiplier * objTrdDtls.StockItemData.TradeLot);

                        if (_objLocalPosition.SellTradedQty == 0)
                        {
                            deleteSellEntry = true;
                            _objLocalPosition.SellTradedQty = 1;
                        }

                        if (!double.IsNaN(Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty * (Equity_UI_QtyMultiplier))))
                        {
                            _objLocalPosition.SellTradedPrice = Math.Abs(_objLocalPosition.SellTradedValue / _objLocalPosition.SellTradedQty * (Equity_UI_QtyMultiplier));
                        }
                        else
                        {
                            _objLocalPosition.SellTradedPrice = 0;
                        }
                    }

                }

                // The flags restore zero quantities before the net quantity is summed.
                if (deleteEntry)
                {
                    _objLocalPosition.BuyTradedQty = 0;
                }
                if (deleteSellEntry)
                {
                    _objLocalPosition.SellTradedQty = 0;
                }

                // Calculate Net Quantity
                _objLocalPosition.NetTradedQty = _objLocalPosition.BuyTradedQty + _objLocalPosition.SellTradedQty;

                // Calculate Net Value
                if (_objLocalPosition.NetTradedQty != 0)
                {
                    // Net value follows the same signed sum, zeroed with the average when net
                    // quantity is zero.
                    _objLocalPosition.NetTradedValue = _objLocalPosition.BuyTradedValue + _objLocalPosition.SellTradedValue;
                }
                else
                {
                    _objLocalPosition.NetTradedValue = 0;
                    _objLocalPosition.NetAvgPrice = 0;
                }

                // Calculate Net Price

                //If Equity is Selected User Specified number of shares in LOT we dont need to multiply the lot size in it.
                if (_objLocalPosition.Product == "EQUITY" || _objLocalPosition.Product == "BILL" || _objLocalPosition.Product == "ZBOND" || _objLocalPosition.Product == "CORPBOND")
                {
                    // A flat position gives 0 / 0 here, which the NaN check turns into 0.
                    if (!double.IsNaN(Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty)))
                    {
                        _objLocalPosition.NetAvgPrice = Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty);
                    }
                    else
                    {
                        _objLocalPosition.NetAvgPrice = 0;
                    }
                }
                else
                {
                    // Scaled products divide by net quantity and multiply by
                    // Equity_UI_QtyMultiplier to give a per-unit net price.
                    if (!double.IsNaN(Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty * (Equity_UI_QtyMultiplier))))
                    {
                        _objLocalPosition.NetAvgPrice = Math.Abs(_objLocalPosition.NetTradedValue / _objLocalPosition.NetTradedQty * (Equity_UI_QtyMultiplier));
                    }
                    else
                    {
                        _objLocalPosition.NetAvgPrice = 0;
                    }
                }

                // Total Traded Qty
                _objLocalPosition.TotalQty = _objLocalPosition.BuyTradedQty + _objLocalPosition.SellTradedQty;
                // TotalValue keeps the buy-plus-sell sum regardless of whether the position is
                // flat.
                _objLocalPosition.TotalValue = _objLocalPosition.BuyTradedValue + _objLocalPosition.SellTradedValue;

                // Replacing an existing entry first removes its old row from
                // m_SymbSegmentLocalTradePosition.
                if (m_ObjLocalPositionItemsSymSegmentWise.ContainsKey(_myOrder.Product + _myOrder.Symbol + _myOrder.CashMargin))
                {
                    m_SymbSegmentLocalTradePosition.Remove(m_ObjLocalPositionItemsSymSegmentWise[(_myOrder.Product + _myOrder.Symbol + _myOrder.CashMargin)]);
                    m_ObjLocalPositionItemsSymSegmentWise.Remove(_myOrder.Product + _myOrder.Symbol + _myOrder.CashMargin);
                    m_ObjLocalPositionItemsSymSegmentWise.Add(_myOrder.Product + _myOrder.Symbol + _myOrder.CashMargin, _objLocalPosition);

                    if (CacheManagerDataPublished != null)
                    {
                        BaseObject Msg = new BaseObject()
                        {
                            APITopic = _myOrder.UniqueSymbol,
                        };
                        // The notification carries only the order's UniqueSymbol.
                        CacheManagerDataPublished(Msg, "MarketwatchScriptRemove", null);
                    }
                }
                else
                {
                    m_ObjLocalPositionItemsSymSegmentWise.Add(_myOrder.Product + _myOrder.Symbol + _myOrder.CashMargin, _objLocalPosition);
                }

                // A zero side leaves the position in the dictionary but out of the list.
                if (deleteEntry == true || deleteSellEntry == true)
                {
                    Log4FenbeNor.LogInformation("A row Deleted -- Received Zero Quantity");
                }
                else
                {
                    // Most recent update goes first in the segment-wise list.
                    m_SymbSegmentLocalTradePosition.Insert(0, _objLocalPosition);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, leaving partial changes on an existing
                // position.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns a new BindingList holding the values in m_ObjLocalPositionItems whose
        /// UniqueSymbol is not null. It returns null when that collection is null or when building
        /// the list throws, so callers must check. Adding or removing rows in the returned list
        /// does not change the cache's membership.
        /// </summary>
        public static BindingList<LocalPosition> GetLocalTradePositionCache()
        {
            BindingList<LocalPosition> tempOrderPad = null;
            try
            {
                if (m_ObjLocalPositionItems != null)
                {
                    // ToList takes a snapshot of the matching values at call time; later changes
                    // to the cache do not add or remove rows here.
                    tempOrderPad = new BindingList<LocalPosition>((from n in m_ObjLocalPositionItems
                                                                   where n.Value.UniqueSymbol != null
                                                                   select n.Value).ToList());

                }
                else
                {
                    Log4FenbeNor.LogError("Record Not Found For Local Trade Position");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return tempOrderPad;
        }

        /// <summary>
        /// Resolves the grid layout file for the MF market watch named Name. The user's own
        /// workspace file comes first. If it is missing and the user has no workspace folder at
        /// all, the Default workspace file is tried; otherwise the built-in
        /// CFG\Layout\MFMarketwatch_Grid.xml is returned. Only a thrown exception yields null.
        /// </summary>
        public static string GetMFMarketwatchLayoutFileName(string Name)
        {
            string path = null;
            try
            {
                // Paths are built by string concatenation with backslash separators; a null
                // LoggedInUser or ActiveWSName becomes an empty segment.
                string fileName1 = Application.StartupPath + "\\CFG\\Workspace\\" + LoggedInUser + "\\Marketwatches\\" + ActiveWSName + "\\" + Name + "_MFMarketwatch_Grid.xml";
                string fileName2 = Application.StartupPath + "\\CFG\\Workspace\\Default\\Marketwatches\\" + ActiveWSName + "\\" + Name + "_MFMarketwatch_Grid.xml";

                if (File.Exists(fileName1))
                {
                    path = fileName1;
                }
                else
                {
                    // The Default workspace is consulted only for users without a workspace
                    // folder; a user whose folder exists but lacks this file goes straight to the
                    // built-in layout.
                    if (!Directory.Exists(Application.StartupPath + "\\CFG\\Workspace\\" + LoggedInUser))
                    {
                        if (File.Exists(fileName2))
                        {
                            path = fileName2;
                        }
                        else
                        {
                            // The built-in path is returned without checking that the file exists.
                            path = Application.StartupPath + "\\CFG\\Layout\\MFMarketwatch_Grid.xml";
                        }
                    }
                    else
                    {
                        // Users with their own workspace folder but no saved grid for this market
                        // watch get the built-in layout.
                        path = Application.StartupPath + "\\CFG\\Layout\\MFMarketwatch_Grid.xml";
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return path;
        }

        /// <summary>
        /// Uses the same lookup order as GetMFMarketwatchLayoutFileName, with _Marketwatch_Grid.xml
        /// file names and CFG\Layout\Marketwatch_Grid.xml as the fallback.
        /// </summary>
        public static string GetMarketwatchLayoutFileName(string Name)
        {
            string path = null;
            try
            {
                string fileName1 = Application.StartupPath + "\\CFG\\Workspace\\" + LoggedInUser + "\\Marketwatches\\" + ActiveWSName + "\\" + Name + "_Marketwatch_Grid.xml";
                string fileName2 = Application.StartupPath + "\\CFG\\Workspace\\Default\\Marketwatches\\" + ActiveWSName + "\\" + Name + "_Marketwatch_Grid.xml";

                if (File.Exists(fileName1))
                {
                    path = fileName1;
                }
                else
                {
                    // The Default workspace file is tried only when the user has no workspace
                    // folder.
                    if (!Directory.Exists(Application.StartupPath + "\\CFG\\Workspace\\" + LoggedInUser))
                    {
                        if (File.Exists(fileName2))
                        {
                            path = fileName2;
                        }
                        else
                        {
                            // Fallback path, returned whether or not the file is present.
                            path = Application.StartupPath + "\\CFG\\Layout\\Marketwatch_Grid.xml";
                        }
                    }
                    else
                    {
                        path = Application.StartupPath + "\\CFG\\Layout\\Marketwatch_Grid.xml";
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return path;
        }
        /// <summary>
        /// Root of the logged-in user's workspace, ending in a backslash so file names can be
        /// appended directly; it is rebuilt on each read, so it follows changes to LoggedInUser.
        /// </summary>
        public static string GetActiveWSPath
        {
            get
            {
                return Application.StartupPath + "\\CFG\\Workspace\\" + LoggedInUser + "\\";
            }
        }
        /// <summary>
        /// Layout folder for ActiveWSName under the user's workspace, ending in a backslash; both
        /// names are read on each access.
        /// </summary>
        public static string GetActiveWSLayoutPath
        {
            get
            {
                return Application.StartupPath + "\\CFG\\Workspace\\" + LoggedInUser + "\\Layouts\\" + ActiveWSName + "\\";
            }
        }
        /// <summary>
        /// Same folder shape as GetActiveWSLayoutPath but for the workspace name passed in rather
        /// than ActiveWSName.
        /// </summary>
        public static string GetSaveWSLayoutPath(string WSName)
        {
            return Application.StartupPath + "\\CFG\\Workspace\\" + LoggedInUser + "\\Layouts\\" + WSName + "\\";
        }
    }
}
