/*
 * Drives the basket-order panel: loading a basket file into the order list `_data`, working out
 * quantities from an entered amount, checking margin, submitting, and tracking batch status. Load
 * fills `_data` through PopulateObjectData and locks the Active column. Compute sizes every order,
 * writes the required margin, and unlocks Submit and the Active column. Check Margin reduces the
 * orders to one margin group and raises CheckMargin. Submit applies the combo settings to every
 * row, runs its checks and raises OrderPlaced; status events then update rows until the basket
 * completes. UnsbscribeEvents nulls `_data`, so no handler that reads it may run afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Dapfor.Net.Data;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class BasketOrder : DevExpress.XtraEditors.XtraUserControl
    {
        #region Event Handlers

        /// <summary>
        /// Acts only on left clicks while the Active column is editable, which is between Compute
        /// and Submit. A click on an Active cell recomputes adjustments with that row's weightage.
        /// A click inside the header area bounded by `_xLimit` and `_yLimit` flips every row's
        /// Active flag and recomputes with -1. In-place editing is off while the rows change and is
        /// turned back on afterwards.
        /// </summary>
        private void grdOrders_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (grdOrders.Headers[0]["Active"] != null && grdOrders.Headers[0]["Active"].Editable == true && e.Button == MouseButtons.Left)
                {
                    // The click may land outside any cell, so c is checked for null before its
                    // column is read.
                    Dapfor.Net.Ui.Cell c = grdOrders.HitTests.CellTest(e.Location);

                    if (c != null && c.Column.Id != null && c.Column.Id.Equals("Active"))
                    {
                        grdOrders.EditInPlace.Enabled = false;
                        ComputeAdjustments((c.Row.DataObject as FenbeNor.ObjectFactory.Transactional.Orders).Weightage);
                    }

                    c = null;

                    // Both bounds are inclusive and measured from the grid's top-left corner, so a
                    // click at (0,0) or at (_xLimit,_yLimit) counts as a header click.
                    if (grdOrders.Headers.Count > 0 && e.X >= 0 && e.X <= _xLimit && e.Y >= 0 && e.Y <= _yLimit)
                    {
                        grdOrders.EditInPlace.Enabled = false;

                        // The shared flag flips on each click whatever the rows hold. For example,
                        // if the flag is false and only some rows are unchecked, one click sets
                        // every row to true.
                        _isActiveChecked = !_isActiveChecked;

                        foreach (FenbeNor.ObjectFactory.Transactional.Orders _o in _data)
                        {
                            _o.Active = _isActiveChecked;
                        }
                        ComputeAdjustments(-1);
                    }

                    // Editing is re-enabled even when the click hit neither the Active cell nor
                    // the header area.
                    grdOrders.EditInPlace.Enabled = true;

                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The checks run in this order: investor, then exactly one margin group for the basket's
        /// products. Only after both pass is a margin request built from the selected investor and
        /// segment and the required-margin text.
        /// </summary>
        private void btnCheckMargin_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateInvestor())
                    return;

                // One order per product is kept, the first one seen, so each product is looked up
                // once. For example, orders with products A, A and B give two entries.
                List<FenbeNor.ObjectFactory.Transactional.Orders> _lataestOrders = new List<FenbeNor.ObjectFactory.Transactional.Orders>(_data.Select(x => x).ToList());
                var _uniqueOrders = _lataestOrders.GroupBy(x => x.Product).Select(y => y.First());

                List<long> _mGroups = GetMarginGroup(_uniqueOrders.ToList());

                // Zero groups and several groups both stop the request, so a basket whose products
                // span two margin groups cannot be checked.
                if (_mGroups.Count <= 0)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Margin group not found\nUnable to process your request..", "Check Margin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (_mGroups.Count > 1)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "More then one Margin group found\nUnable to process your request..", "Check Margin", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The request is only sent when a handler is attached to CheckMargin; without one
                // nothing is sent, but the checks above have already run.
                if (CheckMargin != null)
                {
                    // A new BasketMargin is made for each check, and the text boxes are rebound to
                    // it. The previous answer's object is then no longer shown.
                    _basketMargin = new BasketMargin();
                    if (cmbBasketInvestor.SelectedItem != null)
                        _basketMargin.ClientID = cmbBasketInvestor.SelectedItem.UserCode;
                    _basketMargin.MarginGroupNo = _mGroups[0];
                    // Product is sent as this fixed value whatever the orders' products are.
                    _basketMargin.Product = "5";
                    if (cmbBasketSegment.SelectedItem == null)
                    {
                        // With no segment selected, "0" is sent instead of an API value.
                        _basketMargin.Segment = "0";
                    }
                    else
                    {
                        _basketMargin.Segment = cmbBasketSegment.SelectedItem.APIValue;
                    }
                    // The required margin is the text that Compute wrote into txtRequiredMargin.
                    _basketMargin.MarginValue = CacheManager.CacheManager.GetDoubleValue(txtRequiredMargin.Text);

                    // WinForms throws when a second binding is added for the same property.
                    // Clearing first also leaves DataBindings[0] as the only binding, which the
                    // PropertyChanged handler below reads.
                    txtShortOfMargin.DataBindings.Clear();
                    txtAvailableMargin.DataBindings.Clear();

                    txtShortOfMargin.DataBindings.Add("Text", _basketMargin, "ShortbyLimit");
                    txtAvailableMargin.DataBindings.Add("Text", _basketMargin, "AvailableMargin");
                    // Mono's bindings don't follow PropertyChanged of a plain object: the boxes read the answer again.
                    _basketMargin.PropertyChanged += delegate { txtShortOfMargin.DataBindings[0].ReadValue(); txtAvailableMargin.DataBindings[0].ReadValue(); };

                    // The request carries the margin object itself, so the handler can fill in
                    // ShortbyLimit and AvailableMargin on it, and the bound boxes then reread
                    // them.
                    UIManagerTransactions _request = new UIManagerTransactions();
                    _request.RequestObject = _basketMargin;
                    _request.RequestType = "MRGCHKQ";
                    _request.UniqueRequestID = UtilitiesBase.GetUniqueNumber();

                    CheckMargin(_request, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Gets its result by scanning, for each order, every cached margin group and each of that
        /// group's details. It adds the group number whenever a detail's product equals the order's
        /// product. A product listed in two groups adds both numbers. Duplicates are removed on
        /// return. If an exception occurs, it is logged and the groups found so far are still
        /// returned.
        /// </summary>
        private List<long> GetMarginGroup(List<FenbeNor.ObjectFactory.Transactional.Orders> OrderList)
        {
            List<long> _mGroups = new List<long>();
            try
            {
                foreach (var i in OrderList)
                {
                    foreach (MarginGroupInfo mg in CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict.Values)
                    {
                        foreach (MarginGroupDetails mg_detail in mg.MarginDetails)
                        {
                            if (mg_detail.Product == i.Product)
                            {
                                _mGroups.Add(mg.MarginGroupNo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return _mGroups.Distinct().ToList<long>();
        }

        /// <summary>
        /// Clearing the active button when the pointer leaves stops a tooltip from staying on
        /// screen.
        /// </summary>
        private void txLayoutControl1_MouseLeave(object sender, EventArgs e)
        {
            _toolTip.ActiveButton = null;
        }

        private void txLayoutControl1_MouseMove(object sender, MouseEventArgs e)
        {
            // The active button follows the pointer. It is whatever FindToolTipControl returns for
            // the pointer's position, which can be none.
            _toolTip.ActiveButton = _toolTip.FindToolTipControl(e.Location);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Detaching with a new delegate works because delegates for the same method and target
        /// compare equal. After this the order list is null, so any later handler that reads
        /// `_data` would throw.
        /// </summary>
        public void UnsbscribeEvents()
        {
            try
            {
                CacheManager.CacheManager.BatchOrderStatusChanged -= new BatchOrderConfirmed(CacheManager_BatchOrderStatusChanged);

                cmbBasketType.EditValueChanged -= new EventHandler(cmbBasketType_EditValueChanged);

                btnLoad.Click -= new EventHandler(btnLoad_Click);

                btnCompute.Click -= new EventHandler(btnCompute_Click);

                txBuySell.EditValueChanged -= new EventHandler(txBuySell_EditValueChanged);

                btnSubmit.Click -= new EventHandler(btnSubmit_Click);

                cmbPriceType.EditValueChanged -= new EventHandler(cmbPriceType_EditValueChanged);

                cmbBasketSegment.EditValueChanged -= new EventHandler(cmbBasketSegment_EditValueChanged);

                OrderPlaced = null;
                ScriptEvent = null;

                // A second call finds `_data` already null, so Clear throws and the catch logs it.
                _data.Clear();
                _data = null;

                _minStockLimit = 0;
                _minStockAmount = 0;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Wraps the save dialog in IsDockPanelPopupMenuShown so the flag is set while the modal
        /// dialog is open. A cancelled dialog leaves FileName empty, so nothing is exported.
        /// </summary>
        private void cmdExport_Click(object sender, EventArgs e)
        {
            string FilePath = null;

            SaveFileDialog _saveDialog = new SaveFileDialog();
            _saveDialog.Title = "Export data to";

            _saveDialog.Filter = "Text CSV (*.csv) | *.csv";
            _saveDialog.FilterIndex = 0;

            CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
            _saveDialog.ShowDialog(this);
            CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;

            FilePath = _saveDialog.FileName.ToString();

            if (!string.IsNullOrEmpty(FilePath))
            {
                // The test looks for ".csv" anywhere in the name, ignoring case. "basket" becomes
                // "basket.csv", while "a.CSV" or "x.csv.bak" is kept as it is.
                if (!FilePath.ToLower().Contains(".csv"))
                    FilePath = FilePath + ".csv";

                // The export is labelled with the investor shown in the box, or with the logged-in
                // user's code when the investor box is hidden.
                if (cmbBasketInvestor.Visible)
                    grdOrders.ExportToCSV(FilePath, true, true, cmbBasketInvestor.Text);
                else
                    grdOrders.ExportToCSV(FilePath, true, true, CacheManager.CacheManager.UserContext.UserCode);
            }
        }

        /// <summary>
        /// Fill types depend on both price type and segment. The key joins the two with an
        /// underscore; for example, MKT and DELIVERY give "MKT_DELIVERY".
        /// </summary>
        private void cmbBasketSegment_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbPriceType.EditValue != null && cmbBasketSegment.EditValue != null)
            {
                cmbFillType.BindControl(cmbPriceType.EditValue.ToString() + "_" + cmbBasketSegment.EditValue.ToString());
            }
        }

        /// <summary>
        /// The price type decides which segments are listed. The fill types follow in the segment's
        /// own handler.
        /// </summary>
        private void cmbPriceType_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbPriceType.EditValue != null)
            {
                cmbBasketSegment.BindControl(cmbPriceType.EditValue.ToString());
            }
        }

        /// <summary>
        /// Index counts active rows only, so the Active flags must not change during a batch.
        /// Submit keeps them fixed by making the column read-only. If Index is past the last active
        /// row, ElementAt throws and the status is only logged.
        /// </summary>
        private void CacheManager_BatchOrderStatusChanged(int Index, string Status)
        {
            try
            {
                // The batch holds the active rows only: its Index-th order is the Index-th active
                // row, which shows PLACED, CONFIRMED or SKIPPED, the last one CONFIRMED once the
                // basket is complete; then the data is logged and the controls disabled at submit
                // are enabled again.
                _data.Where(o => o.Active).ElementAt(Index).Status = Status.Equals("BASKETCOMPLETED") ? "CONFIRMED" : Status;
                if (Status.Equals("BASKETCOMPLETED"))
                {
                    LogDataToFile();
                    ActivateControls(true);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// State is reset before validation, so a Load that fails validation or download leaves an
        /// empty grid and cleared margin boxes. The splash form is closed on every path: each early
        /// return closes it itself, and the normal path closes it after the catch.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            ShowProcessSpashForm();

            try
            {
                _data.Clear();
                _minStockLimit = 0;
                _minStockAmount = 0;
                ShowStockLimit();
                SetStockAmount(true);

                txBuySell.EditValue = "BUY";

                btnSubmit.Enabled = false;
                btnCheckMargin.Enabled = true;
                txtShortOfMargin.DataBindings.Clear();
                txtAvailableMargin.DataBindings.Clear();
                txtShortOfMargin.Text = string.Empty;
                txtAvailableMargin.Text = string.Empty;
                txtRequiredMargin.Text = string.Empty;

                grdOrders.Tooltips.ClearCellMessages();
                grdOrders.Tooltips.IsBalloon = true;
                grdOrders.Tooltips.TooltipEnabled = true;
                grdOrders.Tooltips.CellFrameEnabled = true;

                if (!ValidateLoad())
                {
                    CloaseProcessSpashForm();
                    return;
                }

                string _fileName = string.Empty;
                BasketOrderInfo _orders = null;
                // The selected row must be a BasketInfo. If it is not, `_item` is null, the next
                // line throws, and the catch logs it.
                BasketInfo _item = cmbBasketList.GetSelectedDataRow() as BasketInfo;

                _fileName = _item.FileName;

                // The basket type is compared ignoring case. Every type except user-defined is
                // read from the master-files folder; user-defined baskets come from the basket
                // order path.
                if (_item.BasketType.ToUpper() != "UserDefined".ToUpper())
                {
                    // The download happens only when no local copy exists, so an existing file is
                    // reused without checking it against the server.
                    if (!File.Exists(Application.StartupPath + @"\CFG\MasterFiles\" + _fileName))
                    {
                        Attributes _attrib = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.FtpClient);

                        bool _result = UtilitiesBase.HTTPFileDownload(string.Format("http://{0}:{1}//{2}{3}", _attrib.HostAddress, _attrib.HostPort, _item.FilePath.Trim(), _fileName),
                            Application.StartupPath + @"\CFG\MasterFiles\", _fileName, false);

                        if (!_result)
                        {
                            CloaseProcessSpashForm();
                            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Error, "Error downloading file : " + _fileName);
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Error downloading file : " + _fileName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Log4FenbeNor.LogInformation("File Downloading Failed : " + _fileName);
                            return;
                        }
                        else
                            Log4FenbeNor.LogInformation("Data File " + _fileName + " Successfully Downloaded");
                    }

                    _orders = CacheManager.CacheManager.LoadBasketOrders(Application.StartupPath + @"\CFG\MasterFiles\" + _fileName);

                    // The header's stock limits are used only when at least one order row was
                    // created. User-defined baskets keep both limits at 0.
                    if (PopulateObjectData(_orders))
                    {
                        _minStockLimit = _orders.Header.MinStockLimit;
                        _minStockAmount = _orders.Header.MinStockAmount;

                        ShowStockLimit();
                        SetStockAmount(false);
                    }
                }
                else
                {
                    _orders = CacheManager.CacheManager.LoadBasketOrders(CacheManager.CacheManager.GetBasketOrderPath("") + _fileName);

                    PopulateObjectData(_orders);
                }

                // The Active column stays read-only until Compute, so the header toggle and cell
                // clicks do nothing right after Load.
                if (grdOrders.Headers[0]["Active"] != null)
                    grdOrders.Headers[0]["Active"].Editable = false;

                EmbedOrderPriceEditor(false);

                if (cmbPriceType.EditValue != null)
                {
                    ChangeOrderPriceType(cmbPriceType.EditValue.ToString());
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            CloaseProcessSpashForm();
        }

        /// <summary>
        /// Recomputes in this order: reset the Active state, apply adjustments across all rows,
        /// size each order from the amount, then sum the positive order values into the required
        /// margin. For example, order values 1200, 0 and 800 give "2000". Submit and Active editing
        /// open only after this succeeds.
        /// </summary>
        private void btnCompute_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateAmount())
                    return;

                ChangeActiveState(true);
                ComputeAdjustments(-1);

                double _amount = CacheManager.CacheManager.GetDoubleValue(txtAmount.Text.Trim());
                double _required = 0;

                foreach (FenbeNor.ObjectFactory.Transactional.Orders _o in _data)
                {
                    // Each order works out its own quantity and OrderValue from the whole amount.
                    // Rows whose value comes out zero or negative add nothing to the total.
                    _o.CalculateQty_OrderValue(_amount);
                    if (_o.OrderValue > 0)
                        _required += _o.OrderValue;
                }
                // The margin check asks for the basket's value.
                txtRequiredMargin.Text = _required.ToString();

                btnSubmit.Enabled = true;

                if (grdOrders.Headers[0]["Active"] != null)
                    grdOrders.Headers[0]["Active"].Editable = true;

                EmbedOrderPriceEditor(true);

                if (cmbPriceType.EditValue != null)
                {
                    ChangeOrderPriceType(cmbPriceType.EditValue.ToString());
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing without an OrderPlaced handler. The checks run in this order: investor,
        /// client settings applied to every row, total weightage of 100 or less, minimum selected
        /// stocks for baskets that are not user-defined, then the margin prompts. Any failed check
        /// returns without placing orders.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                if (OrderPlaced != null)
                {
                    if (_data.Count > 0)
                    {
                        if (!ValidateInvestor())
                            return;

                        PopulateClientInfo();

                        if (_totalWeightage > 100)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                          string.Format("Invalid Total Weightage.. [{0} %]", _totalWeightage),
                                                          "Submit",
                                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // `_minStockLimit` is 0 for user-defined baskets, and the check is skipped
                        // for them anyway.
                        if (!IsUserDefinedBasket())
                        {
                            int _selectedCount = GetSelectedStocks();

                            if (_selectedCount < _minStockLimit)
                            {
                                CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                              string.Format("Selected stocks {0}, required stocks {1}", _selectedCount, _minStockLimit),
                                                              "Submit",
                                                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        // The second prompt overwrites the first answer. Available 0 shows only
                        // the first prompt. Available 500 with required 800 shows only the second.
                        // Available -10 reaches both, and the second answer decides.
                        DialogResult _result = DialogResult.Yes;

                        if (CacheManager.CacheManager.GetDoubleValue(txtAvailableMargin.Text) <= 0)
                        {
                            _result = CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                          "Check margin process not performed\nDo you want continue?",
                                                          "Place Order",
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }
                        if (CacheManager.CacheManager.GetDoubleValue(txtAvailableMargin.Text) != 0)
                        {
                            if (CacheManager.CacheManager.GetDoubleValue(txtAvailableMargin.Text) < CacheManager.CacheManager.GetDoubleValue(txtRequiredMargin.Text)
                               || CacheManager.CacheManager.GetDoubleValue(txtShortOfMargin.Text) != 0)
                            {
                                _result = CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                              "Not enough required margin\nDo you want continue?",
                                                              "Place Order",
                                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            }
                        }

                        if (_result == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The controls stay disabled until the status handler sees
                            // BASKETCOMPLETED. Submit waits for the next Compute, and Check Margin
                            // for the next Load.
                            ActivateControls(false);
                            btnSubmit.Enabled = false;
                            btnCheckMargin.Enabled = false;

                            // The whole list is passed, inactive rows included. The status handler
                            // maps batch positions back to the active rows only.
                            OrderPlaced(_data, "BasketOrderPlaced");

                            if (grdOrders.Headers[0]["Active"] != null)
                                grdOrders.Headers[0]["Active"].Editable = false;

                            EmbedOrderPriceEditor(false);
                        }
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "No Records To Place Order", "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// For each file row, looks up an active instrument by exchange, product and symbol. Rows
        /// without a match are logged and skipped. Each match becomes a buy order built from the
        /// instrument and the current combos, falling back to DELIVERY, MKT, GFD and the logged-in
        /// user. The method appends to `_data` without clearing it and returns true once any order
        /// is added. An exception keeps the orders added so far.
        /// </summary>
        private bool PopulateObjectData(BasketOrderInfo Orders)
        {
            bool Result = false;

            try
            {
                // The amount is read once for every row. DistributedValue is amount × weightage /
                // 100; for example, 100000 and weightage 12.5 give 12500.
                double _amount = CacheManager.CacheManager.GetDoubleValue(txtAmount.Text.Trim());

                foreach (var _o in Orders.Orders)
                {
                    InstrumentMaster _ins = GetInstrumentObject(_o.Exchange, _o.Product, _o.Symbol);

                    if (_ins != null)
                    {
                        FenbeNor.ObjectFactory.Transactional.Orders _order = new FenbeNor.ObjectFactory.Transactional.Orders();

                        _order.IsBasketOrder = true;
                        _order.ExDestination = _ins.StockItemData.ExDestination;
                        _order.DisplaySymbol = _ins.StockItemData.TradingCode;
                        _order.InstrumentGroup = _ins.StockItemData.InstrumentGroup;

                        // A BSE order with a settlor entered gets "INST". Every other case copies
                        // the box, which may be empty.
                        if (_order.ExDestination.Equals("BSE") && !string.IsNullOrEmpty(this.txtSettlorID.Text))
                        {
                            _order.SettlorID = "INST";
                        }
                        else
                            _order.SettlorID = this.txtSettlorID.Text;

                        if (cmbBasketSegment.EditValue == null)
                        {
                            _order.CashMargin = "DELIVERY";
                        }
                        else
                        {
                            _order.CashMargin = cmbBasketSegment.EditValue.ToString();
                        }

                        _order.Weightage = _o.Weightage;
                        _order.Price = 0;

                        if (cmbBasketInvestor.SelectedItem == null)
                        {
                            _order.ClientID = CacheManager.CacheManager.UserContext.UserCode.Trim();
                        }
                        else
                        {
                            _order.ClientID = cmbBasketInvestor.SelectedItem.UserCode;
                        }

                        _order.Side = "BUY";
                        if (cmbPriceType.EditValue == null)
                        {
                            _order.OrderType = "MKT";
                        }
                        else
                        {
                            _order.OrderType = cmbPriceType.EditValue.ToString();
                        }

                        _order.Product = _o.Product;
                        _order.StopPrice = 0;
                        _order.BulkOrderFlag = string.Empty;

                        _order.BrokerClientType = "1";

                        if (cmbFillType.EditValue == null)
                        {
                            _order.TimeInForce = "GFD";
                        }
                        else
                        {
                            _order.TimeInForce = cmbFillType.EditValue.ToString();
                        }

                        // The product is replaced by its API value when GetProduct knows the
                        // exchange and product pair, and otherwise keeps the file's text. The CIFF
                        // choice below tests the file's product, not the mapped one.
                        FenbenorEnum _enum = CacheManager.CacheManager.GetProduct(_order.ExDestination.Trim(), _order.Product.Trim());

                        if (_enum != null)
                        {
                            _order.Product = _enum.APIValue;
                        }

                        _order.ClientOrderID = "BAS";
                        _order.NoOfOrderLegs = 0;
                        _order.OrderLegNo = 0;

                        if (_ins != null)
                        {
                            // Only rows whose file product is "EQUITY" carry the instrument's CIFF
                            // code; all others get "NA".
                            if (_o.Product.Equals("EQUITY"))
                                _order.CiffCode = _ins.StockItemData.CIFFCode;
                            else
                                _order.CiffCode = "NA";
                            _order.Symbol = _ins.StockItemData.UniqueSymbolAPI;
                            _order.IsCurrency = _ins.StockItemData.IsCurrency;
                            _order.UniqueSymbol = _ins.StockItemData.UniqueSymbol;
                            // The order goes to the board of its instrument, as a batch upload's does.
                            _order.BoardID = _ins.StockItemData.BoardType;
                        }
                        _order.MaxFloor = 0;
                        _order.MinQty = 0;
                        _order.ExecInst = "";
                        _order.OrderCapacity = "I";

                        string dte = null;
                        // Both the expiry date and the transaction date are today's date stored as
                        // an eight-digit yyyyMMdd number.
                        dte = System.DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                        _order.ExpiryDate = long.Parse(dte);
                        _order.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                        _order.PriceViolateOverrideFlag = "N";
                        _order.MktProtectionPercent = 0;

                        dte = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                        _order.TransactionDate = long.Parse(dte);
                        _order.TransactionTime = 0;

                        // Removing the handler before adding it keeps one Order_LTPProcess handler
                        // per order. The symbol is added to the market watch only when
                        // SetUniqueSymbol accepts it.
                        if (_order.SetUniqueSymbol(_order.UniqueSymbol, _amount))
                        {
                            _order.LTPProcess -= new ScriptOperations(Order_LTPProcess);
                            _order.LTPProcess += new ScriptOperations(Order_LTPProcess);

                            if (ScriptEvent != null)
                            {
                                ScriptEvent(_order.UniqueSymbol, "MarketwatchScriptAdd");
                            }
                        }

                        _order.DistributedValue = _amount * (_order.Weightage / 100);

                        _data.Add(_order);

                        Result = true;
                    }
                    else
                    {
                        Log4FenbeNor.LogInformation(string.Format("Basket [Type : {0}, Basket : {1}] Order [Exchange : {2}, Symbol : {3}, Product : {4}, Weightage{5}] Skipped Symbol not found..",
                            cmbBasketType.Text, cmbBasketList.Text, _o.Exchange, _o.Symbol, _o.Product, _o.Weightage));
                    }
                }
                // This runs even when no row was added.
                ChangeActiveState(true);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

            return Result;
        }

        /// <summary>
        /// Copies the current combo values to every row at submit time, so combo changes made after
        /// Load still apply. A row's own price then overrides the order type. An OrderPrice of 0 or
        /// less sends a market order at price 0, while 250.5 sends a limit order at 250.5. The
        /// caller ignores the returned flag.
        /// </summary>
        private bool PopulateClientInfo()
        {
            bool Result = false;

            try
            {
                string _orderType, _marginType, _tif;
                if (cmbPriceType.EditValue == null)
                {
                    _orderType = "MKT";
                }
                else
                {
                    _orderType = cmbPriceType.EditValue.ToString();
                }
                if (cmbBasketSegment.EditValue == null)
                {
                    _marginType = "DELIVERY";
                }
                else
                {
                    _marginType = cmbBasketSegment.EditValue.ToString();
                }
                if (cmbFillType.EditValue == null)
                {
                    _tif = "GFD";
                }
                else
                {
                    _tif = cmbFillType.EditValue.ToString();
                }
                string _clientID;
                if (cmbBasketInvestor.SelectedItem == null)
                {
                    _clientID = CacheManager.CacheManager.UserContext.UserCode.Trim();
                }
                else
                {
                    _clientID = cmbBasketInvestor.SelectedItem.UserCode;
                }

                foreach (var _o in _data)
                {
                    _o.OrderType = _orderType;
                    _o.CashMargin = _marginType;
                    _o.TimeInForce = _tif;
                    _o.ClientID = _clientID;
                    if (_o.OrderPrice <= 0)
                    {
                        _o.Price = 0;
                        _o.OrderType = "MKT";
                    }
                    else
                    {
                        _o.Price = _o.OrderPrice;
                        _o.OrderType = "LMT";
                    }

                    if (_o.ExDestination.Equals("BSE") && !string.IsNullOrEmpty(this.txtSettlorID.Text))
                    {
                        _o.SettlorID = "INST";
                    }
                    else
                        _o.SettlorID = this.txtSettlorID.Text;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

            return Result;
        }

        /// <summary>
        /// Only "Remove" is forwarded, as a market-watch removal. This pairs with the add that
        /// PopulateObjectData raises; every other mode is ignored.
        /// </summary>
        private void Order_LTPProcess(string Script, string Mode)
        {
            if (Mode == "Remove")
            {
                if (ScriptEvent != null)
                {
                    ScriptEvent(Script, "MarketwatchScriptRemove");
                }
            }
        }

        /// <summary>
        /// Scans every cached instrument for a matching exchange, product and trading code with
        /// status "A". It returns the first match in the cache's enumeration order, or null when
        /// nothing matches or the scan throws. Count() followed by ElementAt runs the filter twice.
        /// </summary>
        private InstrumentMaster GetInstrumentObject(string Exchange, string Product, string Symbol)
        {
            InstrumentMaster _ins = null;
            try
            {
                var _result = CacheManager.CacheManager.GetInstrumentMaster.Values.Where(_i => _i.StockItemData.ExDestination == Exchange && _i.StockItemData.Product == Product &&
                    _i.StockItemData.TradingCode == Symbol && _i.StockItemData.Status == "A");

                if (_result != null && _result.Count() > 0)
                {
                    _ins = _result.ElementAt(0);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

            return _ins;
        }

        #endregion
    }
}
