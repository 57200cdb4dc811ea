/*
 * Shows the bid grid for one IPO order: up to three bids, each with a quantity, a price and a
 * computed value, plus an order value, an additional amount, an application number and a status
 * for each bid. SetOrderType stores the request type ("ADD", "MOD" or "CAN") in lReqType and lays
 * out the grid; every later handler branches on that field, so it must be called before the user
 * edits anything. Editing a quantity or a price recomputes that row's value. Each value change
 * then reruns the whole-order valuation: ProcessOrderADDValue for new orders, and
 * ProcessOrderMODValue otherwise. A change to the order value raises OrderValueChanged. New orders
 * read their issue terms from the cache's selected market-watch item; modify and cancel read them
 * from the instrument-master entry for the selected order-book item, and BindIPOBidModifyByLegs
 * loads that order's existing legs into the grid.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.Utilities;
using CheckBox = FenbeNor.BaseControls.Controls.CheckBox;

namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOOrderDetails : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The three previous values are set only by BindIPOBidModifyByLegs, one per bound leg, as
        /// the text of that leg's value. They stay null for legs the order lacks, and always for a
        /// new order. The host reads them through PrevOrderValue1 to PrevOrderValue3, for example
        /// to compare a modified bid with what was placed before.
        /// </summary>
        string prevOrderValue1;
        string prevOrderValue2;
        string prevOrderValue3;
        /// <summary>
        /// Holds the sum of the three bound bid values as text, written once at the end of
        /// BindIPOBidModifyByLegs and read through PrevTotalValue. Later edits do not update it, so
        /// it keeps the order's value as it stood when it was loaded.
        /// </summary>
        string TotalValue;
        /// <summary>
        /// Holds the request type passed to SetOrderType. It stays null until that call, and any
        /// value other than "ADD", including null, sends value edits down the modify path in the
        /// txtValue handlers.
        /// </summary>
        string lReqType;
        string _PaymentMode;

        /// <summary>
        /// Compared only with "Investment A/C" in txtOrderValue_EditValueChanged, where it decides
        /// whether OrderValueChanged is raised with the order value or with null as its sender.
        /// </summary>
        public string PaymentMode { get { return _PaymentMode; } set { _PaymentMode = value; } }

        /// <summary>
        /// These properties hand out the designer controls themselves rather than their values. A
        /// host that reads or writes through them sees the same state the handlers below keep, and
        /// a write runs the same change handlers as typing does.
        /// </summary>
        public CheckBox CutOffPrice { get { return chkCutoffPrice; } }

        public QuantityTextBox BidQty1 { get { return txtBid1; } }

        public QuantityTextBox BidQty2 { get { return txtBid2; } }

        public QuantityTextBox BidQty3 { get { return txtBid3; } }

        public RemarksTextBox BidPrice1 { get { return txtPrice1; } }

        public RemarksTextBox BidPrice2 { get { return txtPrice2; } }

        public RemarksTextBox BidPrice3 { get { return txtPrice3; } }

        /// <summary>
        /// The value boxes are computed, never typed: SetOrderType disables them in every mode, and
        /// the quantity, price and cut-off handlers fill them in.
        /// </summary>
        public RemarksTextBox BidValue1 { get { return txtValue1; } }

        public RemarksTextBox BidValue2 { get { return txtValue2; } }

        public RemarksTextBox BidValue3 { get { return txtValue3; } }

        /// <summary>
        /// In modify and cancel these boxes show each leg's exchange status, which
        /// BindIPOBidModifyByLegs copies from the order. ProcessOrderValue writes discounted
        /// amounts into the same boxes instead.
        /// </summary>
        public RemarksTextBox OrderStatus1 { get { return txtOrderStatus1; } }

        public RemarksTextBox OrderStatus2 { get { return txtOrderStatus2; } }

        public RemarksTextBox OrderStatus3 { get { return txtOrderStatus3; } }

        /// <summary>
        /// Read-only views of the values captured at bind time; null until BindIPOBidModifyByLegs
        /// has bound the matching leg.
        /// </summary>
        public string PrevOrderValue1
        { get { return prevOrderValue1; } }

        public string PrevOrderValue2
        { get { return prevOrderValue2; } }

        public string PrevOrderValue3
        { get { return prevOrderValue3; } }

        /// <summary>
        /// The total captured at bind time; it is null if no order has been bound.
        /// </summary>
        public string PrevTotalValue
        { get { return TotalValue; } }

        /// <summary>
        /// Per-leg pick boxes used only for cancel. BindIPOBidModifyByLegs makes them visible for
        /// live legs, clears their ticks and enables or disables each one from that leg's price and
        /// status.
        /// </summary>
        public CheckBox objchkOrder1 { get { return chkOrder1; } }

        public CheckBox objchkOrder2 { get { return chkOrder2; } }

        public CheckBox objchkOrder3 { get { return chkOrder3; } }


        /// <summary>
        /// ProcessOrderMODValue sets this box to the amount still due for the modification, and
        /// BindIPOBidModifyByLegs resets it to "0".
        /// </summary>
        public RemarksTextBox AdditionalAmount { get { return txtAdditionalAmount; } }

        public RemarksTextBox OrderValue { get { return txtOrderValue; } }

        public RemarksTextBox ApplicationNumber { get { return txtApplicationNumber; } }


        /// <summary>
        /// Raised from txtOrderValue_EditValueChanged only for "Fixed Price" or "MINR" issues. The
        /// sender argument carries either the new order value or null, depending on PaymentMode.
        /// </summary>
        public event TxEditValueChanged OrderValueChanged;

        /// <summary>
        /// Set by SetHighOrderValue to the whole-number quantity of whichever bid it picks as the
        /// highest value. ProcessOrderMODValue multiplies it by the part-payment amount per share.
        /// </summary>
        public double _HighQty;
        /// <summary>
        /// Used only in the constructor, as the spin step for the three quantity editors.
        /// </summary>
        private decimal _lotSize;
        /// <summary>
        /// The cap, floor and series fields are read by the Price 1 and Bid 1 handlers to value a
        /// cut-off bid. The constructor loads them from the market-watch selection, and
        /// ProcessOrderMODValue replaces them with the terms of the order-book instrument.
        /// </summary>
        private double _capPrice;
        private double _floorPrice;
        private string _series;

        /// <summary>
        /// Builds the control and reads lot size, cap, floor and series from the selected
        /// market-watch item once. If no item is selected, these stay zero or null, and the price
        /// handlers then value cut-off bids at zero.
        /// </summary>
        public IPOOrderDetails()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites captions on controls the
            // designer code creates.
            ProcessResources();
            // Each handler is removed before it is added, so a second pass through this code
            // cannot attach it twice and run every calculation twice per edit.
            txtPrice1.KeyPress -= new KeyPressEventHandler(this.IsNumeric_KeyPress);
            txtPrice1.KeyPress += new KeyPressEventHandler(this.IsNumeric_KeyPress);
            txtPrice2.KeyPress -= new KeyPressEventHandler(this.IsNumeric_KeyPress);
            txtPrice2.KeyPress += new KeyPressEventHandler(this.IsNumeric_KeyPress);
            txtPrice3.KeyPress -= new KeyPressEventHandler(this.IsNumeric_KeyPress);
            txtPrice3.KeyPress += new KeyPressEventHandler(this.IsNumeric_KeyPress);
            txtBid1.EditValueChanged -= new EventHandler(txtBid1_EditValueChanged);
            txtBid1.EditValueChanged += new EventHandler(txtBid1_EditValueChanged);
            txtBid2.EditValueChanged -= new EventHandler(txtBid2_EditValueChanged);
            txtBid2.EditValueChanged += new EventHandler(txtBid2_EditValueChanged);
            txtBid3.EditValueChanged -= new EventHandler(txtBid3_EditValueChanged);
            txtBid3.EditValueChanged += new EventHandler(txtBid3_EditValueChanged);
            txtPrice1.EditValueChanged -= new EventHandler(txtPrice1_EditValueChanged);
            txtPrice1.EditValueChanged += new EventHandler(txtPrice1_EditValueChanged);
            txtPrice2.EditValueChanged -= new EventHandler(txtPrice2_EditValueChanged);
            txtPrice2.EditValueChanged += new EventHandler(txtPrice2_EditValueChanged);
            txtPrice3.EditValueChanged -= new EventHandler(txtPrice3_EditValueChanged);
            txtPrice3.EditValueChanged += new EventHandler(txtPrice3_EditValueChanged);
            txtValue1.EditValueChanged -= new EventHandler(txtValue1_EditValueChanged);
            txtValue1.EditValueChanged += new EventHandler(txtValue1_EditValueChanged);
            txtValue2.EditValueChanged -= new EventHandler(txtValue2_EditValueChanged);
            txtValue2.EditValueChanged += new EventHandler(txtValue2_EditValueChanged);
            txtValue3.EditValueChanged -= new EventHandler(txtValue3_EditValueChanged);
            txtValue3.EditValueChanged += new EventHandler(txtValue3_EditValueChanged);
            txtOrderValue.EditValueChanged -= new EventHandler(txtOrderValue_EditValueChanged);
            txtOrderValue.EditValueChanged += new EventHandler(txtOrderValue_EditValueChanged);
            cmdClearBids.Click -= new EventHandler(cmdClearBids_Click);
            cmdClearBids.Click += new EventHandler(cmdClearBids_Click);
            // Cut-off and series values read here are used by the bid and price handlers.
            // ProcessOrderMODValue overwrites them from the order-book instrument when an order is
            // modified.
            if (CacheManager.CacheManager.IPOMarketWatchSelectedItem != null)
            {
                // The lot size is decimal and is passed straight to the editor's Increment. Cap
                // and floor are kept as doubles so that the value handlers can multiply them by a
                // whole-number quantity without rounding.
                _lotSize = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOLotSize;
                _capPrice = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCapPrice;
                _floorPrice = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOFloorPrice;
                _series = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group;
                // The lot size becomes the spin increment only when it is positive; with zero the
                // editors keep their designer settings.
                if (_lotSize > 0)
                {
                    SetQuantityLimits(txtBid1, _lotSize);
                    SetQuantityLimits(txtBid2, _lotSize);
                    SetQuantityLimits(txtBid3, _lotSize);
                }
            }
        }

        /// <summary>
        /// Empties every bid, price, value and status field and unticks cut-off. Unticking cut-off
        /// runs chkCutoffPrice_CheckedChanged, which re-enables Price 1.
        /// </summary>
        private void cmdClearBids_Click(object sender, EventArgs e)
        {
            try
            {
                // Quantities and prices are cleared first, and each change runs its handler. With
                // the price already blank, the bid handlers value bid 1 at zero times cap or
                // price, and bids 2 and 3 become "0".
                txtBid1.Text = string.Empty;
                txtBid2.Text = string.Empty;
                txtBid3.Text = string.Empty;
                txtPrice1.Text = string.Empty;
                txtPrice2.Text = string.Empty;
                txtPrice3.Text = string.Empty;
                // Emptying a value box runs the value handler, which reruns the whole-order
                // valuation for the current request type and can write the order value again.
                txtValue1.Text = string.Empty;
                txtValue2.Text = string.Empty;
                txtValue3.Text = string.Empty;
                // The order value is emptied after all the value boxes because those changes can
                // rewrite it. If cut-off was ticked, unticking below sets value 1 to "0" (quantity
                // 0 times price 0), and that change runs the valuation once more.
                txtOrderValue.Text = string.Empty;
                txtOrderStatus1.Text = string.Empty;
                txtOrderStatus2.Text = string.Empty;
                txtOrderStatus3.Text = string.Empty;
                chkCutoffPrice.Checked = false;
                
            }
            catch (Exception ex)
            {

                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Function to show order type
        /// </summary>
        /// <param name="Mode"></param>
        /// <param name="ReqType"></param>
        /// <param name="Show"></param>
        public void SetOrderType(string Mode, string ReqType, bool Show = true)
        {
            try
            {
                // visibility carries Show: rows 2 and 3 follow it in every mode, and row 1 and the
                // cut-off box follow it in some modes. visibilitytemp is Always unless the request
                // is "ADD".
                LayoutVisibility visibility = LayoutVisibility.Always;
                LayoutVisibility visibilitytemp = LayoutVisibility.Always;
                // Stored before any branching so that a failure further down still leaves the
                // handlers with the new request type.
                lReqType = ReqType;
                if (Show == false)
                    visibility = LayoutVisibility.Never;
                // A request type other than the three known ones skips all three branches but
                // still gets the common disabling of value boxes and the row visibility set after
                // them.
                if (ReqType == "ADD")
                {

                    // A new order reads the market-watch selection in the next check. With nothing
                    // selected that read throws, the rest of the layout set-up, including the
                    // value-box disabling, is skipped, and the error is only logged.
                    visibilitytemp = LayoutVisibility.Never;
                    // For series "RS" the cut-off option is always visible on a new order, even
                    // when Show is false.
                    if (CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group == "RS")
                    {
                        layCutOffPrice.Visibility = LayoutVisibility.Always;
                    } 
                    else
                    {
                        layCutOffPrice.Visibility = visibility;
                    }
                    layClearBids.Visibility = LayoutVisibility.Always;    

                 }
                else if (ReqType == "MOD")
                {
                    // In modify the cut-off choice is fixed, while quantity and price stay
                    // editable here. BindIPOBidModifyByLegs then locks or unlocks each leg from
                    // its status.
                    chkCutoffPrice.Enabled = false;
                    layClearBids.Visibility = LayoutVisibility.Never;

                    // Modify and cancel both show the per-leg status rows, because they show the
                    // exchange status of legs that already exist.
                    layOrderStatus1.Visibility = LayoutVisibility.Always;
                    layOrderStatus2.Visibility = LayoutVisibility.Always;
                    layOrderStatus3.Visibility = LayoutVisibility.Always;

                    txtOrderStatus1.Enabled = false;
                    txtOrderStatus2.Enabled = false;
                    txtOrderStatus3.Enabled = false;
                    txtAdditionalAmount.Enabled = false;
                    txtApplicationNumber.Enabled = false;
                    // For modify and cancel, the order value starts from the amount already on the
                    // selected order-book item. That item must be set, or this throws and is only
                    // logged.
                    txtOrderValue.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.Amount.ToString();

                }
                else if (ReqType == "CAN")
                {
                    // In cancel, row 1 also follows Show, so with Show false the whole bid grid is
                    // hidden and only the order-level fields remain.
                    layQty1.Visibility = visibility;
                    layPrice1.Visibility = visibility;
                    layValue1.Visibility = visibility;

                    chkCutoffPrice.Enabled = false;
                    layClearBids.Visibility = LayoutVisibility.Never;

                    // Only the layout items for the pick boxes are shown here. The check boxes
                    // themselves are made visible, cleared and enabled per leg in
                    // BindIPOBidModifyByLegs.
                    laychkOrder1.Visibility = LayoutVisibility.Always;
                    laychkOrder2.Visibility = LayoutVisibility.Always;
                    laychkOrder3.Visibility = LayoutVisibility.Always;

                    layOrderStatus1.Visibility = LayoutVisibility.Always;
                    layOrderStatus2.Visibility = LayoutVisibility.Always;
                    layOrderStatus3.Visibility = LayoutVisibility.Always;

                    txtOrderValue.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.Amount.ToString();

                    // In cancel every quantity, price, amount and application field is locked, so
                    // the pick boxes are the only inputs left.
                    txtBid1.Enabled = false;
                    txtBid2.Enabled = false;
                    txtBid3.Enabled = false;
                    txtPrice1.Enabled = false;
                    txtPrice2.Enabled = false;
                    txtPrice3.Enabled = false;
                    txtAdditionalAmount.Enabled = false;
                    txtApplicationNumber.Enabled = false;
                }

                // These run for every request type, so values and order value can change only
                // through the handlers, never by typing.
                txtValue1.Enabled = false;
                txtValue2.Enabled = false;
                txtValue3.Enabled = false;
                txtOrderValue.Enabled = false;

                // Rows 2 and 3 follow Show in every mode, so Show false gives a single-bid layout.
                // BindIPOBidModifyByLegs shows these rows again outside cancel when the order has
                // a second or third leg.
                layQty2.Visibility = visibility;
                layPrice2.Visibility = visibility;
                layValue2.Visibility = visibility;
                layQty3.Visibility = visibility;
                layPrice3.Visibility = visibility;
                layValue3.Visibility = visibility;
                // Additional amount and application number are hidden only for "ADD"; modify and
                // cancel show them.
                layAdditionalAmount.Visibility = visibilitytemp;
                layApplicationNumber.Visibility = visibilitytemp;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Calling Process Order value on various events to set values for modification, cancellation, existing value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValue1_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only "ADD" takes the new-order valuation. "MOD", "CAN" and an unset type all run
                // ProcessOrderMODValue, which can write value 1 itself and so bring this handler
                // back in when that write changes the box.
                if (lReqType == "ADD")
                {
                    ProcessOrderADDValue();
                }
                else
                {
                    ProcessOrderMODValue();

                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }
        /// <summary>
        /// Calling Process Order value on various events to set values for modification, cancellation, existing value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValue2_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The same routing as bid 1: a change to any row's value reruns the valuation of
                // the whole order, not just of that row.
                if (lReqType == "ADD")
                {
                    ProcessOrderADDValue();
                }
                else
                {
                    ProcessOrderMODValue();

                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }
        /// <summary>
        /// Calling Process Order value on various events to set values for modification, cancellation, existing value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValue3_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The same routing for row 3, so each of the three value boxes can start the order
                // valuation.
                if (lReqType == "ADD")
                {
                    ProcessOrderADDValue();
                }
                else
                {
                    ProcessOrderMODValue();

                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Recomputes bid 1 value. A price of zero with cut-off ticked means bidding at cut-off,
        /// valued at the cap price. For series "RS" a zero cap falls back to the floor. Example:
        /// 100 shares at cap 250 gives 25000.
        /// </summary>
        private void txtPrice1_EditValueChanged(object sender, EventArgs e)
        {
            
            // Quantity is parsed as a double and then truncated, so "10.7" counts as 10, and
            // unparsable text counts as 0.
            long lBid = 0;
            double Qty = 0;
            if (txtBid1.EditValue != null)
                double.TryParse(txtBid1.EditValue.ToString(), out Qty);
            lBid = (long)Qty;
            double lPrice = 0;
            if (txtPrice1.EditValue != null)
                double.TryParse(txtPrice1.EditValue.ToString(), out lPrice);

            try
            {
                // A zero price is also what a blank or unparsable price box yields, so clearing
                // the price while cut-off is ticked still values the bid at cut-off.
                if (lPrice == 0)
                {
                    if (chkCutoffPrice.Checked)
                    {
                        if (_series == "RS")
                        {
                            if (_capPrice > 0)
                            {
                                // The value is set as a double through EditValue, while rows 2 and
                                // 3 set Text. Later readers parse EditValue.ToString(), so both
                                // forms give the same number.
                                txtValue1.EditValue = lBid * _capPrice;
                            }
                            else
                            {
                                txtValue1.EditValue = lBid * _floorPrice;
                            }
                        }
                        else
                        {
                            // A series other than "RS" has no floor fallback, so a zero cap values
                            // a cut-off bid at 0: for example, 100 shares with cap 0 give 0.
                            txtValue1.EditValue = lBid * _capPrice;
                        }
                    }
                    else
                    {
                        // With cut-off unticked, a zero price gives a value of zero.
                        txtValue1.EditValue = lBid * lPrice;
                    }
                    }

                else
                    txtValue1.EditValue = lBid * lPrice;
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Bids 2 and 3 have no cut-off option; their value is always quantity times typed price.
        /// Example: 50 at 260 gives 13000.
        /// </summary>
        private void txtPrice2_EditValueChanged(object sender, EventArgs e)
        {
            long lBid = 0;
            double Qty = 0;
            if (txtBid2.EditValue != null)
                double.TryParse(txtBid2.EditValue.ToString(), out Qty);
            lBid = (long)Qty;
            double lPrice = 0;
            if (txtPrice2.EditValue != null)
                double.TryParse(txtPrice2.EditValue.ToString(), out lPrice);
            try
            {
                // A blank price or quantity counts as zero, so a row with a quantity but no price
                // shows "0". For example, 40 shares and an empty price give "0".
                txtValue2.Text = (lBid * lPrice).ToString();
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Keeps value 3 equal to quantity 3 times price 3. It runs the same computation as the Bid
        /// 3 handler, so the result does not depend on which of the two boxes was edited last.
        /// Example: 30 at 255.5 gives 7665.
        /// </summary>
        private void txtPrice3_EditValueChanged(object sender, EventArgs e)
        {
            long lBid = 0;
            double Qty = 0;
            if (txtBid3.EditValue != null)
                double.TryParse(txtBid3.EditValue.ToString(), out Qty);
            lBid = (long)Qty;
            double lPrice = 0;
            if (txtPrice3.EditValue != null)
                double.TryParse(txtPrice3.EditValue.ToString(), out lPrice);
            try
            {
                // Text is written rather than EditValue, so the value box holds the number's
                // default string form, which the valuation methods parse back.
                txtValue3.Text = (lBid * lPrice).ToString();
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Same valuation as the Price 1 handler, with two differences. In "MOD" a zero price is
        /// valued at cut-off even when the box is unticked. With a zero price and neither condition
        /// true, the bid 1 value is left as it was rather than set to zero.
        /// </summary>
        private void txtBid1_EditValueChanged(object sender, EventArgs e)
        {
            long lBid = 0;
            double Qty = 0;
            if (txtBid1.EditValue != null)
                double.TryParse(txtBid1.EditValue.ToString(), out Qty);
            lBid = (long)Qty;
            double lPrice = 0;
            if (txtPrice1.EditValue != null)
                double.TryParse(txtPrice1.EditValue.ToString(), out lPrice);
            try
            {
                // A negative price skips every branch and leaves value 1 as it was. A minus sign
                // cannot be typed into a price box, but a negative value could still come from
                // text written to the box directly.
                if (lPrice >= 0)
                {
                    if (lPrice == 0)
                    {
                        // In modify the cut-off box is disabled, so a zero price on an existing
                        // leg is taken to mean a cut-off bid whether or not the box is ticked.
                        if (chkCutoffPrice.Checked || lReqType == "MOD")
                        {
                            if (_series == "RS")
                            {
                                if (_capPrice > 0)
                                {
                                    txtValue1.EditValue = lBid * _capPrice;
                                }
                                else
                                {
                                    txtValue1.EditValue = lBid * _floorPrice;
                                }
                            }
                            else
                            {
                                txtValue1.EditValue = lBid * _capPrice;
                            }
                        }
                    }
                    else
                        txtValue1.EditValue = lBid * lPrice;
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Mirrors the Price 2 handler, so a change to either quantity 2 or price 2 gives the same
        /// value. Quantity is truncated first: "50.9" at 260 gives 13000.
        /// </summary>
        private void txtBid2_EditValueChanged(object sender, EventArgs e)
        {
            long lBid = 0;
            double Qty = 0;
            if (txtBid2.EditValue != null)
                double.TryParse(txtBid2.EditValue.ToString(), out Qty);
            lBid = (long)Qty;
            double lPrice = 0;
            if (txtPrice2.EditValue != null)
                double.TryParse(txtPrice2.EditValue.ToString(), out lPrice);
            try
            {
                txtValue2.Text = (lBid * lPrice).ToString();
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Mirrors the Price 3 handler for row 3; unparsable quantity or price text counts as 0 and
        /// gives a value of "0".
        /// </summary>
        private void txtBid3_EditValueChanged(object sender, EventArgs e)
        {
            long lBid = 0;
            double Qty = 0;
            if (txtBid3.EditValue != null)
                double.TryParse(txtBid3.EditValue.ToString(), out Qty);
            lBid = (long)Qty;
            double lPrice = 0;
            if (txtPrice3.EditValue != null)
                double.TryParse(txtPrice3.EditValue.ToString(), out lPrice);
            try
            {
                txtValue3.Text = (lBid * lPrice).ToString();
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }
        /// <summary>
        /// Quantity can go from 0 to int.MaxValue and steps by one lot per spin.
        /// </summary>
        private void SetQuantityLimits(QuantityTextBox control, decimal Lot)
        {
            control.Properties.MinValue = 0;
            // The lot only sets the spin step. Nothing here forces a typed quantity to be a
            // multiple of the lot, and the limits only clamp the range.
            control.Properties.Increment = Lot;
            control.Properties.MaxValue = int.MaxValue;
        }

        /// <summary>
        /// Hiding moves the Clear Bids item into the layout customization list; showing restores it
        /// at its own position.
        /// </summary>
        public void ShowHideClearBid(bool Hide = true)
        {
            try
            {
                // Called with no argument, this hides the button, because Hide defaults to true.
                if (Hide)
                {
                    layClearBids.HideToCustomization();
                }
                else
                {
                    layClearBids.RestoreFromCustomization(layClearBids, InsertType.Right);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Private function to process screen level language resources.
        /// </summary>
        private void ProcessResources()
        {
            try
            {
               
                string labelTextCode;
                // With no language resource manager every designer caption stays. With one, each
                // key that is missing (GetString returns null) keeps just that control's designer
                // caption.
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOCUTOFFPRICE");
                    if (labelTextCode != null)
                    {
                        chkCutoffPrice.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOQTY1");
                    if (labelTextCode != null)
                    {
                        layQty1.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOQTY2");
                    if (labelTextCode != null)
                    {
                        layQty2.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOQTY3");
                    if (labelTextCode != null)
                    {
                        layQty3.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOPRICE1");
                    if (labelTextCode != null)
                    {
                        layPrice1.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOPRICE2");
                    if (labelTextCode != null)
                    {
                        layPrice2.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOPRICE3");
                    if (labelTextCode != null)
                    {
                        layPrice3.Text = labelTextCode;
                    }
                    // One resource string labels all three value rows, and the "Status" key labels
                    // all three status rows.
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOVALUE");
                    if (labelTextCode != null)
                    {
                        layValue1.Text = labelTextCode;
                        layValue2.Text = labelTextCode;
                        layValue3.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("Status");
                    if (labelTextCode != null)
                    {
                        layOrderStatus1.Text = labelTextCode;
                        layOrderStatus2.Text = labelTextCode;
                        layOrderStatus3.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOADDAMOUNT");
                    if (labelTextCode != null)
                    {
                        layAdditionalAmount.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOORDVALUE");
                    if (labelTextCode != null)
                    {
                        layOrderValue.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOAPPNUMBER");
                    if (labelTextCode != null)
                    {
                        layApplicationNumber.Text = labelTextCode;
                    }
                    labelTextCode = CacheManager.CacheManager.LanguageResource.GetString("IPOCLEARBIDS");
                    if (labelTextCode != null)
                    {
                        cmdClearBids.Text = labelTextCode;
                    }
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }
        /// <summary>
        /// Lets letters, digits and backspace through. Any other key is marked handled, so the
        /// editor never receives it.
        /// </summary>
        private void IsAlphaNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsLetter(e.KeyChar) && !Char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }
        /// <summary>
        /// Only digits, backspace, '(' and '&amp;' are accepted, so a decimal point cannot be typed
        /// into a price box; pasted text is not filtered here.
        /// </summary>
        private void IsNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '(' && e.KeyChar != '&')
                {
                    e.Handled = true;
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Lets letters, backspace and space through and suppresses every other key, including
        /// digits.
        /// </summary>
        private void IsAlpha_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsLetter(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != ' ')
                {
                    e.Handled = true;
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Function to display additional amount.
        /// </summary>
        /// <returns></returns>
        private long ProcessAdditionalAmount()
        {
            // Adds the three bid values as whole numbers. long.TryParse rejects text with a
            // decimal point, so a value such as "25000.5" counts as 0. For example, "25000",
            // "13000" and an empty box give 38000.
            long lAddAmt = 0;

            try
            {
                long lAmt1 = 0;
                long lAmt2 = 0;
                long lAmt3 = 0;
                if (txtValue1.EditValue != null)
                    long.TryParse(txtValue1.EditValue.ToString(), out lAmt1);
                if (txtValue2.EditValue != null)
                    long.TryParse(txtValue2.EditValue.ToString(), out lAmt2);
                if (txtValue3.EditValue != null)
                    long.TryParse(txtValue3.EditValue.ToString(), out lAmt3);
                lAddAmt = lAmt1 + lAmt2 + lAmt3;
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
            return lAddAmt;
        }

        /// <summary>
        /// Function to process order amount.
        /// </summary>
        private void ProcessOrderValue()
        {
            // Reads the inputs, picks the issue terms by request type, and then either copies bid
            // 1 value (fixed price) or applies the NI or retail discount, writing the discounted
            // amounts into the status boxes.
            try
            {
                double lIssuePrice;
                string ipoType = null;
                double lCapPriceCut = 0;
                string lNIRetailAvil = null;
                double lNIDisc = 0;
                string lRetailAvil = null;
                double lRetailDisc = 0;
                string lPartPayFlag = null;

                // Quantities are parsed straight as long here, so "10.7" fails and counts as 0,
                // whereas the row handlers truncate it to 10.
                long qty1 = 0;
                if (txtBid1.EditValue != null)
                    long.TryParse(txtBid1.EditValue.ToString(), out qty1);
                long qty2 = 0;
                if (txtBid2.EditValue != null)
                    long.TryParse(txtBid2.EditValue.ToString(), out qty2);
                long qty3 = 0;
                if (txtBid3.EditValue != null)
                    long.TryParse(txtBid3.EditValue.ToString(), out qty3);

                double price1 = 0;
                if (txtPrice1.EditValue != null)
                    double.TryParse(txtPrice1.EditValue.ToString(), out price1);
                double price2 = 0;
                if (txtPrice2.EditValue != null)
                    double.TryParse(txtPrice2.EditValue.ToString(), out price2);
                double price3 = 0;
                if (txtPrice3.EditValue != null)
                    double.TryParse(txtPrice3.EditValue.ToString(), out price3);

                double amt1 = 0;
                if (txtValue1.EditValue != null)
                    double.TryParse(txtValue1.EditValue.ToString(), out amt1);
                double amt2 = 0;
                if (txtValue2.EditValue != null)
                    double.TryParse(txtValue2.EditValue.ToString(), out amt2);
                double amt3 = 0;
                if (txtValue3.EditValue != null)
                    double.TryParse(txtValue3.EditValue.ToString(), out amt3);

                double ordrValue = 0;
                if (txtOrderValue.EditValue != null)
                    double.TryParse(txtOrderValue.EditValue.ToString(), out ordrValue);
                // A new order takes its terms from the market-watch selection; modify and cancel
                // take them from the instrument of the selected order-book item.
                if (lReqType == "ADD")
                {
                    ipoType = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOIpoType;
                    lCapPriceCut = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCapPrice;
                lIssuePrice = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailInvMaxVal;
                lPartPayFlag = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailPartPayAvil;
                lNIRetailAvil = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPONIDisAvil;
                // Double.Parse throws on a null or non-numeric discount value; the whole
                // calculation is then abandoned and only logged.
                lNIDisc = Double.Parse(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPONIDisVal);
                    lRetailAvil = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailDisAvil;
                    if (lRetailAvil == "N")
                    {
                        lRetailDisc = 0;
                    }
                    else
                    {
                        lRetailDisc = Double.Parse(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailDisVal);
                    }
                }
                else
                {
                    InstrumentMaster objInstrument = null;
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
                    {
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol))
                        {
                            objInstrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];
                        }
                    }

                    // objInstrument stays null if nothing is selected in the order book or its
                    // symbol is not in the instrument master, and this line then throws into the
                    // catch.
                    ipoType = objInstrument.IPOStockInfo.IPOIpoType;
                    lCapPriceCut = objInstrument.IPOStockInfo.IPOCapPrice;
                    lIssuePrice = objInstrument.IPOStockInfo.IPORetailInvMaxVal;
                    lPartPayFlag = objInstrument.IPOStockInfo.IPORetailPartPayAvil;
                    lNIRetailAvil = objInstrument.IPOStockInfo.IPONIDisAvil;
                    lNIDisc = Double.Parse(objInstrument.IPOStockInfo.IPONIDisVal);
                    lRetailAvil = objInstrument.IPOStockInfo.IPORetailDisAvil;
                    if (lRetailAvil == "N")
                    {
                        lRetailDisc = 0;
                    }
                    else
                    {
                        lRetailDisc = Double.Parse(objInstrument.IPOStockInfo.IPORetailDisVal);
                    }
                }

                // For a fixed-price issue the order value is simply bid 1 value, and no discount
                // is applied.
                if (ipoType == "Fixed Price")
                {
                    txtOrderValue.EditValue = amt1;
                }
                else
                {
                    // SetHighOrderValue writes the highest bid value into the order value, but
                    // ordrValue was parsed earlier, so the NI-or-retail choice below uses the
                    // order value from before this call.
                    SetHighOrderValue();
                    double ApplyPrice;
                    // Cut-off here always means the cap price, with no floor fallback for "RS".
                    if (chkCutoffPrice.Checked)
                        { ApplyPrice = lCapPriceCut; }
                    else { ApplyPrice = price1; }

                    if ((!string.IsNullOrEmpty(txtOrderValue.Text) || txtOrderValue.EditValue != null))
                    {
                        // Above the retail maximum investment the NI discount applies; at or below
                        // it, the retail discount. "P" means a percentage of price and "V" a fixed
                        // amount off the price. Example for "V": price 260, discount 10, quantity
                        // 100 gives 25000.
                        if (ordrValue > lIssuePrice)
                        {
                            //Apply NI Discount
                            if (lNIRetailAvil == "P")
                            {
                                 
                                // The discounted amounts go into the status boxes, so in this
                                // method those boxes show amounts rather than leg statuses.
                                txtOrderStatus1.EditValue = (ApplyPrice - ApplyPrice * (lNIDisc / 100) * qty1);
                                txtOrderStatus2.EditValue = (price2 - price2 * (lNIDisc / 100) * qty2);
                                txtOrderStatus3.EditValue = (price3 - price3 * (lNIDisc / 100) * qty3);
                            }
                            else if (lNIRetailAvil == "V")
                            {
                                txtOrderStatus1.EditValue = ((ApplyPrice - lNIDisc) * qty1);
                                txtOrderStatus2.EditValue = ((price2 - lNIDisc) * qty2);
                                txtOrderStatus3.EditValue = ((price3 - lNIDisc) * qty3);
                            }
                            // When an NI discount exists, the order value is set again to the
                            // highest plain bid value, not to a discounted amount.
                            if (lNIRetailAvil != "N" )
                            {
                                SetHighOrderValue();
                            }
                        }
                        else
                        {
                            //Apply Retail Discount
                            if (lRetailAvil == "P")
                            {
                                txtOrderStatus1.EditValue = ((ApplyPrice - (ApplyPrice * (lRetailDisc / 100))) * qty1);
                                txtOrderStatus2.EditValue = ((price2 - (price2 * (lRetailDisc / 100))) * qty2);
                                txtOrderStatus3.EditValue = ((price3 - (price3 * (lRetailDisc / 100))) * qty3);
                            }
                            else if (lRetailAvil == "V")
                            {
                                txtOrderStatus1.EditValue = ((ApplyPrice - lRetailDisc) * qty1);
                                if ((!string.IsNullOrEmpty(txtPrice2.Text) || txtPrice2.EditValue != null))
                                {
                                    txtOrderStatus2.EditValue = ((price2 - lRetailDisc) * qty2);
                                }
                                if ((!string.IsNullOrEmpty(txtPrice3.Text) || txtPrice3.EditValue != null))
                                {
                                    txtOrderStatus3.EditValue = ((price3 - lRetailDisc) * qty3);
                                }
                            }

                            if (lRetailAvil != "N")
                            {
                                // Picks the largest bid value, preferring later bids on ties:
                                // values 5000, 5000, 0 pick bid 2.
                                if (amt1 > amt2 && amt1 > amt3)
                                {
                                    // If the chosen value box has a null EditValue, ToString
                                    // throws here, and the catch only logs it, leaving the order
                                    // value as SetHighOrderValue set it.
                                    txtOrderValue.Text = (txtValue1.EditValue).ToString();
                                }
                                else if (amt2 > amt3)
                                {
                                    txtOrderValue.Text = (txtValue2.EditValue).ToString();
                                }
                                else
                                {
                                    txtOrderValue.Text = (txtValue3.EditValue).ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }
        /// <summary>
        /// New-order valuation. As in ProcessOrderValue, a cut-off bid is priced at cap, or floor
        /// for "RS" with zero cap. Here, though, the discounted amounts go into locals, and under
        /// the retail rule the largest of them becomes the order value.
        /// </summary>
        private void ProcessOrderADDValue()
        {
            try
            {
                // Each quantity is parsed as a double and then truncated to a whole number,
                // matching the row handlers: "10.7" counts as 10.
                double Qty = 0;
                long qty1 = 0;
                long qty2 = 0;
                long qty3 = 0;
                if (txtBid1.EditValue != null)
                    double.TryParse(txtBid1.EditValue.ToString(), out Qty);
                 qty1 = (long)Qty;
                if (txtBid2.EditValue != null)
                    double.TryParse(txtBid2.EditValue.ToString(), out Qty);
                 qty2 = (long)Qty;
                if (txtBid3.EditValue != null)
                    double.TryParse(txtBid3.EditValue.ToString(), out Qty);
                 qty3 = (long)Qty;

                double price1 = 0;
                if (txtPrice1.EditValue != null)
                    double.TryParse(txtPrice1.EditValue.ToString(), out price1);
                double price2 = 0;
                if (txtPrice2.EditValue != null)
                    double.TryParse(txtPrice2.EditValue.ToString(), out price2);
                double price3 = 0;
                if (txtPrice3.EditValue != null)
                    double.TryParse(txtPrice3.EditValue.ToString(), out price3);

                double amt1 = 0;
                if (txtValue1.EditValue != null)
                    double.TryParse(txtValue1.EditValue.ToString(), out amt1);
                double amt2 = 0;
                if (txtValue2.EditValue != null)
                    double.TryParse(txtValue2.EditValue.ToString(), out amt2);
                double amt3 = 0;
                if (txtValue3.EditValue != null)
                    double.TryParse(txtValue3.EditValue.ToString(), out amt3);
                double ordrValue = 0;
                if (txtOrderValue.EditValue != null)
                    double.TryParse(txtOrderValue.EditValue.ToString(), out ordrValue);
                // These locals hold the discounted amount of each bid. Unlike ProcessOrderValue,
                // nothing is written to the status boxes, so they keep the leg statuses.
                double NIStatus1 = 0;
                double NIStatus2 = 0;
                double NIStatus3 = 0;
                // Cap, floor and retail maximum are held as whole numbers here, so fractional
                // prices from the cache are truncated. Example: cap 250.75 is used as 250.
                long lCapPriceCut = 0;
                long lFloorPriceCut = 0;
                long lIssuePrice = 0;
                string ipoType = null;
                string lPartPayFlag = null;
                string lNIRetailAvil = null;
                double lNIDisc = 0;
                string lRetailAvil = null;
                double lRetailDisc = 0;
                string lSeries = null;
                // The value handlers call this method only when the type is "ADD", so this is the
                // branch they take: the terms come from the market-watch selection.
                if (lReqType == "ADD")
                {
                    ipoType = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOIpoType;
                    lCapPriceCut = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCapPrice;
                     lFloorPriceCut = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOFloorPrice;
                lIssuePrice = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailInvMaxVal;
                lPartPayFlag = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailPartPayAvil;
                    lNIRetailAvil = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPONIDisAvil;
                    lNIDisc = Double.Parse(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPONIDisVal);
                    lRetailAvil = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailDisAvil;
                    lSeries = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group;
                    if (lRetailAvil == "N")
                    {
                        lRetailDisc = 0;
                    }
                    else
                    {
                        lRetailDisc = Double.Parse(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailDisVal);
                    }
                    
                }
                else
                {
                    InstrumentMaster objInstrument = null;
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
                    {
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol))
                        {
                            objInstrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];
                        }
                    }

                    ipoType = objInstrument.IPOStockInfo.IPOIpoType;
                    lCapPriceCut = objInstrument.IPOStockInfo.IPOCapPrice;
                    lFloorPriceCut = objInstrument.IPOStockInfo.IPOFloorPrice;
                    lIssuePrice = objInstrument.IPOStockInfo.IPORetailInvMaxVal;
                    lPartPayFlag = objInstrument.IPOStockInfo.IPORetailPartPayAvil;
                    lNIRetailAvil = objInstrument.IPOStockInfo.IPONIDisAvil;
                    lNIDisc = Double.Parse(objInstrument.IPOStockInfo.IPONIDisVal);
                    lRetailAvil = objInstrument.IPOStockInfo.IPORetailDisAvil;
                    // Unlike the "ADD" branch, the retail discount is parsed here even when it is
                    // "N", so a non-numeric discount throws and the whole valuation is only
                    // logged.
                    lRetailDisc = Double.Parse(objInstrument.IPOStockInfo.IPORetailDisVal);
                    lSeries = objInstrument.IPOStockInfo.Series_Group;

                }

                // A fixed-price issue uses bid 1 value alone as the order value, whatever bids 2
                // and 3 hold.
                if (ipoType == "Fixed Price")
                {
                    txtOrderValue.EditValue = amt1;
                }
                else
                {
                    // Sets the order value to the highest plain bid value, and _HighQty to that
                    // bid's quantity, before any discount is weighed.
                    SetHighOrderValue();
                    double ApplyPrice;
                    // The cut-off price for bid 1 is the cap, except for "RS" with a zero cap,
                    // which uses the floor. Example: "RS", cap 0 and floor 240 give 240. Since
                    // both are whole numbers here, a floor of 240.5 is also used as 240.
                    if (chkCutoffPrice.Checked)
                     {
                        if (lSeries == "RS")
                        {
                            
                            if (lCapPriceCut > 0)
                            {
                                ApplyPrice = lCapPriceCut;
                            }
                            else
                            {
                                ApplyPrice = lFloorPriceCut;
                            }
                        }
                        else
                        {
                            ApplyPrice = lCapPriceCut;
                        }
                     }
                     else { ApplyPrice = price1; }


                    long Qty1 = 0;
                    long Qty2 = 0;
                    long Qty3 = 0;

                    if (txtBid1.EditValue != null)
                        long.TryParse(txtBid1.EditValue.ToString(), out Qty1);
                    if (txtBid2.EditValue != null)
                        long.TryParse(txtBid2.EditValue.ToString(), out Qty2);
                    if (txtBid3.EditValue != null)
                        long.TryParse(txtBid3.EditValue.ToString(), out Qty3);

                    long price11 = 0;
                    long price22 = 0;
                    long price33 = 0;

                    if (txtPrice1.EditValue != null)
                        long.TryParse(txtPrice1.EditValue.ToString(), out price11);
                    if (txtPrice2.EditValue != null)
                        long.TryParse(txtPrice2.EditValue.ToString(), out price22);
                    if (txtPrice3.EditValue != null)
                        long.TryParse(txtPrice3.EditValue.ToString(), out price33);

                    long amt11 = 0;
                    long amt22 = 0;
                    long amt33 = 0;
                    if (txtValue1.EditValue != null)
                        long.TryParse(txtValue1.EditValue.ToString(), out amt11);
                    if (txtValue2.EditValue != null)
                        long.TryParse(txtValue2.EditValue.ToString(), out amt22);
                    if (txtValue3.EditValue != null)
                        long.TryParse(txtValue3.EditValue.ToString(), out amt33);
                    double ordrValue1 = 0;
                    if (txtOrderValue.EditValue != null)
                        double.TryParse(txtOrderValue.EditValue.ToString(), out ordrValue1);



                    // The discount logic runs only when the order value box has some content,
                    // which SetHighOrderValue above has just written.
                    if ((!string.IsNullOrEmpty(txtOrderValue.Text) || txtOrderValue.EditValue != null))
                    {
                        // ordrValue1 is read before SetHighOrderValue's result is parsed, so the
                        // comparison uses the order value as it stood when this method started.
                        if (ordrValue1 > lIssuePrice)
                        {
                            //Apply NI Discount
                            if (lReqType == "ADD")
                            {
                                // Under the NI rule the discounted amounts are computed only for
                                // "ADD"; for any other type they stay 0.
                                if (lNIRetailAvil == "P")
                                {
                                    NIStatus1 = ApplyPrice - ApplyPrice * (lNIDisc / 100) * qty1;
                                    NIStatus2 = (price2 - price2 * (lNIDisc / 100)) * qty2;
                                    NIStatus3 = (price3 - price3 * (lNIDisc / 100)) * qty3;
                                }
                                else if (lNIRetailAvil == "V")
                                {
                                    NIStatus1 = (ApplyPrice - lNIDisc) * qty1;
                                    NIStatus2 = (price2 - lNIDisc) * qty2;
                                    NIStatus3 = (price3 - lNIDisc) * qty3;
                                }
                            }
                            // Under the NI rule the order value ends as the highest plain bid
                            // value from SetHighOrderValue, not a discounted amount.
                            if (lNIRetailAvil != "N")
                            {
                                SetHighOrderValue();
                            }
                        }
                        else
                        {
                            //Apply Retail Discount
                            if (lReqType == "ADD")
                            {
                                if (lRetailAvil == "P")
                                {
                                    // Percentage retail discount, applied to each bid's price
                                    // before multiplying by its quantity. Example: price 250,
                                    // discount 5, quantity 100 gives (250 - 12.5) * 100 = 23750.
                                    NIStatus1 = ((ApplyPrice - (ApplyPrice * (lRetailDisc / 100))) * qty1);
                                    NIStatus2 = ((price2 - (price2 * (lRetailDisc / 100))) * qty2);
                                    NIStatus3 = ((price3 - (price3 * (lRetailDisc / 100))) * qty3);
                                }
                                else if (lRetailAvil == "V")
                                {
                                    // Flat retail discount per share. Example: price 250, discount
                                    // 10, quantity 40 gives 240 * 40 = 9600.
                                    NIStatus1 = ((ApplyPrice - lRetailDisc) * qty1);
                                    NIStatus2 = ((price2 - lRetailDisc) * qty2);
                                    NIStatus3 = ((price3 - lRetailDisc) * qty3);
                                }
                            }
                            if (lRetailAvil != "N")
                            {
                                // The discounted amounts replace the order value only when a
                                // retail discount exists; with "N" the highest plain bid value set
                                // above stays.
                                if (NIStatus1 > NIStatus2 && NIStatus1 > NIStatus3)
                                {
                                    // Ties prefer the later bid, as in SetHighOrderValue: amounts
                                    // 9600, 9600 and 0 pick bid 2, and all zero picks bid 3 with
                                    // 0.
                                    txtOrderValue.Text = (NIStatus1).ToString();
                                }
                                else if (NIStatus2 > NIStatus3)
                                {
                                    txtOrderValue.Text = (NIStatus2).ToString();
                                }
                                else
                                {
                                    txtOrderValue.Text = (NIStatus3).ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Modify valuation: recomputes bid 1 value and the extra amount due over what the existing
        /// order already holds. It always uses the instrument of the selected order-book item, and
        /// refreshes the cut-off fields read by the bid handlers.
        /// </summary>
        private void ProcessOrderMODValue()
        {
            double Qty = 0;
            try
            {
                double qtty = 0;
                long qty1 = 0;
                long qty2 = 0;
                long qty3 = 0;
                if (txtBid1.EditValue != null)
                    double.TryParse(txtBid1.EditValue.ToString(), out qtty);
                qty1 = (long)qtty;
                if (txtBid2.EditValue != null)
                    double.TryParse(txtBid2.EditValue.ToString(), out qtty);
                qty2 = (long)qtty;
                if (txtBid3.EditValue != null)
                    double.TryParse(txtBid3.EditValue.ToString(), out qtty);
                qty3 = (long)qtty;

                double price1 = 0;
                if (txtPrice1.EditValue != null)
                    double.TryParse(txtPrice1.EditValue.ToString(), out price1);
                double price2 = 0;
                if (txtPrice2.EditValue != null)
                    double.TryParse(txtPrice2.EditValue.ToString(), out price2);
                double price3 = 0;
                if (txtPrice3.EditValue != null)
                    double.TryParse(txtPrice3.EditValue.ToString(), out price3);

                double amt1 = 0;
                if (txtValue1.EditValue != null)
                    double.TryParse(txtValue1.EditValue.ToString(), out amt1);
                double amt2 = 0;
                if (txtValue2.EditValue != null)
                    double.TryParse(txtValue2.EditValue.ToString(), out amt2);
                double amt3 = 0;
                if (txtValue3.EditValue != null)
                    double.TryParse(txtValue3.EditValue.ToString(), out amt3);
                double ordrValue = 0;
                if (txtOrderValue.EditValue != null)
                    double.TryParse(txtOrderValue.EditValue.ToString(), out ordrValue);
                double ApplyPrice;
                double NIStatus1 = 0;
                double NIStatus2 = 0;
                double NIStatus3 = 0;

                double lCapPriceCut = 0;
                double lFloorPriceCut = 0;
                double lIssuePrice = 0;
                string ipoType = null;
                string lPartPayFlag = null;
                string lNIRetailAvil = null;
                double lNIDisc = 0;
                string lRetailAvil = null;
                double lRetailDisc = 0;
                string lNIPartPayFlag = null;
                string lPayFlag = null;
                double lPayAmt = 0;
                double lExisting = 0;
                InstrumentMaster objInstrument = null;
                // With no order-book selection, or a symbol missing from the instrument master,
                // objInstrument stays null and the next line throws. Nothing is then updated,
                // including the cut-off fields the bid handlers read.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
                {
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol))
                    {
                        objInstrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];
                    }
                }

                ipoType = objInstrument.IPOStockInfo.IPOIpoType;
                lCapPriceCut = objInstrument.IPOStockInfo.IPOCapPrice;
                lFloorPriceCut = objInstrument.IPOStockInfo.IPOFloorPrice;
                _capPrice = objInstrument.IPOStockInfo.IPOCapPrice;
                _floorPrice = objInstrument.IPOStockInfo.IPOFloorPrice;
                lIssuePrice = objInstrument.IPOStockInfo.IPORetailInvMaxVal;
                lPartPayFlag = objInstrument.IPOStockInfo.IPORetailPartPayAvil;
                lNIRetailAvil = objInstrument.IPOStockInfo.IPONIDisAvil;
                lNIDisc = Double.Parse(objInstrument.IPOStockInfo.IPONIDisVal);
                lRetailAvil = objInstrument.IPOStockInfo.IPORetailDisAvil;
                _series = objInstrument.IPOStockInfo.Series_Group;
                if (lRetailAvil == "N")
                {
                    lRetailDisc = 0;
                }
                else
                {
                    lRetailDisc = Double.Parse(objInstrument.IPOStockInfo.IPORetailDisVal);
                }
                // The part-payment flag, part amount and existing amount come from the order being
                // modified, not from the instrument, so they describe what was already paid or
                // placed.
                lNIPartPayFlag = objInstrument.IPOStockInfo.IPONIPartPayAvil;
                lPayFlag = CacheManager.CacheManager.IPOOrderBookSelectedItem.PartPaymentFlag;
                lPayAmt = CacheManager.CacheManager.IPOOrderBookSelectedItem.PartPaymentAmount;
                lExisting = CacheManager.CacheManager.IPOOrderBookSelectedItem.Amount;

                // For any series other than "EQ" only bid 1 counts. The extra amount is its new
                // value minus the existing order amount, rounded to 2 places. Example: 100 at 260
                // against an existing 25000 gives 1000; a lower bid gives a negative amount.
                if (_series != "EQ")
                {
                    double modPrice;
                    modPrice = 0;
                    if (price1 == 0)
                    {
                        if (_series == "RS")
                        {
                            if (lCapPriceCut > 0)
                                txtValue1.Text=(qty1 * lCapPriceCut).ToString();
                            else
                                txtValue1.Text = (qty1 * lFloorPriceCut).ToString();
                        }
                        else
                        {
                            txtValue1.Text = (qty1 * lCapPriceCut).ToString();
                        }
                    }
                    else
                        txtValue1.Text = (qty1 * price1).ToString();

                    // The value is read back from the text just written, so the extra amount uses
                    // exactly what value 1 now shows.
                    double.TryParse(txtValue1.Text.ToString(), out modPrice);
                    // Math.Round with two digits rounds a midpoint to the even neighbour by
                    // default: a difference of 0.125 shows as 0.12.
                    txtAdditionalAmount.Text = (System.Math.Round(modPrice-lExisting, 2)).ToString();
                }
                else
                {
                    // For "EQ" a zero price is the cut-off price, always the cap here, with no
                    // "RS" floor fallback.
                    if (price1 == 0)
                    {
                        // ApplyPrice is bid 1's effective price in the "EQ" path. A zero price
                        // also rewrites value 1 at cap, which re-enters the value handlers when
                        // the text changes.
                        ApplyPrice = lCapPriceCut;
                        txtValue1.Text = (qty1 * lCapPriceCut).ToString();
                    }
                    else
                        ApplyPrice = price1;
                    // SetHighOrderValue runs first to set the highest quantity, then the order
                    // value is reset so rejected or cancelled bids are left out of it.
                    SetHighOrderValue();
                    ValidateHighValueOrderByStatus();
                    // Part-paid orders with a fixed part-payment ("V") owe the per-share part
                    // amount for the extra shares in the highest bid. Example: part amount 2 and
                    // high quantity 100 gives 2*100-2 = 198.
                    if (lPayFlag == "Part Payment")
                    {
                        // ordrValue was parsed before SetHighOrderValue and
                        // ValidateHighValueOrderByStatus ran, so this compares the order value
                        // from the start of the call with the retail maximum.
                        if (ordrValue > lIssuePrice)
                        {
                            if (lPartPayFlag == "V")
                            {
                                double modPrice = (lPayAmt * _HighQty) - lPayAmt;
                                if (Qty < 0)
                                    txtAdditionalAmount.Text = (0).ToString();
                                else
                                    txtAdditionalAmount.Text = (System.Math.Round(modPrice, 2)).ToString();
                            }
                            else
                            {
                                //Apply NI Discount
                                if (lNIRetailAvil == "P")
                                {
                                    NIStatus1 = (ApplyPrice - ApplyPrice * (lNIDisc / 100) * qty1);
                                    NIStatus2 = ((price2 - price2 * (lNIDisc / 100)) * qty2);
                                    NIStatus3 = ((price3 - price3 * (lNIDisc / 100)) * qty3);
                                }
                                else if (lNIRetailAvil == "V")
                                {
                                    NIStatus1 = ((ApplyPrice - lNIDisc) * qty1);
                                    NIStatus2 = ((price2 - lNIDisc) * qty2);
                                    NIStatus3 = ((price3 - lNIDisc) * qty3);
                                }
                                if (lNIRetailAvil != "N")
                                {
                                    SetHighOrderValue();
                                }
                            }
                        }
                        else
                        {
                            // At or below the retail maximum, a fixed part payment uses the same
                            // formula as above but shows it unrounded. Example: part amount 2.5
                            // and high quantity 40 give 97.5.
                            if (lPartPayFlag == "V")
                            {
                                double modPrice = (lPayAmt * _HighQty) - lPayAmt;
                                if (Qty < 0)
                                    txtAdditionalAmount.Text = (0).ToString();
                                else
                                    txtAdditionalAmount.Text = (modPrice).ToString();
                            }
                        }
                    }
                    else
                    {
                        // An order paid in full chooses between the NI and retail rules by
                        // comparing the order value at the start of the call with the retail
                        // maximum.
                        if (ordrValue > lIssuePrice)
                        {
                            //Apply NI Discount
                            if (lNIRetailAvil == "P")
                            {
                                NIStatus1 = (ApplyPrice - ApplyPrice * (lNIDisc / 100) * qty1);
                                NIStatus2 = ((price2 - price2 * (lNIDisc / 100)) * qty2);
                                NIStatus3 = ((price3 - price3 * (lNIDisc / 100)) * qty3);
                            }
                            else if (lNIRetailAvil == "V")
                            {
                                NIStatus1 = ((ApplyPrice - lNIDisc) * qty1);
                                NIStatus2 = ((price2 - lNIDisc) * qty2);
                                NIStatus3 = ((price3 - lNIDisc) * qty3);
                            }
                            if (_series != "EQ")
                            {
                                txtAdditionalAmount.Text = (System.Math.Round(amt1-ApplyPrice, 2)).ToString();
                            }
                            else if (lNIRetailAvil != "N")
                            {
                                SetHighOrderValue();
                            }
                        }
                        else
                        {
                            //Apply Retail Discount
                            if (lRetailAvil == "P")
                            {
                                NIStatus1 = ((ApplyPrice - (ApplyPrice * (lRetailDisc / 100))) * qty1);
                                NIStatus2 = ((price2 - (price2 * (lRetailDisc / 100))) * qty2);
                                NIStatus3 = ((price3 - (price3 * (lRetailDisc / 100))) * qty3);
                            }
                            else if (lRetailAvil == "V")
                            {
                                NIStatus1 = ((ApplyPrice - lRetailDisc) * qty1);
                                NIStatus2 = ((price2 - lRetailDisc) * qty2);
                                NIStatus3 = ((price3 - lRetailDisc) * qty3);
                            }
                            // Under the retail rule with a discount, the largest discounted bid
                            // amount becomes the order value, replacing the status-filtered value
                            // set earlier.
                            if (lRetailAvil != "N")
                            {
                                if (NIStatus1 > NIStatus2 && NIStatus1 > NIStatus3)
                                {
                                    txtOrderValue.Text = (NIStatus1).ToString();
                                }
                                else if (NIStatus2 > NIStatus3)
                                {
                                    txtOrderValue.Text = (NIStatus2).ToString();
                                }
                                else
                                {
                                    txtOrderValue.Text = (NIStatus3).ToString();
                                }
                            }
                            // Under the retail rule the extra amount is the new order value minus
                            // the existing order amount. Example: 26000 against 25000 gives 1000.
                            double modPrice = 0;
                            double.TryParse(txtOrderValue.Text.ToString(), out modPrice);
                            txtAdditionalAmount.Text =(System.Math.Round( modPrice-lExisting,2)).ToString();
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Function to set the high order Value
        /// </summary>
        private void SetHighOrderValue()
        {
            try
            {
                // Picks the largest of the three bid values as the order value, with ties going to
                // the later bid. Example: 25000, 26000 and 0 give 26000, and _HighQty becomes
                // quantity 2. All zero picks bid 3 with 0.
                double amt1 = 0;
                if (txtValue1.EditValue != null)
                    double.TryParse(txtValue1.EditValue.ToString(), out amt1);
                double amt2 = 0;
                if (txtValue2.EditValue != null)
                    double.TryParse(txtValue2.EditValue.ToString(), out amt2);
                double amt3 = 0;
                if (txtValue3.EditValue != null)
                    double.TryParse(txtValue3.EditValue.ToString(), out amt3);
                double qty1 = 0;
                double qty2 = 0;
                double qty3 = 0;
                // Quantities are parsed as doubles and truncated, so a quantity of "100.9" gives a
                // high quantity of 100.
                long hqty1 = 0;
                long hqty2 = 0;
                 
                if (txtBid1.EditValue != null)
                 double.TryParse(txtBid1.EditValue.ToString(), out qty1);
                hqty1 = (long)qty1;
                
                if (txtBid2.EditValue != null)
                    double.TryParse(txtBid2.EditValue.ToString(), out qty2);
                hqty2 = (long)qty2;
                if (txtBid3.EditValue != null)
                    double.TryParse(txtBid3.EditValue.ToString(), out qty3);


                if (amt1 > amt2 && amt1 > amt3)
                {
                    // Rows 1 and 2 copy the value box's own EditValue, while row 3 writes the
                    // parsed double. An empty third box therefore gives an order value of 0 rather
                    // than an empty one.
                    txtOrderValue.EditValue = txtValue1.EditValue;
                    _HighQty = hqty1;
                }
                else if (amt2 > amt3)
                {
                    txtOrderValue.EditValue = txtValue2.EditValue;
                    _HighQty = hqty2;
                }
                else
                {
                    txtOrderValue.EditValue = amt3;
                    _HighQty = (long)qty3;
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Like SetHighOrderValue, but bids whose status is "Exchange Rejected" or "Cancelled"
        /// count as zero.
        /// </summary>
        private void ValidateHighValueOrderByStatus()
        {
            try
            {
                double TempAmt1 = 0;
                double TempAmt2 = 0;
                double TempAmt3 = 0;
                if (txtValue1.EditValue != null)
                    double.TryParse(txtValue1.EditValue.ToString(), out TempAmt1);
                if (txtValue2.EditValue != null)
                    double.TryParse(txtValue2.EditValue.ToString(), out TempAmt2);
                if (txtValue3.EditValue != null)
                    double.TryParse(txtValue3.EditValue.ToString(), out TempAmt3);

                // Statuses are matched as exact text. Example: values 25000, 30000 and 0, with
                // status 2 "Cancelled", give an order value of 25000.
                if (txtOrderStatus1.Text == "Exchange Rejected" || txtOrderStatus1.Text == "Cancelled")
                    TempAmt1 = 0;

                if (txtOrderStatus2.Text == "Exchange Rejected" || txtOrderStatus2.Text == "Cancelled")
                    TempAmt2 = 0;

                if (txtOrderStatus3.Text == "Exchange Rejected" || txtOrderStatus3.Text == "Cancelled")
                    TempAmt3 = 0;

                if (TempAmt1 > TempAmt2 && TempAmt1 > TempAmt3)
                {
                    txtOrderValue.EditValue = txtValue1.EditValue;
                }
                else if (TempAmt2 > TempAmt3)
                {
                    txtOrderValue.EditValue = txtValue2.EditValue;
                }
                else
                {
                    // When the remaining bids are all zero, the order value becomes 0, even if the
                    // raw value 3 box is empty.
                    txtOrderValue.EditValue = TempAmt3;
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Raises OrderValueChanged only for "Fixed Price" or "MINR" issues. For payment mode
        /// "Investment A/C" the sender is null; otherwise it is the new order value.
        /// </summary>
        private void txtOrderValue_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new order checks the issue type of the market-watch selection, and modify and
                // cancel check that of the order-book instrument. Other issue types never raise
                // the event.
                if (lReqType == "ADD")
                {
                // Assumes a market-watch item is selected whenever the request type is "ADD".
                if ((CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOIpoType.Equals("Fixed Price") || CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOIpoType.Equals("MINR")))
                    {
                        if (OrderValueChanged != null)
                        {
                            if (PaymentMode == "Investment A/C")
                                OrderValueChanged(null, e);
                            else
                                OrderValueChanged(txtOrderValue.EditValue, e);
                        }
                    }
                }
                else
                {
                    // With no order-book selection nothing is raised. A selection whose symbol is
                    // not in the instrument master leaves objInstrument null, so the type check
                    // throws and is only logged.
                    InstrumentMaster objInstrument = null;
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
                    {
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol))
                        {
                            objInstrument = CacheManager.CacheManager.GetInstrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];
                        }
                        if ((objInstrument.IPOStockInfo.IPOIpoType.Equals("Fixed Price") || objInstrument.IPOStockInfo.IPOIpoType.Equals("MINR")))
                        {
                            if (OrderValueChanged != null)
                            {
                                if (PaymentMode == "Investment A/C")
                                    OrderValueChanged(null, e);
                                else
                                    OrderValueChanged(txtOrderValue.EditValue, e);
                            }
                        }
                    }
                    
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// Ticking cut-off values bid 1 at cap, or floor for "RS" with zero cap, and locks Price 1
        /// at "0". If that value would exceed the retail maximum, only a message is shown, and the
        /// box stays ticked with the price untouched. Example: 100 at cap 250 gives 25000; it is
        /// refused when the retail maximum is 20000.
        /// </summary>
        private void chkCutoffPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The terms come from the market-watch selection whatever the request type. In
                // modify and cancel the box is disabled, so this runs only through code that
                // changes Checked.
                double lCapPriceCut = 0;
                double lIssuePrice = 0;
                double lFloorPriceCut = 0;

                double Qty = 0;
                if (BidQty1.EditValue != null)
                    double.TryParse(BidQty1.EditValue.ToString(), out Qty);
                // The quantity is truncated before it is priced, so "100.6" shares at cap 250 give
                // 25000.
                long lQty = (long)Qty;

                double lPrice = 0;
                if (BidPrice1.EditValue != null)
                    double.TryParse(BidPrice1.EditValue.ToString(), out lPrice);
                lCapPriceCut = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOCapPrice;
                lIssuePrice = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPORetailInvMaxVal;
                // The floor is converted explicitly, while the cap and retail maximum are assigned
                // directly to doubles.
                lFloorPriceCut = Convert.ToDouble(CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.IPOFloorPrice);
                string lSeries = CacheManager.CacheManager.IPOMarketWatchSelectedItem.IPOStockInfo.Series_Group;
                if (chkCutoffPrice.Checked)
                {
                    // The limit is checked with the cap even for "RS" with a zero cap. Then the
                    // product is 0, the check passes, and bid 1 is valued at the floor without
                    // being compared with the retail maximum.
                    if (lQty * lCapPriceCut > lIssuePrice)
                    {
                        string lMesg = CacheManager.CacheManager.LanguageResource.GetString("CUTOFFPRICE_GREATER_RETAILVALUE");
                        // The message is split on '~' into text and caption; a resource string
                        // without '~' makes the caption lookup throw into the catch.
                        if (lMesg == null)
                            lMesg = "Cut Off Price Value should not be Greater than Retail Value~IPO Order Entry";
                        string[] lMFMesgResult = lMesg.Split('~');
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, lMFMesgResult[0], lMFMesgResult[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (lSeries == "RS")
                        {
                            if (lCapPriceCut > 0)
                                { txtValue1.Text = (lQty * lCapPriceCut).ToString(); }
                            else { txtValue1.Text = (lQty * lFloorPriceCut).ToString(); }
                        }
                        else
                        {
                            txtValue1.Text = (lQty * lCapPriceCut).ToString();
                        }
                        // Setting the price to "0" runs the Price 1 handler, which, with the box
                        // ticked, values bid 1 at cut-off again, so it agrees with the value
                        // written just above.
                        txtPrice1.Text = "0";
                        txtPrice1.Enabled = false;
                    }
                }
                else
                {
                    // Price 1 is unlocked first so the user can type a price again. The value
                    // written next uses whatever price text was left, which is "0" after a cut-off
                    // tick.
                    txtPrice1.Enabled = true;
                    // Unticking restores bid 1 value as quantity times the typed price.
                    txtValue1.Text = (lQty * lPrice).ToString();
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }

        /// <summary>
        /// function to bind order leg details to the objects.
        /// </summary>
        /// <param name="objOrderDetails"></param>
        public void BindIPOBidModifyByLegs(OrdersDetail objOrderDetails)
        {
            try
            {
                long lPrice = 0;
                // Legs are placed by their LegNo, not by list position, so they may arrive in any
                // order. A leg numbered other than 1 to 3 is read but not shown.
                for (int lLoop = 0; lLoop < objOrderDetails.NoOfOrdLegs; lLoop++)
                {
                    LegRecord lLegRecordInfo = (LegRecord)objOrderDetails.OrdersLegRecordInfoList[lLoop];
                    // Leg 1 disables legs 2 and 3 before they are bound. For this to keep legs the
                    // order lacks locked, leg 1 has to come before the others in the list.
                    if (lLegRecordInfo.LegNo == 1)
                    {
                        if (lReqType != "CAN")
                        {
                            txtBid1.Enabled = true;
                            txtPrice1.Enabled = true;
                        }
                        // Later legs are disabled here and re-enabled when they are bound, so legs
                        // the order lacks stay locked.
                        txtBid2.Enabled = false;
                        txtBid3.Enabled = false;
                        txtPrice2.Enabled = false;
                        txtPrice3.Enabled = false;
                        // Writing quantity and price runs their handlers, which recompute value 1.
                        // The explicit value below is written after them, and prevOrderValue1 then
                        // reads whatever the box shows after any handlers that write set off.
                        txtBid1.Text = lLegRecordInfo.BidQty.ToString();
                        txtPrice1.Text = lLegRecordInfo.BidPrice.ToString();
                        // A leg 1 price of zero, a cut-off bid, is multiplied by lPrice, which is
                        // always 0 here.
                        txtValue1.Text = (lLegRecordInfo.BidQty * (lLegRecordInfo.BidPrice == 0 ? lPrice : lLegRecordInfo.BidPrice)).ToString();
                        prevOrderValue1 = txtValue1.Text;
                        txtOrderStatus1.Text = lLegRecordInfo.IpoBidStatus;
                        // The single "|" evaluates both comparisons but gives the same result as
                        // "||". Any status other than "Accepted" or "Requested" locks the leg in
                        // every mode.
                        if (txtOrderStatus1.Text == "Accepted" | txtOrderStatus1.Text == "Requested")
                        {
                            if (lReqType != "CAN")
                            {
                            txtBid1.Enabled = true;
                            txtPrice1.Enabled = true;
                            }
                        }
                        else
                        {
                        txtBid1.Enabled = false;
                        txtPrice1.Enabled = false;
                        }
                    }
                    else if (lLegRecordInfo.LegNo == 2)
                    {
                        // Outside cancel, a second leg shows row 2 even when SetOrderType hid it
                        // with Show false, so every leg the order has is visible for modify.
                        if (lReqType != "CAN")
                        {
                        layQty2.Visibility = LayoutVisibility.Always;
                        layPrice2.Visibility = LayoutVisibility.Always;
                        layValue2.Visibility = LayoutVisibility.Always;

                        txtBid2.Enabled = true;
                        txtPrice2.Enabled = true;
                        }
                        txtBid3.Enabled = false;
                        txtPrice3.Enabled = false;
                        txtBid2.Text = lLegRecordInfo.BidQty.ToString();
                        txtPrice2.Text = lLegRecordInfo.BidPrice.ToString();
                        // Legs 2 and 3 have no cut-off handling, so a zero price gives a value of
                        // 0. Example: 50 at 260 gives 13000.
                        txtValue2.Text = (lLegRecordInfo.BidQty * lLegRecordInfo.BidPrice).ToString();
                        prevOrderValue2 = (lLegRecordInfo.BidQty * lLegRecordInfo.BidPrice).ToString();
                        txtOrderStatus2.Text = lLegRecordInfo.IpoBidStatus;
                        if (txtOrderStatus2.Text == "Accepted" | txtOrderStatus2.Text == "Requested")
                        {
                            if (lReqType != "CAN")
                            {
                            txtBid2.Enabled = true;
                            txtPrice2.Enabled = true;
                            }
                        }
                        else
                        {
                            txtBid2.Enabled = false;
                            txtPrice2.Enabled = false;
                        }

                    }
                    else if (lLegRecordInfo.LegNo == 3)
                    {
                        if (lReqType != "CAN" )
                        {
                        layQty3.Visibility = LayoutVisibility.Always;
                        layPrice3.Visibility = LayoutVisibility.Always;
                        layValue3.Visibility = LayoutVisibility.Always;

                        txtBid3.Enabled = true;
                        txtPrice3.Enabled = true;
                        }
                        txtBid3.Text = lLegRecordInfo.BidQty.ToString();
                        txtPrice3.Text = lLegRecordInfo.BidPrice.ToString();
                        txtValue3.Text = (lLegRecordInfo.BidQty * lLegRecordInfo.BidPrice).ToString();
                        prevOrderValue3 = (lLegRecordInfo.BidQty * lLegRecordInfo.BidPrice).ToString();
                        txtOrderStatus3.Text = lLegRecordInfo.IpoBidStatus.ToString();
                        if (txtOrderStatus3.Text == "Accepted" || txtOrderStatus3.Text == "Requested")
                        {
                            if (lReqType != "CAN")
                            {
                            txtBid3.Enabled = true;
                            txtPrice3.Enabled = true;
                            }
                        }
                        else
                        {
                            txtBid3.Enabled = false;
                            txtPrice3.Enabled = false;
                        }
                    }
                }

                // Prices are read back from the boxes after binding. Only prices 2 and 3 are used
                // below, to decide whether their pick boxes can be ticked.
                double PriceVal1 = 0;
                double PriceVal2 = 0;
                double PriceVal3 = 0;

                if (txtPrice1.EditValue != null)
                    double.TryParse(txtPrice1.EditValue.ToString(), out PriceVal1);

                if (txtPrice2.EditValue != null)
                    double.TryParse(txtPrice2.EditValue.ToString(), out PriceVal2);

                if (txtPrice3.EditValue != null)
                    double.TryParse(txtPrice3.EditValue.ToString(), out PriceVal3);

                // On cancel, each "Accepted" or "Requested" leg that was still enabled is locked
                // and gets a visible pick box. Boxes start unticked. Legs 2 and 3 can be picked
                // only when they have a positive price, and no leg can be picked once rejected,
                // cancelled or already cancel-requested.
                if (lReqType == "CAN")
                {
                    if (txtOrderStatus1.Text == "Accepted" || txtOrderStatus1.Text == "Requested")
                    {
                        if (txtBid1.Enabled == true)
                        {
                            txtBid1.Enabled = false;
                            txtPrice1.Enabled = false;
                            chkOrder1.Visible = true;
                        }
                    }
                    if (txtOrderStatus2.Text == "Accepted" || txtOrderStatus2.Text == "Requested")
                    {
                        if (txtBid2.Enabled == true)
                        {
                            txtBid2.Enabled = false;
                            txtPrice2.Enabled = false;
                            chkOrder2.Visible = true;

                        }
                    }
                    if (txtOrderStatus3.Text == "Accepted" || txtOrderStatus3.Text == "Requested" )
                    {
                        if (txtBid3.Enabled == true)
                        {
                            txtBid3.Enabled = false;
                            txtPrice3.Enabled = false;
                            chkOrder3.Visible = true;
                        }
                    }
                    // Pick boxes always start unticked, so a cancel selection from an earlier bind
                    // never carries over.
                    chkOrder1.Checked = false;
                    chkOrder2.Checked = false;
                    chkOrder3.Checked = false;
                    chkOrder1.Enabled = true;
                    // A leg with no positive price, including a leg the order lacks whose price
                    // box is empty, cannot be picked for cancel.
                    if (PriceVal2 > 0)
                        chkOrder2.Enabled = true;
                    else
                        chkOrder2.Enabled = false;
                    if (PriceVal3 > 0)
                        chkOrder3.Enabled = true;
                    else
                        chkOrder3.Enabled = false;
                    
                    // Status checks run after the price checks, so a rejected, cancelled or
                    // cancel-requested leg stays unpickable even with a positive price.
                    if (txtOrderStatus1.Text == "Exchange Rejected" || txtOrderStatus1.Text == "Cancelled" || txtOrderStatus1.Text == "Cancel Requested")
                        chkOrder1.Enabled = false;
                    if (txtOrderStatus2.Text == "Exchange Rejected" || txtOrderStatus2.Text == "Cancelled" || txtOrderStatus2.Text == "Cancel Requested")
                        chkOrder2.Enabled = false;
                    if (txtOrderStatus3.Text == "Exchange Rejected" || txtOrderStatus3.Text == "Cancelled" || txtOrderStatus3.Text == "Cancel Requested")
                        chkOrder3.Enabled = false;
                }

                // The total is taken from the value box text, so a missing leg counts as 0.
                // Example: "25000", "13000" and an empty box give "38000".
                double lTotVal1 = 0;
                double lTotVal2 = 0;
                double lTotVal3 = 0;
                double.TryParse(txtValue1.Text, out lTotVal1);
                double.TryParse(txtValue2.Text, out lTotVal2);
                double.TryParse(txtValue3.Text, out lTotVal3);
                TotalValue = (lTotVal1 + lTotVal2 + lTotVal3).ToString();
                // Nothing extra is due straight after binding; the value handlers set this as the
                // user edits.
                txtAdditionalAmount.Text = "0";
                // Focus goes to quantity 1 only when it is editable, that is, in modify with leg 1
                // still "Accepted" or "Requested".
                if ((lReqType == "MOD" || lReqType == "CAN") && txtBid1.Enabled)
                txtBid1.Focus();
                // Assumes an order-book item is selected; the application number is copied from
                // it.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.ToString() != null)
                {
                    txtApplicationNumber.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.ApplicationNO.ToString();
                }
            }
            catch (Exception exx)
            {
                Log4FenbeNor.LogError(exx.ToString());
            }
        }
    }
}
