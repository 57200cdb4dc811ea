/*
 * Restores the saved grid layouts and settings for a position screen, styles its action columns,
 * and draws column totals beneath the trade grid's captions. RestoreLayouts branches on the
 * RequestType string: it restores up to three grids (EQPositionTV for trades, EQPositionOV for
 * orders, EQPositionPLV for P&L), then calls LoadGridSettings and restyles or hides columns. The
 * settings fields m_GridSettingMaster and _gridSettingMasterPLView are set before LoadGridSettings
 * is called and set back to null in a finally block, so they hold values only while RestoreLayouts
 * runs. When the trade grid paints a caption, EQPositionTV_PaintColumnCaption sums that column
 * through GetTradeSummary and draws the total under the caption text.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using FenbeNor.BaseUI.Common;
using FenbeNor.DataLayer;
using Dapfor.Net.Ui;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using FenbeNor.UIFocusHelper;
using FenbeNor.VersionControler;
using FenbeNor.Interfaces;

namespace FenbeNor.BaseUI.Market
{
    public partial class Positions : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Link-colour change removes any row filter from all three grids, for example one set by
        /// CreateFilter. Each grid is then refreshed so that rows it hid earlier are shown again.
        /// </summary>
        private void cmbLinkColor_EditValueChanged(object sender, EventArgs e)
        {
            // The filters are set to null on all three grids first, and the grids are refreshed
            // after that, so each refresh runs with no filter in place.
            this.EQPositionTV.Filter = null;
            this.EQPositionOV.Filter = null;
            this.EQPositionPLV.Filter = null;

            this.EQPositionTV.FilterRefresh();
            this.EQPositionOV.FilterRefresh();
            this.EQPositionPLV.FilterRefresh();
        }

        /// <summary>
        /// Data is cleared only when no investor is selected in the header combo. When an investor
        /// is selected, this handler does nothing.
        /// </summary>
        private void positionHeader1_RefreshButtonClicked(object sender, EventArgs e)
        {
            if (positionHeader1.InvesterCombo.EditValue == null)
                ClearDatas();
        }


        private void GetInvestorCombo_EditValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces the grid's filter with a predicate on the ClientID cell. The predicate returns
        /// false for rows whose ClientID value equals val (compared with object.Equals, so a null
        /// val matches a null value). It returns true for every other row, including null rows and
        /// rows with no ClientID cell. Dapfor treats a true result as filtered out, so only that
        /// client's rows stay visible.
        /// </summary>
        public void CreateFilter(TxGrid grid, object val)
        {
            grid.Filter = new Dapfor.Net.Ui.Filter(row =>
            {
                if (null != row && null != row["ClientID"] && object.Equals(row["ClientID"].Value, val))
                {
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// Restores layouts for the screen chosen by RequestType. The trade and order summary
        /// screens rebind data sources here; the equity, debt, FNO, commodity and currency screens
        /// clear their views, restore layouts, load settings and style columns. Any exception is
        /// logged, and the remaining steps of that branch are skipped.
        /// </summary>
        private void RestoreLayouts()
        {
            // The finally block always nulls both grid-setting fields, whether the method
            // succeeds, throws or matches no branch.
            try
            {
                // Nothing is restored unless the English resource file exists under the startup
                // folder's CFG\Language directory. If that file is missing, the method only runs
                // its finally block.
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {
                    string FName = null;
                    // Trade position screen. The data source is detached before the layout is
                    // restored and bound again afterwards, so the layout and settings are applied
                    // to an unbound grid.
                    if (this.RequestType == "MNU_TRADEPOSITION")
                    {
                        EQPositionTV.DataSource = null;
                        FName = CacheManager.CacheManager.GetLayoutFileName("LocalPositionFull.xml");
                        // Grid settings and the merged-column setup run only when the saved layout
                        // file exists. The cache is rebound in either case.
                        if (File.Exists(FName))
                        {
                            EQPositionTV.RestoreLayout(FName);
                            CacheManager.CacheManager.ApplyGridSettings(EQPositionTV, "LocalTradePostion");
                            CreateLocalTrdPositionMergeColumnFull();
                        }
                        EQPositionTV.DataSource = CacheManager.CacheManager.GetLocalPositionCache;
                        // For investor users, the header's investor button click is performed once
                        // the grid has data again.
                        if (FenbeNor.CacheManager.CacheManager.IsInvestor)
                            positionHeader1.PerformInverstorButtonClick();
                    }
                    // Equity screen. The three views are cleared before any layout is restored.
                    if (RequestType == "MNU_EQUITYPOSITIONS")
                    {
                        this.EQPositionTradeView.Clear();
                        this.EQPositionOrderView.Clear();
                        this.EQPositionPLView.Clear();

                        // Both settings fields get the settings stored under the trade-view key,
                        // and LoadGridSettings is called only after they are set.
                        m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("EquityPosition_TradeView");
                        _gridSettingMasterPLView = FenbeNor.CacheManager.CacheManager.GetGridSettings("EquityPosition_TradeView");

                        // Each layout is restored only if its file exists. A missing file leaves
                        // that grid's current layout in place.
                        FName = CacheManager.CacheManager.GetLayoutFileName("EquityPosition_TradeView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionTV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("EquityPosition_OrderView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionOV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("EquityPosition_PLView.xml");
                        // This existence check uses a fixed path under the startup folder's
                        // CFG\Layout directory, while the restore reads FName from
                        // GetLayoutFileName. The P&L layout is restored only when the fixed path
                        // exists.
                        if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\EquityPosition_PLView.xml"))
                        {
                            EQPositionPLV.RestoreLayout(FName);
                        }

                        // The column styling below runs after LoadGridSettings, so it takes
                        // precedence over whatever the loaded settings assigned to these columns.
                        this.LoadGridSettings();

                        // Setting the fonts an styles to the text
                        Dapfor.Net.Ui.Header hdrTradeView = EQPositionTV.Headers[0];
                        // Both fonts take their size from CTOD's current cell font, and they are
                        // built before CTOD's font is replaced below. For example, a 9 pt Tahoma
                        // cell font gives a 9 pt Tahoma bold-underlined fnt and a 9 pt bold
                        // Wingdings font.
                        Font fnt = new Font(hdrTradeView["CTOD"].Appearance.CellFont.Name, hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold | FontStyle.Underline);
                        Font _wingdingsFont = new Font("Wingdings", hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold);

                        // Setting the Style and font to CTOD column
                        hdrTradeView["CTOD"].Appearance.CellFont = fnt;
                        hdrTradeView["CTOD"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // Setting the Style and font to SquareOff column
                        hdrTradeView["SquareOff"].Appearance.CellFont = fnt;
                        hdrTradeView["SquareOff"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // The Check column uses the Wingdings font built above, so its cell text
                        // is drawn as Wingdings glyphs.
                        hdrTradeView["Check"].Appearance.CellFont = _wingdingsFont;
                        hdrTradeView["Check"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        hdrTradeView["PositionType"].Appearance.CellFont = fnt;
                        hdrTradeView["PositionType"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // For MM dealers, the four styled trade columns are hidden. Their fonts
                        // and alignment are still set first.
                        if (FenbeNor.CacheManager.CacheManager.IsMMDealer)
                        {
                            hdrTradeView["CTOD"].Visible = false;
                            hdrTradeView["SquareOff"].Visible = false;
                            hdrTradeView["Check"].Visible = false;
                            hdrTradeView["PositionType"].Visible = false;
                        }

                        // Setting the fonts and styles to the OrderView grid.
                        Dapfor.Net.Ui.Header hdrOrderView = EQPositionOV.Headers[0];
                        // Cancel is forced visible even if the restored layout hid it. The next
                        // test then hides it again for MM dealers, so this order must be kept.
                        hdrOrderView["Cancel"].Appearance.CellFont = fnt;
                        hdrOrderView["Cancel"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                        hdrOrderView["Cancel"].Visible = true;

                        if (FenbeNor.CacheManager.CacheManager.IsMMDealer)
                            hdrOrderView["Cancel"].Visible = false;
                        this.PrepareEQPossitionBand();
                    }

                    // Debt screen. Its layouts are restored into the same three grids the equity
                    // branch uses.
                    if (RequestType == "MNU_DEBTPOSITIONS")
                    {
                        DEBTPositionTradeView.Clear();
                        DEBTPositionOrderView.Clear();
                        DEBTPositionPLView.Clear();

                        // Both settings fields are read under one key, and this key ends in
                        // ".xml", unlike the keys in the other branches.
                        m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("DebtPosition_TradeView.xml");
                        _gridSettingMasterPLView = FenbeNor.CacheManager.CacheManager.GetGridSettings("DebtPosition_TradeView.xml");

                        FName = CacheManager.CacheManager.GetLayoutFileName("DebtPosition_TradeView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionTV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("DebtPosition_OrderView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionOV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("DebtPosition_PLView.xml");
                        // As in the equity branch, the P&L restore depends on a fixed path under
                        // CFG\Layout rather than on FName.
                        if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\DebtPosition_PLView.xml"))
                        {
                            EQPositionPLV.RestoreLayout(FName);
                        }
                        this.LoadGridSettings();

                        // Setting the fonts an styles to the text
                        Dapfor.Net.Ui.Header hdrTradeView = EQPositionTV.Headers[0];
                        // The fonts are rebuilt from CTOD's cell font as it stands after this
                        // branch's restore and settings load.
                        Font fnt = new Font(hdrTradeView["CTOD"].Appearance.CellFont.Name, hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold | FontStyle.Underline);
                        Font _wingdingsFont = new Font("Wingdings", hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold);

                        // Setting the Style and font to CTOD column
                        hdrTradeView["CTOD"].Appearance.CellFont = fnt;
                        hdrTradeView["CTOD"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // Setting the Style and font to SquareOff column
                        hdrTradeView["SquareOff"].Appearance.CellFont = fnt;
                        hdrTradeView["SquareOff"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        hdrTradeView["Check"].Appearance.CellFont = _wingdingsFont;
                        hdrTradeView["Check"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        hdrTradeView["PositionType"].Appearance.CellFont = fnt;
                        hdrTradeView["PositionType"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


                        // Setting the fonts and styles to the OrderView grid.
                        Dapfor.Net.Ui.Header hdrOrderView = EQPositionOV.Headers[0];
                        hdrOrderView["Cancel"].Appearance.CellFont = fnt;
                        hdrOrderView["Cancel"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                        // In this branch, Cancel and the trade columns stay visible for every user
                        // type, because there is no MM-dealer test.
                        hdrOrderView["Cancel"].Visible = true;

                        PrepareDTPossitionBand();

                        // The caption panel height is scaled from the caption font size. For
                        // example, 8.25 pt × 5.5 = 45.375, which the int cast truncates to 45
                        // pixels. It is left unchanged when the first header is null.
                        Header hdr = this.EQPositionTV.Headers[0];
                        if (hdr != null)
                        {
                            hdr.ColumnPanelHeight = (int)(hdr.Appearance.ColumnCaptionFont.SizeInPoints * 5.5);
                        }

                    }
                    // FNO screen. It works like the equity branch, but the trade and P&L settings
                    // come from separate keys, and each layout restore checks the same FName it
                    // reads.
                    if(RequestType ==  "MNU_EQUITYDERIVATIVEPOSITION")
                    {
                        this.EQDerivPositionTradeView.Clear();
                        this.EQDerivPositionOrderView.Clear();
                        this.EQDerivPositionPLView.Clear();

                        // The trade-view and P&L-view settings are loaded under their own keys, so
                        // the two grids can keep different settings.
                        m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("FNOPosition_TradeView");
                        _gridSettingMasterPLView = FenbeNor.CacheManager.CacheManager.GetGridSettings("FNOPosition_PLView");

                        FName = CacheManager.CacheManager.GetLayoutFileName("FNOPosition_TradeView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionTV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("FNOPosition_OrderView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionOV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("FNOPosition_PLView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionPLV.RestoreLayout(FName);
                        }
                        this.LoadGridSettings();

                        // Setting the fonts an styles to the text
                        Dapfor.Net.Ui.Header hdrTradeView = EQPositionTV.Headers[0];
                        // Same font derivation as the equity branch: bold and underlined from
                        // CTOD's font, and Wingdings at the same size.
                        Font fnt = new Font(hdrTradeView["CTOD"].Appearance.CellFont.Name, hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold | FontStyle.Underline);
                        Font _wingdingsFont = new Font("Wingdings", hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold);
                        
                        // Setting the Style and font to CTOD column
                        hdrTradeView["CTOD"].Appearance.CellFont = fnt;
                        hdrTradeView["CTOD"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // Setting the Style and font to SquareOff column
                        hdrTradeView["SquareOff"].Appearance.CellFont = fnt;
                        hdrTradeView["SquareOff"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        hdrTradeView["Check"].Appearance.CellFont = _wingdingsFont;
                        hdrTradeView["Check"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        hdrTradeView["PositionType"].Appearance.CellFont = fnt;
                        hdrTradeView["PositionType"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;


                        // Setting the fonts and styles to the OrderView grid.
                        Dapfor.Net.Ui.Header hdrOrderView = EQPositionOV.Headers[0];
                        hdrOrderView["Cancel"].Appearance.CellFont = fnt;
                        hdrOrderView["Cancel"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                        // No MM-dealer test follows, so Cancel stays visible for every user on
                        // this screen.
                        hdrOrderView["Cancel"].Visible = true;
                        PrepareFNOPossitionBand();
                    }
                    // Commodity screen. Its layout files use the "CommPosition" prefix, while its
                    // settings keys use "CommodityPosition".
                    if (RequestType == "MNU_COMMODITYDERIVATIVEPOSITION")
                    {
                        this.CommodityPositionTradeView.Clear();
                        this.CommodityPositionOrderView.Clear();
                        this.CommodityPositionPLView.Clear();
                        // These are assigned right after the views are cleared and before
                        // LoadGridSettings runs further down.
                        m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("CommodityPosition_TradeView");
                        _gridSettingMasterPLView = FenbeNor.CacheManager.CacheManager.GetGridSettings("CommodityPosition_PLView");
                        FName = CacheManager.CacheManager.GetLayoutFileName("CommPosition_TradeView.xml");

                        if (File.Exists(FName))
                        {
                            EQPositionTV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("CommPosition_OrderView.xml");

                        if (File.Exists(FName))
                        {
                            EQPositionOV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("CommPosition_PLView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionPLV.RestoreLayout(FName);
                        }

                        this.LoadGridSettings();

                        // Setting the fonts an styles to the text
                        Dapfor.Net.Ui.Header hdrTradeView = EQPositionTV.Headers[0];
                        // The fonts are derived from the CTOD column after the restored layout and
                        // loaded settings have been applied.
                        Font fnt = new Font(hdrTradeView["CTOD"].Appearance.CellFont.Name, hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold | FontStyle.Underline);
                        Font _wingdingsFont = new Font("Wingdings", hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold);
                        
                        // Setting the Style and font to CTOD column
                        hdrTradeView["CTOD"].Appearance.CellFont = fnt;
                        hdrTradeView["CTOD"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // Setting the Style and font to SquareOff column
                        hdrTradeView["SquareOff"].Appearance.CellFont = fnt;
                        hdrTradeView["SquareOff"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // Unlike the equity, debt and FNO branches, this branch leaves the
                        // PositionType column's font and alignment unchanged.
                        hdrTradeView["Check"].Appearance.CellFont = _wingdingsFont;
                        hdrTradeView["Check"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // Setting the fonts and styles to the OrderView grid.
                        Dapfor.Net.Ui.Header hdrOrderView = EQPositionOV.Headers[0];
                        hdrOrderView["Cancel"].Appearance.CellFont = fnt;
                        hdrOrderView["Cancel"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                        hdrOrderView["Cancel"].Visible = true;
                        PrepareCOMMPossitionBand();
                    }
                    // Currency screen. The order-summary tests below are chained to this one with
                    // else, so they are checked only when RequestType is not the currency value.
                    if (this.RequestType == "MNU_CURRENCYDERIVATIVEPOSITION")
                    {
                        this.CurrencyPositionTradeView.Clear();
                        this.CurrencyPositionOrderView.Clear();
                        this.CurrencyPositionPLView.Clear();

                        m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("CurrencyPosition_TradeView");
                        _gridSettingMasterPLView = FenbeNor.CacheManager.CacheManager.GetGridSettings("CurrencyPosition_PLView");

                        // Layout files use the "CurrPosition" prefix, while settings keys use
                        // "CurrencyPosition".
                        FName = CacheManager.CacheManager.GetLayoutFileName("CurrPosition_TradeView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionTV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("CurrPosition_OrderView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionOV.RestoreLayout(FName);
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("CurrPosition_PLView.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionPLV.RestoreLayout(FName);
                        }
                        LoadGridSettings();

                        // Setting the fonts an styles to the text
                        Dapfor.Net.Ui.Header hdrTradeView = EQPositionTV.Headers[0];
                        // As in the other branches, the fonts come from CTOD's font before it is
                        // overwritten.
                        Font fnt = new Font(hdrTradeView["CTOD"].Appearance.CellFont.Name, hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold | FontStyle.Underline);
                        Font _wingdingsFont = new Font("Wingdings", hdrTradeView["CTOD"].Appearance.CellFont.SizeInPoints, FontStyle.Bold);

                        // Setting the Style and font to CTOD column
                        hdrTradeView["CTOD"].Appearance.CellFont = fnt;
                        hdrTradeView["CTOD"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // Setting the Style and font to SquareOff column
                        hdrTradeView["SquareOff"].Appearance.CellFont = fnt;
                        hdrTradeView["SquareOff"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        hdrTradeView["Check"].Appearance.CellFont = _wingdingsFont;
                        hdrTradeView["Check"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

                        // Setting the fonts and styles to the OrderView grid.
                        Dapfor.Net.Ui.Header hdrOrderView = EQPositionOV.Headers[0];
                        hdrOrderView["Cancel"].Appearance.CellFont = fnt;
                        hdrOrderView["Cancel"].Appearance.CellTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                        // Cancel is made visible for all users here. This branch hides none of the
                        // action columns.
                        hdrOrderView["Cancel"].Visible = true;
                        PrepareCurrPossitionBand();
                    }
                    else if (RequestType == "MNU_ORDERSUMMARY")
                    {
                        // Order summary screen. Grid settings are applied only when the matching
                        // layout file exists, but both data sources are assigned in any case.
                        FName = CacheManager.CacheManager.GetLayoutFileName("LocalPositionFull_OrderPositionSummary.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionTV.RestoreLayout(FName);
                            CacheManager.CacheManager.ApplyGridSettings(EQPositionTV, "LocalOrderPositionSummary");
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("LocalOrderSummary.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionOV.RestoreLayout(FName);
                            CacheManager.CacheManager.ApplyGridSettings(EQPositionOV, "LocalOrderSummary");
                        }
                        // The trade grid is bound to the local position cache, and the order grid
                        // to the result of ComputeOrderSummary. ComputePositionSummary is called
                        // only after both grids are bound.
                        EQPositionTV.DataSource = CacheManager.CacheManager.GetLocalPositionCache;
                        EQPositionOV.DataSource = ComputeOrderSummary();

                        ComputePositionSummary();

                    }
                    else if (RequestType == "MNU_ORDERSUMMARY_INV")
                    {
                        // Investor variant of the order summary. Its trade-grid layout and
                        // settings come from the investor-summary names, and it shares the
                        // order-summary layout with the branch above.
                        FName = CacheManager.CacheManager.GetLayoutFileName("LocalPositionFull_OrderPositionInvSummary.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionTV.RestoreLayout(FName);
                            CacheManager.CacheManager.ApplyGridSettings(EQPositionTV, "LocalOrderPositionInvSummary");
                        }
                        FName = CacheManager.CacheManager.GetLayoutFileName("LocalOrderSummary.xml");
                        if (File.Exists(FName))
                        {
                            EQPositionOV.RestoreLayout(FName);
                            CacheManager.CacheManager.ApplyGridSettings(EQPositionOV, "LocalOrderSummary");
                        }
                        // Here the trade grid is bound to ComputePositionInvSummary instead of the
                        // position cache. The order grid and the final summary call are the same
                        // as in the branch above.
                        EQPositionTV.DataSource = ComputePositionInvSummary();
                        EQPositionOV.DataSource = ComputeOrderSummary();

                        ComputePositionSummary();

                    }

                }
            }
            catch (Exception Ex)
            {
                // The exception is logged and not rethrown, so a failed restore leaves the grids
                // partly configured.
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
            finally
            {
                // Both fields are cleared even after an exception or when no branch ran.
                m_GridSettingMaster = null;
                _gridSettingMasterPLView = null;
            }
        }

        /// <summary>
        /// Makes the trade, order and P&amp;L groups act as an accordion: expanding one collapses
        /// the other two. Only expansions are handled; collapse notifications fall through the
        /// Expanded test. Any exception is swallowed.
        /// </summary>
        private void lcMain_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {
                // The switch matches on the group's Name string, so renaming a group in the
                // designer stops that group from triggering the collapse.
                if (e.Group.Expanded)
                {
                    switch (e.Group.Name)
                    {
                        case "lytPLView":
                            this.lytOrderView.Expanded = false;
                            this.lcGrpTradeView.Expanded = false;
                            // The open group's expand button is hidden, so the user cannot
                            // collapse it. It closes only when another group opens, which keeps
                            // one group open at a time.
                            this.lytPLView.ExpandButtonVisible = false;
                            this.lytOrderView.ExpandButtonVisible = true;
                            this.lcGrpTradeView.ExpandButtonVisible = true;
                            break;
                        case "lytOrderView":
                            this.lytPLView.Expanded = false;
                            this.lcGrpTradeView.Expanded = false;
                            this.lytPLView.ExpandButtonVisible = true;
                            this.lytOrderView.ExpandButtonVisible = false;
                            this.lcGrpTradeView.ExpandButtonVisible = true;
                            break;
                        case "lcGrpTradeView":
                            this.lytPLView.Expanded = false;
                            this.lytOrderView.Expanded = false;
                            this.lytPLView.ExpandButtonVisible = true;
                            this.lytOrderView.ExpandButtonVisible = true;
                            this.lcGrpTradeView.ExpandButtonVisible = false;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds up a column's values across all rows of the trade grid. Only fields declared as
        /// double or long are counted; other field types and null rows are skipped. For example,
        /// rows holding 10.5 and 20 give 30.5.
        /// </summary>
        private double GetTradeSummary(Column column)
        {
            double dbl = 0;
            // The try wraps the whole loop. If a cast fails on some row, for example on a null
            // value, the sum stops there, and the partial total built so far is returned.
            try
            {
                foreach (Row row in EQPositionTV.Rows)
                {
                    if (row != null)
                    {
                        // The value is cast according to the field's declared type. A long is
                        // unboxed as long first and then widened to double when added.
                        if (row[column.Id].DataField.FieldType.Equals(typeof(double)))
                            dbl += (double)row[column.Id].Value;
                        else if (row[column.Id].DataField.FieldType.Equals(typeof(long)))
                            dbl += (long)row[column.Id].Value;
                    }
                }
            }
            catch
            {
            }
            // An empty grid, or a column with no double or long field, returns 0.
            return dbl;
        }

        /// <summary>
        /// Same summing as GetTradeSummary, applied to the order grid's rows. The same
        /// stop-on-error rule holds: a failed cast returns the partial total.
        /// </summary>
        private double GetOrderSummary(Column column)
        {
            double dbl = 0;
            try
            {
                foreach (Row row in EQPositionOV.Rows)
                {
                    if (row != null)
                    {
                        if (row[column.Id].DataField.FieldType.Equals(typeof(double)))
                            dbl += (double)row[column.Id].Value;
                        else if (row[column.Id].DataField.FieldType.Equals(typeof(long)))
                            dbl += (long)row[column.Id].Value;
                    }
                }
            }
            catch
            {
            }
            return dbl;
        }

        /// <summary>
        /// Same summing as GetTradeSummary, applied to the P&amp;L grid's rows. A failure part-way
        /// through returns the total built up to that row.
        /// </summary>
        private double GetPLVSummary(Column column)
        {
            double dbl = 0;
            try
            {
                foreach (Row row in EQPositionPLV.Rows)
                {
                    if (row != null)
                    {
                        if (row[column.Id].DataField.FieldType.Equals(typeof(double)))
                            dbl += (double)row[column.Id].Value;
                        else if (row[column.Id].DataField.FieldType.Equals(typeof(long)))
                            dbl += (long)row[column.Id].Value;
                    }
                }
            }
            catch
            {
            }
            return dbl;
        }


        /// <summary>
        /// Paints the caption as usual, then draws the column's total from GetTradeSummary in the
        /// lower half of the caption for a fixed set of quantity, value, P&amp;L and premium
        /// columns. Other columns get the normal caption only. Errors are logged.
        /// </summary>
        private void EQPositionTV_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                Dapfor.Net.Ui.Grid.GridHitTests grd = EQPositionTV.HitTests;
                // The column is found by hit-testing the bottom-left corner of the caption's
                // visible area, not by a property of the event arguments.
                Column clmnColspan = grd.ColumnTest(new System.Drawing.Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));

                if (clmnColspan != null)
                {
                    // For columns that show a total, the caption text is aligned to the top, so
                    // the text and the total drawn below it do not overlap. This is set before
                    // PaintAll, so it applies in this same paint.
                    if (clmnColspan.Id == "BuyTradedQty" || clmnColspan.Id == "BuyTradedValue" ||
                                clmnColspan.Id == "SellTradedQty" || clmnColspan.Id == "SellTradedValue" ||
                                clmnColspan.Id == "NetTradedQty" || clmnColspan.Id == "NetTradedValue"
                                || clmnColspan.Id == "NetProfitLoss" || clmnColspan.Id == "MTMProfitLoss" ||
                                clmnColspan.Id == "SpotMTMPL" || clmnColspan.Id == "MTMDerivativeProfitLoss" ||
                                clmnColspan.Id == "PremiumRecv" || clmnColspan.Id == "PremiumPaid")
                    {
                        clmnColspan.Appearance.CaptionTextAlignment = System.Drawing.ContentAlignment.TopCenter;
                    }
                }

                // The default caption is drawn first, and Handled is then set so the grid does not
                // paint over the total drawn next.
                e.PaintAll();
                e.Handled = true;
                // The total goes in the lower half of the caption. For example, a caption with
                // Y=0, Height=40 and Width=100 gives Y=19, Height=20 and Width=95, which leaves a
                // 5-pixel gap on the right.
                Rectangle bounds = e.VirtualBounds;
                bounds.Y += bounds.Height / 2 - 1;
                bounds.Height /= 2;
                bounds.Width = bounds.Width - 5;
                double dbl = 0;

                if (clmnColspan != null)
                {
                    // This must be the same list of column Ids as the alignment test above;
                    // otherwise a total could be drawn over a caption that is not top-aligned.
                    if (clmnColspan.Id == "BuyTradedQty" || clmnColspan.Id == "BuyTradedValue" ||
                                clmnColspan.Id == "SellTradedQty" || clmnColspan.Id == "SellTradedValue" ||
                                clmnColspan.Id == "NetTradedQty" || clmnColspan.Id == "NetTradedValue" 
                                || clmnColspan.Id == "NetProfitLoss" || clmnColspan.Id == "MTMProfitLoss" ||
                                clmnColspan.Id == "SpotMTMPL" || clmnColspan.Id == "MTMDerivativeProfitLoss" ||
                                clmnColspan.Id == "PremiumRecv" || clmnColspan.Id == "PremiumPaid")
                    {
                        // Summing up the value in the column
                        dbl = GetTradeSummary(clmnColspan);

                        // Setting the alignment
                        using (StringFormat format = new StringFormat())
                        {
                            // The total is right-aligned on a single line, so a wide number is
                            // clipped instead of wrapped.
                            format.Alignment = StringAlignment.Far;
                            format.FormatFlags = StringFormatFlags.NoWrap;

                            // Getting the color from the Appearance
                            using (SolidBrush sb = new SolidBrush(clmnColspan.Appearance.CaptionColor.ForeColor))
                            {
                                // The number format depends on the column's custom format. Integer
                                // columns use the active language's quantity format, and a total
                                // of exactly zero prints as "0". Every other column, including one
                                // without a TxCustomDataFormat, uses _sumFormat.
                                TxCustomDataFormat txdf = clmnColspan.Format as TxCustomDataFormat;
                                if (txdf != null)
                                {
                                    if (txdf.DataType == FenbeNorDataTypes.Integer && dbl == 0)
                                        e.Graphics.DrawString(string.Format("{0}", "0"), _summaryFont, sb, bounds, format);
                                    else if (txdf.DataType == FenbeNorDataTypes.Integer)
                                        e.Graphics.DrawString(string.Format("{0}", dbl.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, sb, bounds, format);
                                    else
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", dbl.ToString(_sumFormat)), _summaryFont, sb, bounds, format);
                                    }
                                }
                                else
                                    e.Graphics.DrawString(string.Format("{0}", dbl.ToString(_sumFormat)), _summaryFont, sb, bounds, format);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while painting is logged and not rethrown, so the caption stays in
                // whatever state PaintAll left it.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

    }
}
