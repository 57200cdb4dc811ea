/*
 * Builds and shows the right-click context menu of the market watch grid, and keeps the shared
 * selected instrument in step with the grid selection. A right-button release on a row selects
 * that row. Rows with an instrument group, IPO rows and DUMMYLINE rows go first to
 * ContextMenuforSpot, which may show the popup itself. Otherwise MarketWatchGrid_MouseUp enables
 * items, rebuilds the per-exchange items and shows objPopupMenu. A release over empty grid space
 * disables the row actions. MarketWatchGrid_MouseDown marks this control as
 * CacheManager.ActiveMarketwatch and hides an open popup. MarketWatchGrid_SelectionChanged copies
 * a single selected row into m_SelectedItem and CacheManager.MarketWatchSelectedItem, which the
 * menu code and IsDummyRowObject then read.
 */
#pragma warning disable 1591

namespace FenbeNor.BaseUI.Common
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BaseControls.Controls;
    using CacheManager;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using Dapfor.Net.Ui;
    using FenbeNor.ObjectFactory;
    using Interfaces;
    using ObjectFactory;
    using Utilities;

    /// <summary>
    /// This class represents MarketWatch.
    /// </summary>
    public partial class MarketWatch : XtraUserControl, IMarketwatch, IPersistentWidget
    {
        /// <summary>
        /// Exposes txLayoutControl1 directly. The setter only swaps the field reference; it does
        /// not add the new control to the form or remove the old one.
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            get
            {
                return this.txLayoutControl1;
            }
            set
            {
                this.txLayoutControl1 = value;
            }
        }

        /// <summary>
        /// This method Restores the MarketWatchHeader.
        /// </summary>
        /// <param name="Filename">Xml file has the MarketWatchHeader information.</param>
        public void RestoreMarketWatchHeader(string Filename)
        {
            // The layout is applied to the layout control of marketWatchHeader1. Any exception
            // from reading or applying the file, such as a missing or malformed file, is logged
            // and swallowed, so the caller gets no signal that the restore did not happen.
            try
            {
                this.marketWatchHeader1.Layoutcontrol.RestoreLayoutFromXml(Filename);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// This method Restores the MarketWatchHeaderBookSetting.
        /// </summary>
        /// <param name="Filename">Xml file has the HeaderOrderBookSetting information.</param>
        public void RestoreMarketWatchHeaderBookSetting(string Filename)
        {
            try
            {
                // Works the same way as RestoreMarketWatchHeader, but targets the layout control
                // of headerOrderBookSettings1. Failures are likewise only logged and never reach
                // the caller.
                this.headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(Filename);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Checks the shared CacheManager.MarketWatchSelectedItem, not this control's
        /// m_SelectedItem, for the DUMMYLINE placeholder symbol. MarketWatchGrid_SelectionChanged
        /// sets that shared value just before calling this method, so there it reflects the row
        /// just selected.
        /// </summary>
        private bool IsDummyRowObject()
        {
            bool ret = false;
            try
            {
                // A null selection or null StockItemData leaves ret false, so such rows count as
                // ordinary rows rather than placeholders.
                if (CacheManager.MarketWatchSelectedItem != null && CacheManager.MarketWatchSelectedItem.StockItemData != null)
                {
                    if (CacheManager.MarketWatchSelectedItem.StockItemData.UniqueSymbol == "DUMMYLINE")
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Scans ObjSymbol in order and stops at the first entry whose symbol is DUMMYLINE. An
        /// empty list returns false.
        /// </summary>
        private bool IsDummyLineFound()
        {
            bool ret = false;
            try
            {
                // An entry whose StockItemData is null throws on the UniqueSymbol access, and the
                // catch then returns false. ret is still false at that point, because the loop
                // breaks as soon as it finds a match.
                for (int count = 0; count < ObjSymbol.Count; count++)
                {
                    if (ObjSymbol[count].StockItemData.UniqueSymbol == "DUMMYLINE")
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Counts every DUMMYLINE entry in ObjSymbol without stopping early. For example, entries
        /// [A, DUMMYLINE, B, DUMMYLINE] give 2, and an empty list gives 0.
        /// </summary>
        private int GetDummyLineCount()
        {
            int ret = 0;
            try
            {
                // If an entry throws partway through, the catch returns the count reached so far.
                // For example, [DUMMYLINE, entry with null StockItemData, DUMMYLINE] returns 1.
                for (int count = 0; count < ObjSymbol.Count; count++)
                {
                    if (ObjSymbol[count].StockItemData.UniqueSymbol == "DUMMYLINE")
                    {
                        ret++;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Only right-button releases are handled. Hit tests use e.Location in grid coordinates,
        /// while every popup is shown at MousePosition, the current cursor position in screen
        /// coordinates.
        /// </summary>
        private void MarketWatchGrid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    string themeEditorCaption = null;

                    Header header = this.MarketWatchGrid.HitTests.HeaderTest(e.Location);
                    // The selection is copied before any change, so the count below reflects the
                    // grid as it was before this click.
                    List<Row> listSelectedRows = new List<Row>(this.MarketWatchGrid.Selection);
                    // A right-click on a column header matches neither branch below, so no menu
                    // appears there.
                    if (header == null)
                    {
                        Row row = this.MarketWatchGrid.HitTests.RowTest(e.Location);

                        if (row != null)
                        {
                            // With exactly one row already selected, that selection is cleared so
                            // the clicked row replaces it. With two or more selected, the clicked
                            // row is added and the others stay selected.
                            if (listSelectedRows.Count == 1)
                            {
                                this.MarketWatchGrid.Selection.Clear();
                            }
                            row.Selected = true;
                            row.Focused = true;
                            row.EnsureVisible();

                            // All menu work is skipped while objPopupMenu is already open.
                            // MarketWatchGrid_MouseDown hides it first, so a normal click sequence
                            // reaches this point with the menu closed.
                            if (!this.objPopupMenu.Visible)
                            {
                                // m_SelectedItem is whatever MarketWatchGrid_SelectionChanged last
                                // stored. That handler returns early when more than one row is
                                // selected, so here it can still refer to an earlier single
                                // selection rather than the clicked row.
                                if (m_SelectedItem != null)
                                {
                                    // ContextMenuforSpot returns true only when it has already
                                    // shown the popup, which happens for the SPOT group, the
                                    // DUMMYLINE symbol or the IPO product; this handler then
                                    // stops. For any other group it only enables items and returns
                                    // false, so the general setup below still runs.
                                    if ((m_SelectedItem.StockItemData.InstrumentGroup != null))
                                    {
                                        bool popupShown = false;
                                        popupShown = ContextMenuforSpot(m_SelectedItem);
                                        if (popupShown)
                                        {
                                            return;
                                        }
                                    }
                                    else if (m_SelectedItem.StockItemData.Product == "IPO" || m_SelectedItem.StockItemData.UniqueSymbol == "DUMMYLINE")
                                    {
                                        bool popupShown = false;
                                        popupShown = ContextMenuforSpot(m_SelectedItem);
                                        if (popupShown)
                                        {
                                            return;
                                        }
                                    }

                                }

                                // Remove the exchange specific items if they already exist.
                                BarItem Barbtn_NseHistoricalChart = this.ObjMenuManager.Items["NSE_HISTORICALCHART"];
                                // The three per-exchange items are looked up by name and removed
                                // on each popup. The ones created below therefore match the
                                // current row's exchange. When m_SelectedItem is null, none are
                                // recreated.
                                if (Barbtn_NseHistoricalChart != null)
                                {
                                    this.ObjMenuManager.Items.Remove(Barbtn_NseHistoricalChart);
                                }

                                BarItem Barbtn_BseAbout = this.ObjMenuManager.Items["BSE_ABOUT"];
                                if (Barbtn_BseAbout != null)
                                {
                                    this.ObjMenuManager.Items.Remove(Barbtn_BseAbout);
                                }

                                BarItem Barbtn_NseAbout = this.ObjMenuManager.Items["NSE_ABOUT"];
                                if (Barbtn_NseAbout != null)
                                {
                                    this.ObjMenuManager.Items.Remove(Barbtn_NseAbout);
                                }

                                // These items may have been disabled by an earlier popup on empty
                                // space or on a SPOT or DUMMYLINE row. The items keep their
                                // Enabled state between popups, so each one is switched back on
                                // here.
                                if (m_SelectedItem != null)
                                {
                                    if (ObjMenuManager.Items["MNU_REMOVESCRIPT"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_REMOVESCRIPT"].Enabled = true;
                                    }

                                    if (ObjMenuManager.Items["MNU_MARKETDEPTH"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_MARKETDEPTH"].Enabled = true;
                                    }
                                    if (ObjMenuManager.Items["MNU_NSEBSEDEPTH"] != null)
                                    {
                                        // Enabled only for EQUITY rows whose ExDestination is NSE
                                        // or BSE. For example, a BSE row with Product FUTURES, or
                                        // an EQUITY row on any other exchange, gets it disabled.
                                        if (m_SelectedItem.StockItemData.ExDestination.Equals("NSE") || m_SelectedItem.StockItemData.ExDestination.Equals("BSE"))
                                        {
                                            if (m_SelectedItem.StockItemData.Product.Equals("EQUITY"))
                                            {
                                                ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = true;
                                            }
                                            else
                                            {
                                                ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = false;
                                            }
                                        }
                                        else
                                        {
                                            ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = false;
                                        }
                                    }

                                    // This enable is provisional. The DerivativeAllowed check
                                    // further down makes the final decision for MNU_OPTIONCHAIN.
                                    if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = true;
                                    }
                                    if (ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"].Enabled = true;
                                    }
                                    if (ObjMenuManager.Items["MNU_MARKETMOVEMENT"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_MARKETMOVEMENT"].Enabled = true;
                                    }
                                    if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = true;
                                    }
                                    if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = true;
                                    }
                                    if (ObjMenuManager.Items["MNU_PRICEGRAPH"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_PRICEGRAPH"].Enabled = true;
                                    }
                                    if (ObjMenuManager.Items["MNU_EMPTYROW"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_EMPTYROW"].Enabled = true;
                                    }

                                    // NSE rows get NSE_HISTORICALCHART and then NSE_ABOUT; BSE
                                    // rows get BSE_ABOUT; rows on other exchanges get neither.
                                    // Each new item is created through CreateBarButtonItem and
                                    // linked into objPopupMenu, using the m_HistoricalChart or
                                    // m_About text.
                                    BarButtonItem barbuttonitem = null;
                                    if (m_SelectedItem.StockItemData.ExDestination.Equals("NSE"))
                                    {
                                        barbuttonitem = this.CreateBarButtonItem("NSE_HISTORICALCHART", m_HistoricalChart, m_HistoricalChart, 106);
                                        this.objPopupMenu.ItemLinks.Add(barbuttonitem, true, m_HistoricalChart);
                                    }
                                    if (m_SelectedItem.StockItemData.ExDestination.Equals("BSE"))
                                    {
                                        barbuttonitem = this.CreateBarButtonItem("BSE_ABOUT", m_About, m_About, 96);
                                        this.objPopupMenu.ItemLinks.Add(barbuttonitem, true, m_About);
                                    }
                                    if (m_SelectedItem.StockItemData.ExDestination.Equals("NSE"))
                                    {
                                        barbuttonitem = this.CreateBarButtonItem("NSE_ABOUT", m_About, m_About, 96);
                                        this.objPopupMenu.ItemLinks.Add(barbuttonitem, true, m_About);
                                    }
                                }

                                // The caption is rebuilt on every popup, so the current _themeName
                                // always shows. If the language resource has no TITLE_THEMEEDITOR
                                // entry, the English fallback is used. For example, a theme named
                                // Blue gives "Theme Editor [Blue]".
                                themeEditorCaption = CacheManager.LanguageResource.GetString("TITLE_THEMEEDITOR");
                                if (themeEditorCaption == null) themeEditorCaption = "Theme Editor";
                                if (ObjMenuManager.Items["MNU_THEMEEDITOR"] != null)
                                {
                                    this.ObjMenuManager.Items["MNU_THEMEEDITOR"].Caption = themeEditorCaption + " [" + this._themeName + "]";
                                }

                                // This check overrides every earlier setting of MNU_OPTIONCHAIN,
                                // including the one from ContextMenuforSpot. The item stays on
                                // only when DerivativeAllowed is exactly "+"; any other value,
                                // null, or no selected row turns it off.
                                if ((m_SelectedItem != null) && m_SelectedItem.StockItemData.DerivativeAllowed == "+")
                                {
                                    if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = true;
                                    }
                                }
                                else
                                {
                                    if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = false;
                                    }
                                }

                                // The user flag is compared to "Y" after ToUpper, so "y" also
                                // counts as allowed. With the flag allowed, the MTAS items are
                                // enabled only for rows with Product EQUITY and BoardType NR. When
                                // the flag is missing or not "Y", the items are disabled and also
                                // passed to MtasMenuRemove.
                                if (CacheManager.UserContext.IsMTASAllowed != null && CacheManager.UserContext.IsMTASAllowed.ToUpper() == "Y")
                                {
                                    if (m_SelectedItem != null && (m_SelectedItem.StockItemData.Product.Equals("EQUITY") && m_SelectedItem.StockItemData.BoardType.Equals("NR")))
                                    {
                                        MtasMenuEnabled(ObjMenuManager, true);
                                    }
                                    else
                                    {
                                        MtasMenuEnabled(ObjMenuManager, false);
                                    }
                                }
                                else
                                {
                                    MtasMenuEnabled(ObjMenuManager, false);
                                    MtasMenuRemove(ObjMenuManager);
                                }

                                // This runs after all the enabling above, so for a volatile watch
                                // it has the last word. That includes MNU_REMOVESCRIPT and
                                // MNU_EMPTYROW, which were switched on earlier in this handler.
                                if (this._isVolatile)
                                {
                                    if (ObjMenuManager.Items["MNU_ADDSCRIPT"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_ADDSCRIPT"].Enabled = false;
                                    }
                                    if (ObjMenuManager.Items["MNU_INSTRUMENTADD"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_INSTRUMENTADD"].Enabled = false;
                                    }
                                    if (ObjMenuManager.Items["MNU_REMOVESCRIPT"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_REMOVESCRIPT"].Enabled = false;
                                    }
                                    if (ObjMenuManager.Items["MNU_SAVE"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_SAVE"].Enabled = false;
                                    }
                                    if (ObjMenuManager.Items["MNU_SAVEAS"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_SAVEAS"].Enabled = false;
                                    }
                                    if (ObjMenuManager.Items["MNU_EMPTYROW"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_EMPTYROW"].Enabled = false;
                                    }
                                    if (ObjMenuManager.Items["MNU_SHOWHIDEHEADER"] != null)
                                    {
                                        ObjMenuManager.Items["MNU_SHOWHIDEHEADER"].Enabled = false;
                                    }
                                }

                                // The popup appears only after every item state for this row has
                                // been set, so the menu never shows a half-updated state.
                                this.objPopupMenu.ShowPopup(MousePosition);
                            }
                        }
                        else
                        {
                            // This branch covers a release over grid space that has neither a row
                            // nor a header. Nothing here reads m_SelectedItem, so the menu state
                            // depends only on the empty hit, and every per-row action is switched
                            // off.
                            if (!this.objPopupMenu.Visible)
                            {
                                if (ObjMenuManager.Items["MNU_REMOVESCRIPT"] != null)
                                {
                                    ObjMenuManager.Items["MNU_REMOVESCRIPT"].Enabled = false;
                                }

                                if (ObjMenuManager.Items["MNU_MARKETDEPTH"] != null)
                                {
                                    ObjMenuManager.Items["MNU_MARKETDEPTH"].Enabled = false;
                                }
                                if (ObjMenuManager.Items["MNU_NSEBSEDEPTH"] != null)
                                {
                                    ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = false;
                                }
                                if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                                {
                                    ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = false;
                                }
                                if (ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"] != null)
                                {
                                    ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"].Enabled = false;
                                }
                                if (ObjMenuManager.Items["MNU_MARKETMOVEMENT"] != null)
                                {
                                    ObjMenuManager.Items["MNU_MARKETMOVEMENT"].Enabled = false;
                                }
                                if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                                {
                                    ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = false;
                                }
                                if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                                {
                                    ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = false;
                                }
                                if (ObjMenuManager.Items["MNU_PRICEGRAPH"] != null)
                                {
                                    ObjMenuManager.Items["MNU_PRICEGRAPH"].Enabled = false;
                                }
                                if (ObjMenuManager.Items["MNU_EMPTYROW"] != null)
                                {
                                    ObjMenuManager.Items["MNU_EMPTYROW"].Enabled = false;
                                }

                                // Disable chart items while right clicking on blank rows.
                                if (ObjMenuManager.Items["MNU_MTAS_HISTORICALCHART"] != null)
                                {
                                    ObjMenuManager.Items["MNU_MTAS_HISTORICALCHART"].Enabled = false;
                                }

                                if (ObjMenuManager.Items["MNU_MTAS_STREAMCHART"] != null)
                                {
                                    ObjMenuManager.Items["MNU_MTAS_STREAMCHART"].Enabled = false;
                                }

                                if (ObjMenuManager.Items["MNU_MTAS_STOCK_VS_INDEX"] != null)
                                {
                                    ObjMenuManager.Items["MNU_MTAS_STOCK_VS_INDEX"].Enabled = false;
                                }

                                // The same caption rule as the row branch applies here, so the
                                // theme name stays current whether or not a row was clicked.
                                themeEditorCaption = CacheManager.LanguageResource.GetString("TITLE_THEMEEDITOR");
                                if (themeEditorCaption == null) themeEditorCaption = "Theme Editor";
                                if (ObjMenuManager.Items["MNU_THEMEEDITOR"] != null)
                                {
                                    this.ObjMenuManager.Items["MNU_THEMEEDITOR"].Caption = themeEditorCaption + " [" + this._themeName + "]";
                                }

                                // Unlike the row branch, this path does not remove or recreate the
                                // per-exchange items, and it does not apply the _isVolatile or
                                // MTAS-permission steps.
                                this.objPopupMenu.ShowPopup(MousePosition);
                            }
                        }

                        row = null;
                    }
                    header = null;
                    listSelectedRows = null;
                }
            }
            catch (Exception e1)
            {
                // An exception at any step is logged and ends the handler. Depending on where it
                // happened, no popup may appear, and some items may keep the states set before the
                // failure.
                Log4FenbeNor.LogError(e1.ToString());
            }
        }

        /// <summary>
        /// Method to handle contextmenu for SPOT/Dummy/IPO rows
        /// </summary>
        /// <param name="m_SelectedItem">A <see cref="InstrumentMaster"/> that specifies the Stock object.</param>
        /// <returns>boolean response</returns>
        private bool ContextMenuforSpot(InstrumentMaster m_SelectedItem)
        {
            // The parameter has the same name as the m_SelectedItem field and hides it inside this
            // method. A null argument changes nothing and returns false. The result tells
            // MarketWatchGrid_MouseUp whether the popup is already on screen.
            bool popupShown = false;
            try
            {
                if (m_SelectedItem != null)
                {
                    // These two items follow _isVolatile for every non-null row. When this method
                    // shows the popup, the caller returns before its own volatile block, so this
                    // is the only place that enforces it for these rows.
                    if (ObjMenuManager.Items["MNU_REMOVESCRIPT"] != null)
                    {
                        ObjMenuManager.Items["MNU_REMOVESCRIPT"].Enabled = !this._isVolatile;
                    }
                    if (ObjMenuManager.Items["MNU_EMPTYROW"] != null)
                    {
                        ObjMenuManager.Items["MNU_EMPTYROW"].Enabled = !this._isVolatile;
                    }
                    // SPOT rows and DUMMYLINE rows lose every instrument action. The per-exchange
                    // items checked here are the ones left by the previous popup, because the
                    // caller removes and recreates them only after this method returns false.
                    // Disabling them keeps an action meant for another row from being chosen here.
                    if (m_SelectedItem.StockItemData.InstrumentGroup == "SPOT" || m_SelectedItem.StockItemData.UniqueSymbol == "DUMMYLINE")
                    {
                        if (ObjMenuManager.Items["MNU_MARKETDEPTH"] != null)
                        {
                            ObjMenuManager.Items["MNU_MARKETDEPTH"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_NSEBSEDEPTH"] != null)
                        {
                            ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                        {
                            ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"] != null)
                        {
                            ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_MARKETMOVEMENT"] != null)
                        {
                            ObjMenuManager.Items["MNU_MARKETMOVEMENT"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                        {
                            ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                        {
                            ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_PRICEGRAPH"] != null)
                        {
                            ObjMenuManager.Items["MNU_PRICEGRAPH"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["NSE_HISTORICALCHART"] != null)
                        {
                            ObjMenuManager.Items["NSE_HISTORICALCHART"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["NSE_ABOUT"] != null)
                        {
                            ObjMenuManager.Items["NSE_ABOUT"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["BSE_ABOUT"] != null)
                        {
                            ObjMenuManager.Items["BSE_ABOUT"].Enabled = false;
                        }
                        // Showing the popup here skips the caller's theme caption, option-chain
                        // and MTAS steps, so those items keep the state from the previous popup.
                        objPopupMenu.ShowPopup(MousePosition);
                        popupShown = true;
                    }
                    else if (m_SelectedItem.StockItemData.Product == "IPO")
                    {
                        if (ObjMenuManager.Items["MNU_MARKETDEPTH"] != null)
                        {
                            ObjMenuManager.Items["MNU_MARKETDEPTH"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                        {
                            ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["MNU_NSEBSEDEPTH"] != null)
                        {
                            ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                        {
                            ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"] != null)
                        {
                            ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"].Enabled = false;
                        }

                        if (ObjMenuManager.Items["MNU_MARKETMOVEMENT"] != null)
                        {
                            ObjMenuManager.Items["MNU_MARKETMOVEMENT"].Enabled = false;
                        }

                        if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                        {
                            ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["MNU_PRICEGRAPH"] != null)
                        {
                            ObjMenuManager.Items["MNU_PRICEGRAPH"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["NSE_HISTORICALCHART"] != null)
                        {
                            ObjMenuManager.Items["NSE_HISTORICALCHART"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["NSE_ABOUT"] != null)
                        {
                            ObjMenuManager.Items["NSE_ABOUT"].Enabled = false;
                        }
                        if (ObjMenuManager.Items["BSE_ABOUT"] != null)
                        {
                            ObjMenuManager.Items["BSE_ABOUT"].Enabled = false;
                        }
                        objPopupMenu.ShowPopup(MousePosition);
                        popupShown = true;
                    }
                    else
                    {
                        // Any other row with an instrument group gets every action enabled. The
                        // method then returns false, and MarketWatchGrid_MouseUp continues by
                        // rebuilding the per-exchange items and applying its option-chain, MTAS
                        // and _isVolatile rules on top of these states.
                        if (ObjMenuManager.Items["MNU_MARKETDEPTH"] != null)
                        {
                            ObjMenuManager.Items["MNU_MARKETDEPTH"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["MNU_NSEBSEDEPTH"] != null)
                        {
                            ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                        {
                            ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"] != null)
                        {
                            ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"].Enabled = true;
                        }

                        if (ObjMenuManager.Items["MNU_MARKETMOVEMENT"] != null)
                        {
                            ObjMenuManager.Items["MNU_MARKETMOVEMENT"].Enabled = true;
                        }

                        if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                        {
                            ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                        {
                            ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["MNU_PRICEGRAPH"] != null)
                        {
                            ObjMenuManager.Items["MNU_PRICEGRAPH"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["NSE_HISTORICALCHART"] != null)
                        {
                            ObjMenuManager.Items["NSE_HISTORICALCHART"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["NSE_ABOUT"] != null)
                        {
                            ObjMenuManager.Items["NSE_ABOUT"].Enabled = true;
                        }
                        if (ObjMenuManager.Items["BSE_ABOUT"] != null)
                        {
                            ObjMenuManager.Items["BSE_ABOUT"].Enabled = true;
                        }

                        popupShown = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // If an exception occurs after ShowPopup, the value returned is true. Otherwise an
            // exception returns false, and the caller goes on to build the menu itself.
            return popupShown;
        }

        /// <summary>
        /// A mouse-down in this grid makes this control the shared active market watch. The open
        /// popup is hidden so that the MouseUp that follows, which skips all work while
        /// objPopupMenu is visible, can build a fresh menu.
        /// </summary>
        private void MarketWatchGrid_MouseDown(object sender, MouseEventArgs e)
        {
            CacheManager.ActiveMarketwatch = this;
            if (this.objPopupMenu.Visible)
            {
                this.objPopupMenu.HidePopup();
            }
        }

        private void MarketWatchGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                // During multi-selection, neither the callback nor any shared state is updated.
                // m_SelectedItem, intRowSelected and CacheManager.MarketWatchSelectedItem keep the
                // last single-selected row.
                if (this.MarketWatchGrid.Selection.Count > 1)
                {
                    return;
                }

                // The _selectionChanged callback runs before the shared selection is updated. Whoever receives it
                // still sees the previous CacheManager.MarketWatchSelectedItem at that point.
                if (this._selectionChanged != null)
                {
                    // For fixing the Market Depth window hanging problem.
                    this._selectionChanged(sender, e);
                }
                // VisibleIndex is the row's position among the grid's visible rows, not its index
                // in ObjSymbol.
                this.intRowSelected = e.Row.VisibleIndex;
                this.ObjGridSelected = e.Row;
                // The cast throws for a data object that is not an InstrumentMaster, which the
                // catch logs. A null data object casts to null, so the shared selection becomes
                // null.
                CacheManager.MarketWatchSelectedItem = (InstrumentMaster)this.ObjGridSelected.DataObject;
                CacheManager.ActiveMarketwatch = this;
                this.m_SelectedItem =(InstrumentMaster)this.ObjGridSelected.DataObject;
                // With a null instrument, the link-window and order-entry updates are skipped, but
                // the buy and sell buttons are still updated below.
                if (this.m_SelectedItem != null)
                {
                    // _linkWindow is raised only when a link-window value is chosen in the header. It
                    // receives that selection's display text.
                    if (this._linkWindow != null && marketWatchHeader1.LinkWindows.EditValue != null)
                    {
                        this._linkWindow(this.m_SelectedItem, this.marketWatchHeader1.LinkWindows.Text);
                    }
                    // The order entry panel is refilled for the new row only while it is visible,
                    // using its current Side. The header info is set from the same side, and focus
                    // is then moved back to the grid.
                    if (this.orderEntry1.Visible)
                    {
                        this.orderEntry1.FillOrderEntry(this.m_SelectedItem);
                        this.SetHeaderInfo(this.m_SelectedItem, this.orderEntry1.Side);
                        this.MarketWatchGrid.Focus();
                    }
                }

                // IsDummyRowObject reads the shared item set just above, so this reflects the row
                // just selected. The DUMMYLINE placeholder disables buy and sell. Every other row,
                // including one with a null data object, enables them.
                if (IsDummyRowObject())
                {
                    if (this.marketWatchHeader1.BuyButton != null)
                    {
                        this.marketWatchHeader1.BuyButton.ThreadSafeEnableDisable(false);
                    }
                    if (this.marketWatchHeader1.SellButton != null)
                    {
                        this.marketWatchHeader1.SellButton.ThreadSafeEnableDisable(false);
                    }
                }
                else
                {
                    if (this.marketWatchHeader1.BuyButton != null)
                    {
                        this.marketWatchHeader1.BuyButton.ThreadSafeEnableDisable(true);
                    }
                    if (this.marketWatchHeader1.SellButton != null)
                    {
                        this.marketWatchHeader1.SellButton.ThreadSafeEnableDisable(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception here is logged, and the steps after it are skipped. For example,
                // if e.Row is null, nothing past the callback runs, and the buy and sell buttons
                // keep their previous state.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
#pragma warning restore 1591
