/*
 * Adds layout saving, workspace link filtering, order-entry triggers and summary labels to the
 * Positions control, which shows three Dapfor grids: a trade view, an order view and a P&L view.
 * Grid layouts are saved to and deleted from a per-workspace folder built by the cache manager,
 * with each grid's LayoutFilePath appended, and the grids' LayoutChanged flags decide when a save
 * is needed. Buy and sell actions read the first selected row, which may be a LocalPosition or a
 * PositionDetailInfo. They pass it on either through m_MenuClicked as a synthetic menu click or
 * through m_QuickOrderEntry with an instrument looked up by unique symbol. The summary methods
 * total the cached local order book and position cache and write the text to labels, moving the
 * update onto the UI thread when needed.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.Utilities;
using FenbeNor.BaseUI.Common;
using FenbeNor.Graph.Utilities;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseUI.Market
{
    /// <summary>
    /// This UserControl is for the Positions
    /// </summary>
    public partial class Positions : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Forwards to RestoreDefaultGridLayout, so callers through this name get the same
        /// null-workspace check and the same logging of errors.
        /// </summary>
        public void RestoreIDefaultGridLayout() { RestoreDefaultGridLayout(); }

        /// <summary>
        /// Forwards to SaveGridLayout, which saves only when a grid reports a layout change.
        /// </summary>
        public void SaveIGridLayout() { SaveGridLayout(); }

        /// <summary>
        /// Show grid layout menu.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            // The getter returns true, so the grid layout context menu is offered for this widget.
            get { return true; }
        }


        /// <summary>
        /// Workspace Name.
        /// </summary>
        public string WorkspaceName { get; set; }
        

        /// <summary>
        /// Saves all three grid layouts when any one of them reports a change, so the three files
        /// for a workspace are written in the same pass. With a null WorkspaceName it does nothing.
        /// Any I/O or layout exception is only logged, and each flag is left as it stood when the
        /// failure happened.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                {
                    return;
                }
                // Example: if only the order view was rearranged, the trade and P&L layouts are
                // still written again in the same pass.
                if (this.EQPositionTV.LayoutChanged || this.EQPositionOV.LayoutChanged || this.EQPositionPLV.LayoutChanged)
                {
                    // The workspace folder is created on the first save, so it exists before any
                    // layout file is written into it.
                    if (!System.IO.Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        System.IO.Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }

                    // The file path is a plain string concatenation of the workspace folder and
                    // the grid's LayoutFilePath, so LayoutFilePath must carry any separator or
                    // file name that the folder path lacks.
                    this.EQPositionTV.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionTV.LayoutFilePath);
                    // Each flag is cleared right after its own save, so a later SaveGridLayout,
                    // ResetData or CheckLayoutChange call does not treat that layout as unsaved.
                    this.EQPositionTV.LayoutChanged = false;
                    this.EQPositionOV.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionOV.LayoutFilePath);
                    this.EQPositionOV.LayoutChanged = false;
                    this.EQPositionPLV.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionPLV.LayoutFilePath);
                    this.EQPositionPLV.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Restore Default Layout
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            // Deletes the three saved layout files for the workspace, reloads the layouts through
            // RestoreLayouts and then closes the hosting dock panel. With a null WorkspaceName
            // nothing is deleted, reloaded or closed.
            try
            {
                if (WorkspaceName == null)
                {
                    return;
                }
                
                // Each file is deleted only if it exists, so a grid that never had a saved layout
                // is simply skipped.
                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionTV.LayoutFilePath))
                {
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionTV.LayoutFilePath);
                }
                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionOV.LayoutFilePath))
                {
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionOV.LayoutFilePath);
                }
                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionPLV.LayoutFilePath))
                {
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionPLV.LayoutFilePath);
                }
                // The reload runs only after all three deletes, so none of the removed files is
                // still on disk when it starts.
                RestoreLayouts();
                // The panel is closed only when the grandparent's runtime type is exactly
                // DockPanel, because GetType().Equals does not match derived types. A null Parent
                // throws here, and the exception is only logged.
                if ((this.Parent.Parent != null) && this.Parent.Parent.GetType().Equals(typeof(DockPanel)))
                {
                    (this.Parent.Parent as DockPanel).Close();
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Check layout Change
        /// </summary>
        private void CheckLayoutChange()
        {
            // Only the trade view's flag is checked here. The user is prompted. Yes saves the
            // trade view layout and clears its flag. No clears the flag and reloads the layouts
            // through RestoreLayouts.
            if (this.EQPositionTV.LayoutChanged)
            {
                string caption = "Equity Position";
                // The caption is passed by reference so the helper can replace the default title
                // with text taken from the enclosing DockPanel.
                CacheManager.CacheManager.GetParentControlText(ref caption, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Layout changed. Do you want to save the current layout", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // This check runs only after the user answers Yes. With no workspace the
                    // method returns and the flag stays set, so a later call prompts again.
                    if (WorkspaceName == null)
                    {
                        return;
                    }

                    if (!System.IO.Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        System.IO.Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }
                    this.EQPositionTV.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + this.EQPositionTV.LayoutFilePath);
                    this.EQPositionTV.LayoutChanged = false;
                    return;
                }
                this.EQPositionTV.LayoutChanged = false;
                RestoreLayouts();
            }
        }

        /// <summary>
        /// This Method Resets the data
        /// </summary>
        private void ClearDatas()
        {
            // Each request type has its own set of three lists: trade, order and P&L. The matching
            // set is emptied and bound to the same three grids, so one control serves equity,
            // debt, equity derivative, commodity and currency positions. A request type that
            // matches none of the five strings leaves the lists and bindings unchanged.
            if(m_sRequestType=="MNU_EQUITYPOSITIONS")
            {
                EQPositionTradeView.Clear();
                EQPositionOrderView.Clear();
                EQPositionPLView.Clear();
                // DataSource is assigned again after Clear, so the grid is bound to the now empty
                // list for this request type.
                this.EQPositionTV.DataSource = EQPositionTradeView;
                this.EQPositionOV.DataSource = EQPositionOrderView;
                this.EQPositionPLV.DataSource = EQPositionPLView;
            }

            if(m_sRequestType=="MNU_DEBTPOSITIONS")
            {
                DEBTPositionTradeView.Clear();
                DEBTPositionOrderView.Clear();
                DEBTPositionPLView.Clear();
                this.EQPositionTV.DataSource = DEBTPositionTradeView;
                this.EQPositionOV.DataSource = DEBTPositionOrderView;
                this.EQPositionPLV.DataSource = DEBTPositionPLView;
            }

            if(m_sRequestType=="MNU_EQUITYDERIVATIVEPOSITION")
            {
                EQDerivPositionTradeView.Clear();
                EQDerivPositionOrderView.Clear();
                EQDerivPositionPLView.Clear();
                this.EQPositionTV.DataSource = EQDerivPositionTradeView;
                this.EQPositionOV.DataSource = EQDerivPositionOrderView;
                this.EQPositionPLV.DataSource = EQDerivPositionPLView;
            }

            if(m_sRequestType=="MNU_COMMODITYDERIVATIVEPOSITION")
            {
                CommodityPositionTradeView.Clear();
                CommodityPositionOrderView.Clear();
                CommodityPositionPLView.Clear();
                this.EQPositionTV.DataSource = CommodityPositionTradeView;
                this.EQPositionOV.DataSource = CommodityPositionOrderView;
                this.EQPositionPLV.DataSource = CommodityPositionPLView;
            }

            if(m_sRequestType=="MNU_CURRENCYDERIVATIVEPOSITION")
            {
                CurrencyPositionTradeView.Clear();
                CurrencyPositionOrderView.Clear();
                CurrencyPositionPLView.Clear();
                this.EQPositionTV.DataSource = CurrencyPositionTradeView;
                this.EQPositionOV.DataSource = CurrencyPositionOrderView;
                this.EQPositionPLV.DataSource = CurrencyPositionPLView;
            }
        }

        /// <summary>
        /// Reset Data
        /// </summary>
        public void ResetData()
        {
            // Clears and rebinds the lists first. Then, if any of the three grids reports a
            // change, it saves the layouts without asking. The save still does nothing when
            // WorkspaceName is null.
            ClearDatas();

            if (this.EQPositionTV.LayoutChanged || this.EQPositionOV.LayoutChanged || this.EQPositionPLV.LayoutChanged)
            {
                string caption = "Equity Position";
                string text = null;
                CacheManager.CacheManager.GetParentControlText(ref caption, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                text = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (text == null)
                {
                    text = "Layout changed. Do you want to save the current layout";
                }
                SaveGridLayout();
            }
        }
        
        /// <summary>
        /// Acts only when the link name is set, is not "None" and equals this control's own link
        /// colour, and an instrument is given. Otherwise the existing filters stay in place.
        /// </summary>
        public void ApplySyncLinkFilter(InstrumentMaster ObjInsMaster, string LinkName)
        {
            if (!string.IsNullOrEmpty(LinkName) && LinkName != "None" && cmbLinkColor.Text == LinkName && ObjInsMaster != null)
            {
                // Each grid's filter is cleared and then replaced. The new predicate is true for
                // rows whose DisplaySymbol is null or differs from the instrument's display name.
                // The lambda captures ObjInsMaster, so every evaluation compares against that
                // instrument.
                this.EQPositionTV.Filter = null;
                this.EQPositionTV.Filter = new Dapfor.Net.Ui.Filter(row => row["DisplaySymbol"].Value == null ||
                    !row["DisplaySymbol"].Value.Equals(ObjInsMaster.StockItemData.DisplayName));

                this.EQPositionOV.Filter = null;
                this.EQPositionOV.Filter = new Dapfor.Net.Ui.Filter(row => row["DisplaySymbol"].Value == null ||
                    !row["DisplaySymbol"].Value.Equals(ObjInsMaster.StockItemData.DisplayName));

                this.EQPositionPLV.Filter = null;
                this.EQPositionPLV.Filter = new Dapfor.Net.Ui.Filter(row => row["DisplaySymbol"].Value == null ||
                    !row["DisplaySymbol"].Value.Equals(ObjInsMaster.StockItemData.DisplayName));
            }
        }


        /// <summary>
        /// InitializeControl
        /// </summary>
        public void InitializeControl()
        {
            // Restoring the investor code into the header's combo is left to the cache manager.
            // The trade view group is then shown expanded.
            CacheManager.CacheManager.ProcessRetainInvesterCode(this.positionHeader1.InvesterCombo);
            this.lcGrpTradeView.Expanded = true;
        }
        #region IPersistentWidget Members
        /// <summary>
        /// These IPersistentWidget members do nothing. The load methods ignore their arguments and
        /// the save methods return an empty string, so this widget keeps no internal layout through
        /// that interface.
        /// </summary>
        public void LoadInternalLayout(string FileName) { }
        public string SaveInternalLayout() { return string.Empty; }
        public void LoadInternalLayout(string FileName, params object[] Values) { }
        public string SaveInternalLayout(params object[] Values) { return string.Empty; }
        #endregion


        /// <summary>
        /// To get the UI Mode
        /// </summary>
        public string UIMode
        {
            get
            {
                // A plain backing-field property with no validation.
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        /// <summary>
        /// To Link the UserControl
        /// </summary>
        public string SyncLink
        {
            get
            {
                // The getter reads the link combo's text each time, so the value reflects what the
                // user picked even if the setter was never called.
                _syncLink = cmbLinkColor.Text;  
                return _syncLink;
            }
            set
            {
                // The setter stores the value and also writes it into the combo, which is the text
                // ApplySyncLinkFilter compares link names against.
                _syncLink = value;
                cmbLinkColor.Text = _syncLink;
            }
        }
        
        private void EQPositionTV_KeyUp(object sender, KeyEventArgs e)
        {
            // Plus on the numeric keypad or the main keyboard opens quick buy for the trade view's
            // selection, and minus opens quick sell. Both checks run on every key release, but a
            // key can match only one of them.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus)
            {
                InvokeQuickBuyOrderEntry(EQPositionTV);
            }
            if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
            {
                InvokeQuickSellOrderEntry(EQPositionTV);
            }
        }

        /// <summary>
        /// Raises m_MenuClicked as if a menu item named MNU_POSITION_BUYORDERENTRY had been
        /// clicked, with the first selected position in the item's Tag. Without a grid argument it
        /// falls back to the trade view, but only when that view has focus. Otherwise the selection
        /// stays null and nothing is raised.
        /// </summary>
        public void InvokeBuyOrderEntry(TxGrid grid = null)
        {
            try
            {
                if (_isBuySellAllowed && m_MenuClicked != null)
                {
                    List<Row> selection = null;

                    if (grid != null)
                    {
                        // Selection is copied into a list so the first row can be indexed. Only
                        // selection[0] is used, so when several rows are selected the first one
                        // decides.
                        selection = new List<Row>(grid.Selection);
                    }
                    else if (EQPositionTV.Focused)
                        selection = new List<Row>(EQPositionTV.Selection);
                    if (selection != null && selection.Count > 0)
                    {
                        // Two row types are handled, LocalPosition and PositionDetailInfo. A row
                        // of any other type raises nothing.
                        if (selection[0].DataObject is LocalPosition)
                        {
                            LocalPosition Position = new LocalPosition();
                            Position = selection[0].DataObject as LocalPosition;
                            if (Position != null)
                            {
                                // A new BarButtonItem is created only to carry the Name and Tag
                                // that the m_MenuClicked handler receives through
                                // ItemClickEventArgs.
                                BarButtonItem item = new BarButtonItem();
                                ItemClickEventArgs e = new ItemClickEventArgs(item, null);
                                // The name is set through e.Item, which is the item just passed to
                                // the event args.
                                e.Item.Name = "MNU_POSITION_BUYORDERENTRY";
                                e.Item.Tag = Position;
                                m_MenuClicked(this, e);
                            }
                        }
                        else if (selection[0].DataObject is PositionDetailInfo)
                        {
                            PositionDetailInfo Position = new PositionDetailInfo();
                            Position = selection[0].DataObject as PositionDetailInfo;
                            if (Position != null)
                            {
                                BarButtonItem item = new BarButtonItem();
                                ItemClickEventArgs e = new ItemClickEventArgs(item, null);
                                e.Item.Name = "MNU_POSITION_BUYORDERENTRY";
                                e.Item.Tag = Position;
                                m_MenuClicked(this, e);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Follows the same flow as InvokeBuyOrderEntry, but names the item
        /// MNU_POSITION_SELLORDERENTRY so the handler can tell it apart from the buy request.
        /// </summary>
        public void InvokeSellOrderEntry(TxGrid grid = null)
        {
            try
            {
                if (_isBuySellAllowed && m_MenuClicked != null)
                {
                    List<Row> selection = null;

                    if (grid != null)
                    {
                        selection = new List<Row>(grid.Selection);
                    }
                    else if (EQPositionTV.Focused)
                        selection = new List<Row>(EQPositionTV.Selection);

                    if (selection != null && selection.Count > 0)
                    {
                        if (selection[0].DataObject is LocalPosition)
                        {
                            LocalPosition Position = new LocalPosition();
                            Position = selection[0].DataObject as LocalPosition;
                            if (Position != null)
                            {
                                BarButtonItem item = new BarButtonItem();
                                ItemClickEventArgs e = new ItemClickEventArgs(item, null);
                                e.Item.Name = "MNU_POSITION_SELLORDERENTRY";
                                e.Item.Tag = Position;
                                m_MenuClicked(this, e);
                            }
                        }
                        else if (selection[0].DataObject is PositionDetailInfo)
                        {
                            PositionDetailInfo Position = new PositionDetailInfo();
                            Position = selection[0].DataObject as PositionDetailInfo;
                            if (Position != null)
                            {
                                BarButtonItem item = new BarButtonItem();
                                ItemClickEventArgs e = new ItemClickEventArgs(item, null);
                                e.Item.Name = "MNU_POSITION_SELLORDERENTRY";
                                e.Item.Tag = Position;
                                m_MenuClicked(this, e);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sends the first selected row to m_QuickOrderEntry with the side "BUY". The grid argument
        /// is required: a null grid fails at grid.Selection, and the exception is only logged.
        /// </summary>
        public void InvokeQuickBuyOrderEntry(TxGrid grid)
        {
            string UniqueSymbol = null;
            try
            {
                if (_isBuySellAllowed && m_QuickOrderEntry != null)
                {
                    List<Row> selection = new List<Row>(grid.Selection);
                    if (selection.Count > 0)
                    {
                        // BaseObject carries the extra order data in general-purpose fields.
                        // APITopic holds the cash/margin type and APIVersion holds the net traded
                        // quantity as text; for example, a NetTradedQty of 250 arrives as "250".
                        BaseObject positionData = new BaseObject();
                        if (selection[0].DataObject is LocalPosition)
                        {
                            UniqueSymbol = (selection[0].DataObject as LocalPosition).UniqueSymbol;
                            positionData.APITopic = (selection[0].DataObject as LocalPosition).CashMargin;
                            positionData.APIVersion = (selection[0].DataObject as LocalPosition).NetTradedQty.ToString();
                        }
                        else if (selection[0].DataObject is PositionDetailInfo)
                        {
                            UniqueSymbol = (selection[0].DataObject as PositionDetailInfo).UniqueSymbol;
                            positionData.APITopic = (selection[0].DataObject as PositionDetailInfo).CashMargin;
                            positionData.APIVersion = (selection[0].DataObject as PositionDetailInfo).NetTradedQty.ToString();
                        }
                        // The order goes for the position's investor: a local position's own, else the one
                        // the positions were asked for (ParamObject).
                        positionData.ParamObject = InvestorOf(selection[0].DataObject);
                        // A row of neither type leaves UniqueSymbol null, so nothing is raised,
                        // although ParamObject has already been set.
                        if (UniqueSymbol != null)
                        {
                            // The instrument comes from the cache manager's instrument master. If
                            // the lookup gives null, nothing is raised.
                            InstrumentMaster Instrument = CacheManager.CacheManager.GetInstrumentMaster[UniqueSymbol];
                            if (Instrument != null)
                            {
                                // The symbol passed is the instrument's own
                                // StockItemData.UniqueSymbol, not the string read from the row.
                                m_QuickOrderEntry(Instrument, "BUY", Instrument.StockItemData.UniqueSymbol, positionData);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// This matches quick buy: the row's cash/margin type and its net traded quantity are
        /// passed in the APITopic and APIVersion fields, which the sell order entry needs.
        /// </summary>
        public void InvokeQuickSellOrderEntry(TxGrid grid)
        {
            string UniqueSymbol = null;
            // This object is created before the try block, and its fields are filled the same way
            // as in quick buy.
            BaseObject localPositionData = new BaseObject();
            try
            {
                if (_isBuySellAllowed && m_QuickOrderEntry != null)
                {
                    List<Row> selection = new List<Row>(grid.Selection);
                    if (selection.Count > 0)
                    {
                        if (selection[0].DataObject is LocalPosition)
                        {
                            UniqueSymbol = (selection[0].DataObject as LocalPosition).UniqueSymbol;
                            localPositionData.APITopic = (selection[0].DataObject as LocalPosition).CashMargin;
                            localPositionData.APIVersion = (selection[0].DataObject as LocalPosition).NetTradedQty.ToString();
                        }
                        else if (selection[0].DataObject is PositionDetailInfo)
                        {
                            UniqueSymbol = (selection[0].DataObject as PositionDetailInfo).UniqueSymbol;
                            localPositionData.APITopic = (selection[0].DataObject as PositionDetailInfo).CashMargin;
                            localPositionData.APIVersion = (selection[0].DataObject as PositionDetailInfo).NetTradedQty.ToString();
                        }
                        // The order goes for the position's investor.
                        localPositionData.ParamObject = InvestorOf(selection[0].DataObject);
                        if (UniqueSymbol != null)
                        {
                            InstrumentMaster Instrument = CacheManager.CacheManager.GetInstrumentMaster[UniqueSymbol];
                            if (Instrument != null)
                            {
                                // Apart from the side string "SELL", this matches the quick buy
                                // call.
                                m_QuickOrderEntry(Instrument, "SELL", Instrument.StockItemData.UniqueSymbol, localPositionData);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the UniqueSymbol of the first selected position row. It returns null when depth
        /// is not allowed, nothing is selected, the fallback trade view lacks focus, the row is of
        /// another type, or an exception was logged.
        /// </summary>
        public string GetSelectedUID(TxGrid grid = null)
        {
            string resultUID = null;
            try
            {
                if (_isDepthAllowed)
                {
                    List<Row> selection = null;

                    if (grid != null)
                    {
                        selection = new List<Row>(grid.Selection);
                    }
                    else if (EQPositionTV.Focused)
                        selection = new List<Row>(EQPositionTV.Selection);
                    if (selection != null && selection.Count > 0)
                    {
                        if (selection[0].DataObject is LocalPosition)
                        {
                            resultUID = (selection[0].DataObject as LocalPosition).UniqueSymbol;
                        }
                        else if (selection[0].DataObject is PositionDetailInfo)
                        {
                            resultUID = (selection[0].DataObject as PositionDetailInfo).UniqueSymbol;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return resultUID;
        }

        /// <summary>
        /// To Set the Color and Format for Grid
        /// </summary>
        private void EQPositionOV_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                // Colouring runs only when the colour template enables buy/sell colours. Gradient
                // is turned off before the solid fore and back colours are set.
                if (CacheManager.CacheManager.ColorTemplate.EnableBuySellColor && e.Row != null)
                {
                    e.Row.Appearance.GradientEnabled = false;
                    // The row's data object is read as Orders. Any side string containing "SELL"
                    // gets the sell colours, and every other side, including an empty one, gets
                    // the buy colours.
                    FenbeNor.ObjectFactory.Transactional.Orders RowSide = e.Row.DataObject as Orders;
                    if (RowSide.Side.Contains("SELL"))
                    {
                        e.Row.Appearance.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorBookSellText;
                        e.Row.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorBookSellBG;
                    }
                    else
                    {
                        e.Row.Appearance.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorBookBuyText;
                        e.Row.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorBookBuyBG;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// OrderBookSummary
        /// </summary>
        /// <returns></returns>
        private BindingList<Orders> ComputeOrderSummary()
        {
            // Builds at most two summary rows from the whole local order book cache: one for
            // pending or partially executed BUY orders and one for SELL orders. It then writes an
            // overall summary line to label2 and a language-resource disclaimer to label3.
            BindingList<Orders> orderSummaryList = new BindingList<Orders>();
            try
            {
                bool buyFlag = false;
                bool sellFlag = false;
                Orders buyOrders = new Orders();
                Orders sellOrders = new Orders();
                foreach (Orders localOrders in CacheManager.CacheManager.GetLocalOrderBookCache)
                {
                    // Orders with any other status, or with a side that is not exactly BUY or
                    // SELL, are ignored. A side's flag is set only when a qualifying order for
                    // that side is found, so a side with none adds no row.
                    if ((localOrders.OrderStatus == "PENDING" || localOrders.OrderStatus == "PARTIALLY EXECUTED") && (localOrders.Side == "BUY" ||localOrders.Side == "SELL"))
                    {
                        if (localOrders.Side == "BUY")
                        {
                            // The Orders fields are used as accumulators. Lot counts orders,
                            // Volume sums order quantity, StrategyID sums remaining quantity,
                            // TotalTurnover sums executed quantity, TotalQty sums executed value
                            // and StrikePrice sums order value.
                            buyFlag = true;
                            buyOrders.Side = localOrders.Side;
                            buyOrders.Lot = buyOrders.Lot + 1;
                            buyOrders.Volume = buyOrders.Volume + localOrders.OrderQty;
                            buyOrders.StrategyID = buyOrders.StrategyID + localOrders.RemainingQty;
                            buyOrders.TotalTurnover = buyOrders.TotalTurnover + localOrders.ExecutedQty;
                            buyOrders.TotalQty = buyOrders.TotalQty + (localOrders.ExecutedQty * localOrders.Price);
                            buyOrders.StrikePrice = buyOrders.StrikePrice + (localOrders.OrderQty * localOrders.Price);
                            
                        }
                        else if (localOrders.Side == "SELL")
                        {
                            sellFlag = true;
                            sellOrders.Side = localOrders.Side;
                            sellOrders.Lot = sellOrders.Lot + 1;
                            sellOrders.Volume = sellOrders.Volume + localOrders.OrderQty;
                            sellOrders.StrategyID = sellOrders.StrategyID + localOrders.RemainingQty;
                            sellOrders.TotalTurnover = sellOrders.TotalTurnover + localOrders.ExecutedQty;
                            sellOrders.TotalQty = sellOrders.TotalQty + (localOrders.ExecutedQty * localOrders.Price);
                            sellOrders.StrikePrice = sellOrders.StrikePrice + (localOrders.OrderQty * localOrders.Price);
                        }

                    }
                }
                if (buyFlag)
                {
                    // Example: two pending buys, 100 at 10 with 40 executed and 50 at 20 with none
                    // executed, give Lot 2, Volume 150, TotalTurnover 40, TotalQty 400 and
                    // StrikePrice 2000. ProtectionPrice is then 40 / 150 * 100, about 26.67, the
                    // filled percentage for that side.
                    buyOrders.ProtectionPrice = buyOrders.ProtectionPrice + (((double)buyOrders.TotalTurnover / (double)buyOrders.Volume) * 100);
                    orderSummaryList.Add(buyOrders);
                }
                if (sellFlag)
                {
                    sellOrders.ProtectionPrice = sellOrders.ProtectionPrice + (((double)sellOrders.TotalTurnover / (double)sellOrders.Volume) * 100);
                    orderSummaryList.Add(sellOrders);
                }
                //Add Overall Row
                long totalOrders = 0;
                long totalQuantity = 0;
                long totalPendingQty = 0;
                long totalExecutedQty = 0;
                double totalExecutedValue = 0;
                double totalOrderValue = 0;
                double perFilled = 0;
                // The overall line is summed from the side rows just built, so it covers buys and
                // sells together.
                foreach (Orders order in orderSummaryList)
                {
                    totalOrders += order.Lot;
                    totalQuantity += order.Volume;
                    totalPendingQty += order.StrategyID;
                    totalExecutedQty += order.TotalTurnover;
                    totalExecutedValue += order.TotalQty;
                    totalOrderValue += order.StrikePrice;
                }
                // The guard keeps Filled at 0 when there are no qualifying orders. For example, 40
                // executed out of 150 ordered gives 26.67.
                if (totalQuantity > 0)
                {
                    perFilled = ((double)totalExecutedQty / (double)totalQuantity) * 100;
                }
                // "#,#0" prints whole numbers with group separators and "#,#0.00" prints two
                // decimals; for example, 1234567 becomes 1,234,567 in a culture that groups with
                // commas.
                string orderSummaryInfo = string.Format(
                    "Summary: Orders {0}   Quantity {1}   Pending Qty {2}   Executed Qty {3}   Executed Value {4}   Total Value {5}   Filled {6} %",
                    totalOrders.ToString("#,#0"), totalQuantity.ToString("#,#0"), totalPendingQty.ToString("#,#0"), totalExecutedQty.ToString("#,#0"),
                    totalExecutedValue.ToString("#,#0.00"), totalOrderValue.ToString("#,#0.00"), perFilled.ToString("#,#0.00"));

                // When called off the UI thread, the label updates are marshalled through Invoke,
                // which waits until the UI thread has run them.
                if (this.InvokeRequired)
                {
                    MethodInvoker method = new MethodInvoker(delegate
                    {
                        this.label2.Text = orderSummaryInfo;
                        this.label3.Text = CacheManager.CacheManager.LanguageResource.GetString("osDisclimer");
                    });
                    this.Invoke(method);
                }
                else
                {
                    this.label2.Text = orderSummaryInfo;
                    this.label3.Text = CacheManager.CacheManager.LanguageResource.GetString("osDisclimer");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // The list is returned even after an exception and holds whatever rows were added
            // before it.
            return orderSummaryList;
        }

        /// <summary>
        /// Sums buy, sell and net traded quantity and value over every position in the local
        /// position cache and writes the line to label1.
        /// </summary>
        private void ComputePositionSummary()
        {
            try
            {
                long totalBuyQty = 0;
                double totalBuyValue = 0;
                long totalSellQty = 0;
                double totalSellValue = 0;
                long totalNetQty = 0;
                double totalNetValue = 0;
                foreach (LocalPosition localPositions in CacheManager.CacheManager.GetLocalPositionCache)
                {
                    totalBuyQty += localPositions.BuyTradedQty;
                    totalBuyValue += localPositions.BuyTradedValue;
                    totalSellQty += localPositions.SellTradedQty;
                    totalSellValue += localPositions.SellTradedValue;
                    totalNetQty += localPositions.NetTradedQty;
                    totalNetValue += localPositions.NetTradedValue;
                }
                string positionSummaryInfo = string.Format(
                    "Summary: B.Exec.Qty {0}   B.Exec.Value {1}   S.Exec.Qty {2}   S.Exec.Value {3}   Net.Exec.Qty {4}   Net.Exec.Value {5}",
                    totalBuyQty.ToString("#,#0"), totalBuyValue.ToString("#,#0.00"), totalSellQty.ToString("#,#0"), totalSellValue.ToString("#,#0.00"),
                    totalNetQty.ToString("#,#0"), totalNetValue.ToString("#,#0.00"));

                // Uses the same UI-thread marshalling as ComputeOrderSummary.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        this.label1.Text = positionSummaryInfo;
                    }));
                }
                else
                {
                    this.label1.Text = positionSummaryInfo;
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The investor a position row's order goes for: a local position's own, else the one the positions were asked for.
        /// </summary>
        private object InvestorOf(object row)
        {
            // A LocalPosition returns its own ClientID. Any other row, including a
            // PositionDetailInfo, gets the ClientID of m_RequestObj when that is a
            // TranscationsQueryRequest, and null otherwise.
            if (row is LocalPosition)
                return (row as LocalPosition).ClientID;
            FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest asked = m_RequestObj as FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;
            return asked != null ? asked.ClientID : null;
        }
    }
}
