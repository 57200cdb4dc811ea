using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using DevExpress.XtraEditors.Controls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class BasketOrder : DevExpress.XtraEditors.XtraUserControl
    {
        #region Basket List

        /// <summary>
        /// Fills the basket list with the active baskets of every active basket master and the
        /// user's own baskets. When a basket type is chosen, only that type's baskets are listed.
        /// Each entry carries its basket type, which View uses to tell a master file from a
        /// user-defined basket.
        /// </summary>
        private void CreateBasketMasterList()
        {
            try
            {
                List<BasketInfo> _baskets = new List<BasketInfo>();
                BasketMaster _selectedType = cmbBasketType.GetSelectedDataRow() as BasketMaster;

                foreach (BasketMaster _master in CacheManager.CacheManager.BaskerMasterFile.Where(m => m.Status == "Active"))
                {
                    if (_selectedType != null && _selectedType.BasketType != _master.BasketType)
                        continue;
                    foreach (BasketInfo _info in _master.BasketList.Where(b => b.Status == "Active"))
                    {
                        if (string.IsNullOrEmpty(_info.BasketType))
                            _info.BasketType = _master.BasketType;
                        _baskets.Add(_info);
                    }
                }

                if (_selectedType == null || _selectedType.BasketType.ToUpper() == AppConstants.USERDEFBASKET.ToUpper())
                {
                    foreach (string _file in CacheManager.CacheManager.GetFilesInDirectory(new DirectoryInfo(CacheManager.CacheManager.GetBasketOrderPath("")), "*.xml", false))
                    {
                        BasketInfo _info = new BasketInfo();
                        _info.BasketName = _file;
                        _info.FileName = _file + ".xml";
                        _info.BasketType = AppConstants.USERDEFBASKET;
                        _info.Status = "Active";
                        _info.FilePath = CacheManager.CacheManager.GetBasketOrderPath("");
                        _baskets.Add(_info);
                    }
                }

                cmbBasketList.Properties.Columns.Clear();
                cmbBasketList.Properties.Columns.Add(new LookUpColumnInfo("BasketName", "BasketName"));
                cmbBasketList.Properties.DataSource = _baskets;
                cmbBasketList.Properties.DisplayMember = "BasketName";
                cmbBasketList.Properties.ValueMember = "BasketName";
                cmbBasketList.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                cmbBasketList.Properties.PopupFormMinSize = new Size(10, 10);
                cmbBasketList.Properties.PopupWidth = 0;
                cmbBasketList.Properties.DropDownRows = Math.Max(1, Math.Min(_baskets.Count, AppConstants.DEFAULTPOPUPCOUNT));
                cmbBasketList.Properties.ShowFooter = false;
                cmbBasketList.Properties.ShowHeader = false;
                cmbBasketList.Properties.SearchMode = SearchMode.AutoComplete;
                cmbBasketList.Properties.AutoSearchColumnIndex = 0;
                cmbBasketList.Properties.ForceInitialize();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmbBasketType_EditValueChanged(object sender, EventArgs e)
        {
            // A new type empties the grid, so rows of one basket never stay under another.
            _data.Clear();
            CreateBasketMasterList();
        }

        private bool IsUserDefinedBasket()
        {
            BasketInfo _item = cmbBasketList.GetSelectedDataRow() as BasketInfo;
            return _item == null || _item.BasketType == null || _item.BasketType.ToUpper() == AppConstants.USERDEFBASKET.ToUpper();
        }

        #endregion

        #region Validations

        private bool ValidateLoad()
        {
            if (cmbBasketList.EditValue == null || !(cmbBasketList.GetSelectedDataRow() is BasketInfo))
            {
                CloaseProcessSpashForm();
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Select / enter the valid basket", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbBasketList.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The amount must be above zero and, for a master basket, at least its minimum amount.
        /// </summary>
        private bool ValidateAmount()
        {
            double _amount = CacheManager.CacheManager.GetDoubleValue(txtAmount.Text.Trim());
            if (_amount <= 0)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter the valid amount", "Compute", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAmount.Focus();
                return false;
            }
            if (_amount < _minStockAmount)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, string.Format("Amount should be at least {0}", _minStockAmount), "Compute", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAmount.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// A dealer places a basket for an investor, so one must be chosen; an investor's own login
        /// orders for itself.
        /// </summary>
        private bool ValidateInvestor()
        {
            if (!CacheManager.CacheManager.IsInvestor && cmbBasketInvestor.SelectedItem == null)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Select / enter the valid investor", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbBasketInvestor.Focus();
                return false;
            }
            return true;
        }

        #endregion

        #region Basket Computation

        /// <summary>
        /// Spreads the weightage of the rows left out over the active rows: each active row gets
        /// its share of the active rows' total, and that share of the amount. For example, rows of
        /// 50, 30 and 20 with the 20 row left out give 62.5 and 37.5. _totalWeightage becomes the
        /// active rows' total, which Submit checks. The row whose weightage is passed (-1 when all
        /// rows changed at once) is included, since every row is summed again.
        /// </summary>
        private void ComputeAdjustments(double ChangedWeightage)
        {
            grdOrders.BeginUpdate();
            try
            {
                double _amount = CacheManager.CacheManager.GetDoubleValue(txtAmount.Text.Trim());
                double _activeTotal = _data.Where(o => o.Active).Sum(o => o.Weightage);
                _totalWeightage = Convert.ToDecimal(_activeTotal);

                foreach (FenbeNor.ObjectFactory.Transactional.Orders _o in _data)
                {
                    if (_o.Active && _activeTotal > 0)
                    {
                        _o.AdjustedWeightage = _o.Weightage * 100 / _activeTotal;
                        _o.AdjustedDistributedValue = _amount * (_o.AdjustedWeightage / 100);
                    }
                    else
                    {
                        _o.AdjustedWeightage = 0;
                        _o.AdjustedDistributedValue = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                grdOrders.EndUpdate();
            }
        }

        private void ChangeActiveState(bool State)
        {
            _isActiveChecked = State;
            foreach (FenbeNor.ObjectFactory.Transactional.Orders _o in _data)
            {
                _o.Active = State;
            }
        }

        private int GetSelectedStocks()
        {
            return _data.Count(o => o.Active);
        }

        /// <summary>
        /// Shows the basket's limits in the info box; nothing when the basket has none.
        /// </summary>
        private void ShowStockLimit()
        {
            string _info = string.Empty;
            if (_minStockLimit > 0)
                _info = string.Format("Select at least {0} stocks", _minStockLimit);
            if (_minStockAmount > 0)
                _info += (_info.Length > 0 ? ", " : string.Empty) + string.Format("Minimum amount {0}", _minStockAmount.ToString(_sumFormat));
            lblMinStockLimit.Text = _info;
        }

        /// <summary>
        /// With Reset the amount box is emptied; otherwise it starts at the basket's minimum
        /// amount.
        /// </summary>
        private void SetStockAmount(bool Reset)
        {
            if (Reset)
                txtAmount.EditValue = string.Empty;
            else if (_minStockAmount > 0)
                txtAmount.EditValue = _minStockAmount.ToString();
        }

        #endregion

        #region Order Price

        /// <summary>
        /// Puts an in-place editor on OrderPrice so a limit price can be typed for each row, or
        /// takes it away and gives the cells their theme colours back.
        /// </summary>
        private void EmbedOrderPriceEditor(bool Embed)
        {
            Column _column = grdOrders.Headers[0]["OrderPrice"];
            if (_column == null)
                return;

            _column.Editable = Embed;
            if (Embed)
            {
                TxInPlaceEditorNumericEditor _editor = new TxInPlaceEditorNumericEditor();
                _editor.MinValue = 0;
                _editor.ForeColor = Color.Black;
                _editor.BackColor = SystemColors.Info;
                _column.Editor = _editor;
                _column.Appearance.CellForeColor = Color.Black;
                _column.Appearance.CellBackColor = Color.BurlyWood;
            }
            else
            {
                _column.Editor = null;
                _column.Appearance.CellBackColor = _backColor;
                _column.Appearance.CellForeColor = _foreColor;
            }
        }

        /// <summary>
        /// A market basket has no prices: every order price is cleared and OrderPrice is locked.
        /// Other price types keep the editor as it is.
        /// </summary>
        private void ChangeOrderPriceType(string PriceType)
        {
            if (PriceType != "MKT")
                return;

            grdOrders.BeginUpdate();
            foreach (FenbeNor.ObjectFactory.Transactional.Orders _o in _data)
            {
                _o.OrderPrice = 0;
            }
            grdOrders.EndUpdate();
            EmbedOrderPriceEditor(false);
        }

        #endregion

        #region Grid

        private void ApplyBand()
        {
            try
            {
                CacheManager.CacheManager.ApplyMergedColumn(grdOrders.Headers[0], "BasketOrderBand");
                grdOrders.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the first row when none is selected, and colours a row by its side when buy/sell
        /// colours are on.
        /// </summary>
        private void ColumnAutoAdjust(object sender, Row row)
        {
            try
            {
                if (grdOrders.Rows.Count > 0 && new List<Row>(grdOrders.Selection).Count <= 0)
                {
                    grdOrders.Rows[0].EnsureVisible();
                }

                FenbeNor.ObjectFactory.Transactional.Orders _order = row != null ? row.DataObject as FenbeNor.ObjectFactory.Transactional.Orders : null;
                if (_order != null && _order.Side != null && CacheManager.CacheManager.ApplicationSettings.EnableBuySellColor)
                {
                    row.Appearance.GradientEnabled = false;
                    row.Appearance.BackColor = _order.Side.Contains("SELL") ? CacheManager.CacheManager.ApplicationSettings.SellColor : CacheManager.CacheManager.ApplicationSettings.BuyColor;
                    row.Appearance.ForeColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("ColumnAutoAdjust :: " + ex.ToString());
            }
        }

        private void grdOrders_PaintCell(object sender, PaintCellEventArgs e)
        {
            if (e.Cell.Row != null && e.Cell.Column != null && e.Cell.Column.Id == "Action")
            {
                e.Image = Properties.Resources.fatal;
                e.Text = string.Empty;
                e.ImageSettings.Alignment = ContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Draws the column's total under the caption of the weightage, value and quantity columns.
        /// </summary>
        private void grdOrders_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                Column _column = e.Column;
                e.PaintAll();
                e.Handled = true;

                if (_column == null || !(_column.Id == "Weightage" || _column.Id == "AdjustedWeightage" || _column.Id == "DistributedValue"
                    || _column.Id == "AdjustedDistributedValue" || _column.Id == "OrderValue" || _column.Id == "OrderQty"))
                    return;

                Rectangle _bounds = e.VirtualBounds;
                _bounds.Y += (_bounds.Height / 2) - 1;
                _bounds.Height = _bounds.Height / 2;
                _bounds.Width -= 5;

                double _sum = Summary(_column);
                string _unit = _column.Id == "Weightage" || _column.Id == "AdjustedWeightage" ? "{0} %" : "{0}";
                string _text = _column.Id == "OrderQty" && CacheManager.CacheManager.ActiveLanguage != null
                    ? _sum.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat) : _sum.ToString(_sumFormat);

                using (StringFormat _format = new StringFormat())
                using (SolidBrush _brush = new SolidBrush(_column.Appearance.CaptionColor.ForeColor))
                {
                    _format.Alignment = StringAlignment.Far;
                    _format.FormatFlags = StringFormatFlags.NoWrap;
                    e.Graphics.DrawString(string.Format(_unit, _text), _summaryFont ?? Font, _brush, _bounds, _format);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The total of a numeric column over the grid's rows; negative quantities (not yet known)
        /// are left out.
        /// </summary>
        private double Summary(Column column)
        {
            double _total = 0;
            foreach (Row _row in grdOrders.Rows)
            {
                object _value = _row[column.Id] != null ? _row[column.Id].Value : null;
                if (_value is double)
                    _total += (double)_value;
                else if (_value is long && (long)_value >= 0)
                    _total += (long)_value;
            }
            return _total;
        }

        #endregion

        #region Submit

        /// <summary>
        /// Enables or disables everything that changes or reloads the basket while its orders are
        /// being placed.
        /// </summary>
        private void ActivateControls(bool State)
        {
            cmbBasketList.ThreadSafeEnableDisable(State);
            btnLoad.ThreadSafeEnableDisable(State);
            btnCompute.ThreadSafeEnableDisable(State);
            txtAmount.ThreadSafeEnableDisable(State);
            txBuySell.ThreadSafeEnableDisable(State);
            cmbPriceType.ThreadSafeEnableDisable(State);
            cmbBasketSegment.ThreadSafeEnableDisable(State);
            cmbFillType.ThreadSafeEnableDisable(State);
            cmbBasketInvestor.ThreadSafeEnableDisable(State);
        }

        /// <summary>
        /// Writes the placed basket, one line per order with its result, to the application log.
        /// </summary>
        private void LogDataToFile()
        {
            try
            {
                Log4FenbeNor.LogInformation(string.Format("Basket [{0}] completed, Amount : {1}", cmbBasketList.Text, txtAmount.Text));
                foreach (FenbeNor.ObjectFactory.Transactional.Orders _o in _data)
                {
                    Log4FenbeNor.LogInformation(string.Format("Basket [{0}] Order [Exchange : {1}, Symbol : {2}, Side : {3}, Qty : {4}, Price : {5}, Active : {6}] Status : {7} {8}",
                        cmbBasketList.Text, _o.ExDestination, _o.DisplaySymbol, _o.Side, _o.OrderQty, _o.Price, _o.Active, _o.Status, _o.StatusErrorCode));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Wait Form

        private void ShowProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
                return;
            }

            TxForm _form = this.Parent as TxForm;
            if (_form != null)
            {
                _processSplashForm = new TxSplashScreenManager(_form, typeof(TxWaitForm), false, false);
                _processSplashForm.ShowWaitForm();
            }
        }

        private void CloaseProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
                return;
            }

            if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible)
            {
                _processSplashForm.CloseWaitForm();
            }
        }

        #endregion
    }
}
