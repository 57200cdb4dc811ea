/*
 * Handles the market watch's context menu, its script-adding dialogs and its printing.
 * ContextMenuItemClick matches the clicked item's name: some actions run directly on
 * CacheManager.ActiveMarketwatch cast to SplitMarketWatch, and others are passed on through
 * MenuClickedHandlers, sometimes with a Tag taken from m_SelectedItem. Scripts are added either
 * through the InstrumentSelect dialog, whose selection ends in InstrumentScriptSelctionCompleted
 * and then ProcessAddScript on the active watch, or through the quick-add form, whose add button
 * goes to Header_OnAddButtonClicked. ProcessAddScript enforces the MarketwatchScriptCount limit,
 * updates ObjSymbol, rebinds the grid and raises LoadScriptHandlers with "LoadWatch". The
 * _onShowAlert flag is shared between ProcessAddScript and the Escape key handler of the dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;
using System.Threading;
using DevExpress.XtraLayout;
using Dapfor.Net.Data;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO.Compression;
using DevExpress.XtraLayout.Utils;
using Dapfor.Net.Ui;


namespace FenbeNor.BaseUI.Common
{
    public partial class SplitMarketWatch : XtraUserControl,IMarketwatch, IPersistentWidget
    {
        #region"Context menu Item Click"
        /// <summary>
        /// Each menu item is handled by a separate if on e.Item.Name, not an else-if chain, so a
        /// name that is rewritten inside one block is tested again by the blocks after it. Direct
        /// actions target the active market watch rather than this instance. Every exception,
        /// including a failed cast of the active watch to SplitMarketWatch, is caught and logged at
        /// the end and is not rethrown.
        /// </summary>
        private void ContextMenuItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Block all popup functionality for a volatile watch
                if (CacheManager.CacheManager.ActiveMarketwatch != null)
                {
                    // The cast throws if the active watch is another IMarketwatch type; the outer
                    // catch then logs the error and the click does nothing.
                    if ( ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).IsVolatile)
                    {
                        // Only these five editing and saving items are blocked for a volatile
                        // watch; export, depth, graphs and order entry still run below.
                        if (e.Item.Name == "MNU_ADDSCRIPT" || e.Item.Name == "MNU_INSTRUMENTADD" || e.Item.Name == "MNU_REMOVESCRIPT" || e.Item.Name == "MNU_SAVE" || e.Item.Name == "MNU_SAVEAS")
                            return;
                    }
                }


                #region "Market Watch"

                if (e.Item.Name == "MNU_REMOVESCRIPT")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                    {
                        // Marks the workspace as changed before the delete runs, so the flag is
                        // already set if MarketwatchDelete throws.
                        CacheManager.CacheManager.IsWorkSpaceChanged = true;
                        ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).MarketwatchDelete();
                    }
                }
                if (e.Item.Name == "MNU_SAVE")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                        ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).MarketwatchSave(true, false);

                }
                if (e.Item.Name == "MNU_SAVEAS")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                        ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).MarketwatchSaveAs();
                }
                if (e.Item.Name == "MNU_EXPORT")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                        ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).MarketwatchExport();
                }
                if (e.Item.Name == "MNU_SHOWHIDEHEADER")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                        ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).ShowHideHeader();
                }
                if (e.Item.Name == "MNU_EMPTYROW")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                        ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).InsertEmptyRow();
                }
                if (e.Item.Name == "MNU_EXPORT_LIVE")
                {

                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                    {
                        // The delegate reads ActiveMarketwatch when the thread runs, not when the
                        // item is clicked, so it exports whichever watch is active at that moment.
                        ThreadStart logDelegate = delegate()
                        {
                            ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).MarketwatchExportRealTime();
                        };

                        Thread logthread = new Thread(logDelegate);
                        // The thread is set to a single-threaded apartment because WinForms and
                        // COM UI created on it need one. IsBackground means it does not keep the
                        // process alive when the application exits.
                        logthread.SetApartmentState(ApartmentState.STA);
                        logthread.IsBackground = true;
                        logthread.Start();
                    }

                }

                #endregion

                #region "Market Statistics - Buy - Sell - Order Detail"

                if (e.Item.Name == "MNU_MARKETSTATISTICS")
                {
                    if (MenuClickedHandlers != null)
                    {
                        // Setting the name to the value it already has changes nothing; the
                        // receiver of MenuClickedHandlers tells actions apart by e.Item.Name, and
                        // the same pattern repeats in the blocks below.
                        e.Item.Name = "MNU_MARKETSTATISTICS";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_INDEXGRAPH")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_INDEXGRAPH";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_HISTORICALINDEXGRAPH")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_HISTORICALINDEXGRAPH";
                        MenuClickedHandlers(sender, e);
                    }
                }
                #endregion

                #region "Script Add - Buy - Sell - Depth - Back Up - Restore"
                if (e.Item.Name == "MNU_ADDSCRIPT")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                    {
                        CacheManager.CacheManager.IsWorkSpaceChanged = true;

                        // Adding scripts is disabled for a sector watch
                        if (((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).IsSectorWatch)
                            return;

                        // The dialog's completion event goes to InstrumentScriptSelctionCompleted,
                        // which adds the chosen items to the watch that is active when the
                        // selection finishes.
                        InstrumentSelect ObjScript = new InstrumentSelect(InstrumentSelectionSource.MarketWatch);
                        ObjScript.ScriptSelctionCompleted += new InstrumentSelected(InstrumentScriptSelctionCompleted);
                        TxForm ObjForm = new TxForm();
                        // The dialog is widened by 100 pixels, and the form takes that size; the
                        // docked control then fills the form's client area.
                        ObjScript.Width += 100;
                        ObjForm.Size = new System.Drawing.Size(ObjScript.Width, ObjScript.Height);
                        ObjForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                        ObjForm.MinimizeBox = false;
                        ObjForm.MaximizeBox = false;
                        ObjForm.Controls.Add(ObjScript);
                        ObjScript.Dock = System.Windows.Forms.DockStyle.Fill;
                        // KeyPreview lets the form receive key presses before its child controls,
                        // so ObjForm_KeyPress sees Escape even while a field has focus.
                        ObjForm.KeyPreview = true;
                        ObjForm.KeyPress += new KeyPressEventHandler(ObjForm_KeyPress);
                        ObjForm.StartPosition = FormStartPosition.CenterScreen;
                        ObjForm.ShowInTaskbar = false;
                        ObjForm.Text = CacheManager.CacheManager.LanguageResource.GetString("TITLE_INSTRUMENTADD");
                        CenterToScreen(ObjForm);
                        // ShowDialog is marshalled to this control's UI thread when the handler
                        // runs on another thread. In both paths the call blocks until the dialog
                        // closes.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                ObjForm.ShowDialog(this);
                            }));
                        }
                        else
                        {
                            ObjForm.ShowDialog(this);
                        }

                    }
                }
                if (e.Item.Name == "MNU_INSTRUMENTADD")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                    {
                        // The workspace is flagged as changed as soon as the quick-add form is
                        // opened, whether or not anything is added.
                        CacheManager.CacheManager.IsWorkSpaceChanged = true;
                        ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).ShowQuickAddScript();
                    }
                }
                if (e.Item.Name == "MNU_THEMEEDITOR")
                {
                    if (CacheManager.CacheManager.ActiveMarketwatch != null)
                        ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).ShowThemEditor();
                }
                if (e.Item.Name == "MNU_COMPANY_DETAILS")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_COMPANY_DETAILS";
                        MenuClickedHandlers(sender, e);
                    }

                }
                if (e.Item.Name == "MNU_YIELDCURVE")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_YIELDCURVE";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_MARKETDEPTH")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_MARKETDEPTH";
                        MenuClickedHandlers(sender, e);
                    }
                }
                // The NSE/BSE depth request is passed on only when a row is selected and its
                // exchange destination is exactly "NSE" or "BSE"; in every other case the click is
                // ignored.
                if (e.Item.Name == "MNU_NSEBSEDEPTH")
                {
                    if (m_SelectedItem != null)
                    {
                        if (m_SelectedItem.StockItemData.ExDestination.Equals("NSE") || m_SelectedItem.StockItemData.ExDestination.Equals("BSE"))
                        {
                            if (MenuClickedHandlers != null)
                            {
                                e.Item.Name = "MNU_NSEBSEDEPTH";
                                MenuClickedHandlers(sender, e);
                            }
                        }
                    }
                }
                if (e.Item.Name == "MNU_CSEDSEDEPTH")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_CSEDSEDEPTH";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_OPTIONCHAIN")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_OPTIONCHAIN";
                        MenuClickedHandlers(sender, e);
                    }
                }
                // MNU_BUY is rewritten to MNU_BUYORDERENTRY for the separate order screen, so the
                // handler receives one name for both menu items.
                if (e.Item.Name == "MNU_BUY" || e.Item.Name == "MNU_BUYORDERENTRY")
                {
                    if (MenuClickedHandlers != null)
                    {
                        // With non-embedded order entry the separate screen opens through MenuClickedHandlers.
                        // Otherwise the embedded panel is expanded and filled from the selected
                        // row. Both paths still require MenuClickedHandlers to be set.
                        if (marketWatchSplit1.IsNonEmbededOE)
                        {
                            e.Item.Name = "MNU_BUYORDERENTRY";
                            MenuClickedHandlers(sender, e);
                        }
                        else
                        {
                            // The embedded path takes its row from
                            // CacheManager.MarketWatchSelectedItem, not from m_SelectedItem, and
                            // does nothing when that item is null.
                            if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                            {
                                layGrpMWSplit.Expanded = true;
                                marketWatchSplit1.OE_FillSelectedRow(CacheManager.CacheManager.MarketWatchSelectedItem, "BUY", true);
                            }
                        }
                    }
                }

                // Mirrors the buy block with "SELL": a separate order screen through
                // MNU_SELLORDERENTRY, or the embedded panel expanded and filled from the selected
                // row.
                if (e.Item.Name == "MNU_SELL" || e.Item.Name == "MNU_SELLORDERENTRY")
                {
                    if (MenuClickedHandlers != null)
                    {
                        if (marketWatchSplit1.IsNonEmbededOE)
                        {
                            e.Item.Name = "MNU_SELLORDERENTRY";
                            MenuClickedHandlers(sender, e);
                        }
                        else
                        {
                            if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                            {
                                layGrpMWSplit.Expanded = true;
                                marketWatchSplit1.OE_FillSelectedRow(CacheManager.CacheManager.MarketWatchSelectedItem, "SELL", true);
                            }
                        }
                    }
                }

                #endregion

                if (e.Item.Name == "MNU_MMORDERENTRY")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_MMORDERENTRY";
                        MenuClickedHandlers(sender, e);
                    }
                }

                #region "Other Order Entry"
                if (e.Item.Name == "MNU_OTHERMARKETBUYORDERENTRY")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_OTHERMARKETBUYORDERENTRY";
                        MenuClickedHandlers(sender, e);
                        // The menu item keeps its name, so later clicks on it arrive here
                        // again as MNU_OTHERMARKETBUYORDERENTRY.
                        e.Item.Name = "MNU_OTHERMARKETBUYORDERENTRY";
                    }
                }
                if (e.Item.Name == "MNU_OTHERMARKETSELLORDERENTRY")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_OTHERMARKETSELLORDERENTRY";
                        MenuClickedHandlers(sender, e);
                        // The menu item keeps its name, so later clicks on it arrive here
                        // again as MNU_OTHERMARKETSELLORDERENTRY.
                        e.Item.Name = "MNU_OTHERMARKETSELLORDERENTRY";
                    }
                }
                #endregion

                #region "Graph Option"

                if (e.Item.Name == "MNU_PRICEGRAPH")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_PRICEGRAPH";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_HISTORICALPRICEGRAPH")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_HISTORICALPRICEGRAPH";
                        MenuClickedHandlers(sender, e);
                    }
                }

                if (e.Item.Name == "NSE_HISTORICALCHART")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "NSE_HISTORICALCHART";

                        // When no row is selected the Tag is left unchanged, so the handler
                        // receives whatever Tag the item held from an earlier click.
                        if (m_SelectedItem != null)
                            e.Item.Tag = m_SelectedItem.StockItemData.ExchangeSymbol;

                        MenuClickedHandlers(sender, e);
                    }
                }
                #endregion

                #region "InstrumentDetails about and stock watch"
                if (e.Item.Name == "MNU_INSTRUMENTDETAILS")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_INSTRUMENTDETAILS";
                        MenuClickedHandlers(sender, e);
                    }
                }


                if (e.Item.Name == "MNU_SECTORSTATISTICS")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_SECTORSTATISTICS";
                        MenuClickedHandlers(sender, e);
                    }
                }


                if (e.Item.Name == "BSE_ABOUT")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "BSE_ABOUT";

                        // BSE_ABOUT passes UniqueSymbolAPI, while the NSE_ABOUT and chart blocks
                        // pass ExchangeSymbol.
                        if (m_SelectedItem != null)
                            e.Item.Tag = m_SelectedItem.StockItemData.UniqueSymbolAPI;

                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "NSE_ABOUT")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "NSE_ABOUT";

                        if (m_SelectedItem != null)
                            e.Item.Tag = m_SelectedItem.StockItemData.ExchangeSymbol;

                        MenuClickedHandlers(sender, e);
                    }
                }
                #endregion

                #region "MarketMovement"
                if (e.Item.Name == "MNU_MARKETMOVEMENT")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_MARKETMOVEMENT";

                        // The Tag is the symbol and its destination joined by a pipe, for example
                        // "ABC|NSE".
                        if (m_SelectedItem != null)
                            e.Item.Tag = m_SelectedItem.StockItemData.ExchangeSymbol + "|" + m_SelectedItem.StockItemData.ExDestination;

                        MenuClickedHandlers(sender, e);
                    }
                }
                #endregion

                #region "Time and Sales"
                if (e.Item.Name == "MNU_TIMEANDSALES")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_TIMEANDSALES";

                        // Unlike the other blocks, Time and Sales sets Tag to null explicitly when
                        // nothing is selected, so a stale row is never passed on.
                        if (m_SelectedItem != null)
                        {
                            e.Item.Tag = m_SelectedItem;
                            MenuClickedHandlers(sender, e);
                        }
                        else
                        {
                            e.Item.Tag = null;
                            MenuClickedHandlers(sender, e);
                        }
                    }
                }
                #endregion

                #region "NSE_AboutStock Page"
                // All three MTAS items are handled only when a row is selected and its product is
                // exactly "EQUITY"; otherwise these clicks are ignored.
                if (m_SelectedItem != null && m_SelectedItem.StockItemData.Product.Equals("EQUITY"))
                {

                    if (e.Item.Name == "MNU_MTAS_HISTORICALCHART")
                    {
                        if (MenuClickedHandlers != null)
                        {
                            e.Item.Name = "MNU_MTAS_HISTORICALCHART";
                            MenuClickedHandlers(sender, e);
                        }
                    }

                    if (e.Item.Name == "MNU_MTAS_STREAMCHART")
                    {
                        if (MenuClickedHandlers != null)
                        {
                            e.Item.Name = "MNU_MTAS_STREAMCHART";
                            MenuClickedHandlers(sender, e);
                        }
                    }
                    if (e.Item.Name == "MNU_MTAS_STOCK_VS_INDEX")
                    {
                        if (MenuClickedHandlers != null)
                        {
                            e.Item.Name = "MNU_MTAS_STOCK_VS_INDEX";
                            MenuClickedHandlers(sender, e);
                        }
                    }
                }
                #endregion
                if (e.Item.Name == "MNU_GAINER")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_GAINER";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_LOSER")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_LOSER";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_TRADE")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_TRADE";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_VALUE")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_VALUE";
                        MenuClickedHandlers(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_VOLUME")
                {
                    if (MenuClickedHandlers != null)
                    {
                        e.Item.Name = "MNU_VOLUME";
                        MenuClickedHandlers(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging is the only error handling; the menu stays open or closes as the bar
                // manager decides, and nothing is shown to the user.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region "Quick Script Add"
        /// <summary>
        /// Opens a borderless quick-add form at the bottom-left of the parent window, owned by
        /// UIManagerForm; nothing happens when there is no active watch.
        /// </summary>
        public void ShowQuickAddScript()
        {
            try
            {
                if (CacheManager.CacheManager.ActiveMarketwatch != null)
                {
                    InstrumentAdd ObjQaddScript = new InstrumentAdd();
                    // Removing the handler before adding it keeps exactly one subscription to
                    // Header_OnAddButtonClicked.
                    ObjQaddScript.OnAddButtonClicked -= new AddButtonClick(Header_OnAddButtonClicked);
                    ObjQaddScript.OnAddButtonClicked += new AddButtonClick(Header_OnAddButtonClicked);
                    // A Manual start position makes the form keep the Left and Top values that
                    // LeftBottomToScreen assigns below.
                    TxForm ObjForm = new TxForm(true) { StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, FormBorderStyle = FormBorderStyle.None, MinimizeBox = false, MaximizeBox = false, KeyPreview = true };
                    // The order entry group is collapsed before the quick-add form is shown.
                    OrderEntry.Expanded = false;

                    ObjForm.Size = new System.Drawing.Size(ObjQaddScript.Width, ObjQaddScript.Height);
                    ObjForm.Controls.Add(ObjQaddScript);
                    ObjQaddScript.Dock = System.Windows.Forms.DockStyle.Fill;

                    ObjForm.KeyPress += new KeyPressEventHandler(ObjForm_KeyPress);

                    ObjForm.Text = "Quick Add Instrument";
                    LeftBottomToScreen(ObjForm);
                    // The thread check is done against the active watch and the dialog is shown on
                    // its thread, with UIManagerForm as owner rather than this control.
                    if (CacheManager.CacheManager.ActiveMarketwatch.InvokeRequired)
                    {
                        CacheManager.CacheManager.ActiveMarketwatch.Invoke(new MethodInvoker(() =>
                        {
                            ObjForm.ShowDialog(CacheManager.CacheManager.UIManagerForm);
                        }));
                    }
                    else
                    {
                        ObjForm.ShowDialog(CacheManager.CacheManager.UIManagerForm);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region "KeyBoard Event"
        /// <summary>
        /// Escape arrives here as character 27. While _onShowAlert is true, which ProcessAddScript
        /// sets during its single-item "already exists" alert, Escape is ignored instead of closing
        /// the dialog.
        /// </summary>
        private void ObjForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyChar == (char)27 && !_onShowAlert)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }
        #endregion

        #region "Add Scripts"
        /// <summary>
        /// Adds the given instruments to this watch, up to CacheManager.MarketwatchScriptCount
        /// scripts. Example: with a limit of 50 and 48 scripts already present, 2 places remain;
        /// selecting 5 shows a Yes/No prompt, and Yes adds items until the list reaches 50, then
        /// stops. Instruments for which ScriptAlreadyFound returns true are skipped.
        /// </summary>
        public void ProcessAddScript(IList<InstrumentMaster> Items)
        {
            try
            {
                #region"Add Script To MarketWatch Grid"

                // Adding scripts is disabled for a sector watch
                if (IsSectorWatch)
                    return;

                // These counters are fields, reset on each call and read by the alert section near
                // the end.
                intInstrumentSelected = Items.Count;
                intInstrumentFound = 0;
                int intRemainNoOfItem = 0;
                string Message = null;
                string[] MsgArray = null;

                try
                {

                    ThreadSafeBindingList<InstrumentMaster> ObjTempSymbol = new ThreadSafeBindingList<InstrumentMaster>();

                    int totSymCnt = 0;

                    if (ObjSymbol != null)
                        totSymCnt = ObjSymbol.Count;

                    // A null ObjSymbol counts as zero scripts, so the whole limit is available.
                    intRemainNoOfItem = CacheManager.CacheManager.MarketwatchScriptCount - totSymCnt;

                    if (intRemainNoOfItem <= 0)
                    {
                        Message = CacheManager.CacheManager.LanguageResource.GetString("MSGMWMAXSCRIPTADD");
                        if (Message == null)
                            Message = "Max script(s) added in the watch~Warning";
                        // Resource strings hold their parts separated by '~', and the last part is
                        // the box title.
                        MsgArray = Message.Split(new char[] { '~' });
                        CacheManager.CacheManager.CustomMessageBox.Show(this, MsgArray[0], MsgArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        MarketWatchGrid.Focus();
                        return;
                    }

                    if (Items.Count > intRemainNoOfItem)
                    {
                        Message = CacheManager.CacheManager.LanguageResource.GetString("MSGMWYOUCANADD");
                        if (Message == null)
                            Message = "You can add only~script(s), but you have selected~script(s)\nIf you want to add first~script then press YES~Warning";
                        MsgArray = Message.Split(new char[] { '~' });
                        // The count is placed between the resource parts. With 2 places left and 5
                        // selected, the fallback text reads "You can add only 2 script(s), but you
                        // have selected 5 script(s)" followed by "If you want to add first 2
                        // script then press YES", and MsgArray[4] is the title.
                        string strMessage = string.Format("{0} {1} {2} {3} {4} {5} {6}", MsgArray[0], intRemainNoOfItem.ToString(), MsgArray[1], intInstrumentSelected.ToString(), MsgArray[2], CacheManager.CacheManager.MarketwatchScriptCount - totSymCnt, MsgArray[3]);

                        if (CacheManager.CacheManager.CustomMessageBox.Show(this, strMessage, MsgArray[4], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            MarketWatchGrid.Focus();
                            return;
                        }

                    }

                    string strOldUniqueSymbol = null;
                    foreach (InstrumentMaster ObjInstrument in Items)
                    {
                        if (ScriptAlreadyFound(ObjInstrument) == false)
                        {
                            #region"Add Script to Grid"
                            // The selection is copied into a list because it is cleared on the
                            // next line.
                            var rows = new List<Row>(this.MarketWatchGrid.Selection);

                            if (rows.Count > 0)
                            {
                                #region "Past Row Option"
                                // Insert the script at the selected row position
                                this.MarketWatchGrid.Selection.Clear();
                                // The first new script goes in at the data index of the first
                                // selected row. Once the selection is cleared, later items in the
                                // same call take the append branch.
                                this.ObjSymbol.Insert(rows[0].DataSourceIndex, ObjInstrument);
                                // Only this insert path records a symbol to locate afterwards;
                                // when every item is appended, strOldUniqueSymbol stays null.
                                strOldUniqueSymbol = ObjInstrument.StockItemData.UniqueSymbol;
                                #endregion
                            }
                            else
                            {
                                #region "Add row to the list"
                                if (ObjSymbol == null)
                                    ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();

                                ObjSymbol.Add(ObjInstrument);
                                #endregion
                            }

                            ObjTempSymbol.Add(ObjInstrument);

                            // The limit is checked after each add, so the loop stops as soon as
                            // the list is full and the remaining items are dropped.
                            if (ObjSymbol.Count >= CacheManager.CacheManager.MarketwatchScriptCount)
                                break;
                            #endregion
                        }
                    }

                    // Rebinding the grid to ObjSymbol shows the inserted and appended rows, and
                    // then the inserted row is located.
                    MarketWatchGrid.DataSource = ObjSymbol;
                    LocateRowUniqueSymbol(strOldUniqueSymbol);

                    #region"Subscribe the selected items in launchpad"
                    // Only the scripts added in this call are passed to LoadScriptHandlers with "LoadWatch" for
                    // subscription. The temporary list is then emptied.
                    if (ObjTempSymbol.Count > 0)
                    {
                        if (LoadScriptHandlers != null)
                            LoadScriptHandlers.Invoke(this, ObjTempSymbol, "LoadWatch");

                        ObjTempSymbol.Clear();
                    }
                    #endregion

                    #region "Script Cannot Add Alert"

                    // The alerts depend on counts alone. With 0 or 1 selected, the "already
                    // exists" box appears when found equals selected; with an empty list both
                    // counts are 0, so it appears then too.
                    if (intInstrumentSelected <= 1)
                    {
                        if (intInstrumentFound == intInstrumentSelected)
                        {
                            // This alert is the only one shown with _onShowAlert set, which makes
                            // ObjForm_KeyPress ignore Escape while it is open.
                            _onShowAlert = true;
                            Message = CacheManager.CacheManager.LanguageResource.GetString("Symbol Already Exist ");
                            if (Message == null)
                                Message = "Symbol Already Exists~Marketwatch Selection";
                            MsgArray = Message.Split(new char[] { '~' });
                            CacheManager.CacheManager.CustomMessageBox.Show(this, MsgArray[0], MsgArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    else if (intInstrumentFound > 0 && intInstrumentFound != intInstrumentSelected)
                    {
                        Message = CacheManager.CacheManager.LanguageResource.GetString("MSGMWSELECT");
                        if (Message == null)
                            Message = "Symbol selected\t: {0}\nSymbol found\t\t: {1}\nSymbol added\t\t: {2}~Warning";
                        MsgArray = Message.Split(new char[] { '~' });
                        // The summary gives the numbers of selected, found and added scripts. For
                        // example, 5 selected and 2 found gives an added count of 3.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, string.Format(MsgArray[0], intInstrumentSelected, intInstrumentFound, intInstrumentSelected - intInstrumentFound), MsgArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (intInstrumentFound == intInstrumentSelected)
                    {
                        Message = CacheManager.CacheManager.LanguageResource.GetString("Symbol Already Exist ");
                        if (Message == null)
                            Message = "Symbol Already Exists~Marketwatch Selection";
                        MsgArray = Message.Split(new char[] { '~' });
                        CacheManager.CacheManager.CustomMessageBox.Show(this, MsgArray[0], MsgArray[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    #endregion
                    // The flag is reset after the alerts and in both catch blocks, so it does not
                    // stay true after this method ends.
                    _onShowAlert = false;
                }
                catch (Exception ex)
                {
                    _onShowAlert = false;
                    Log4FenbeNor.LogError(ex.ToString());
                }

                #endregion"Add Script To MarketWatch Grid"
            }
            catch (Exception ex)
            {
                _onShowAlert = false;
                Log4FenbeNor.LogError(ex.ToString());
            }
            // Runs after normal completion or a caught exception. The early returns at the limit
            // checks focus the grid themselves, but the sector-watch return skips this.
            MarketWatchGrid.Focus();
        }
        #endregion

        #region"Instrument Script Selection Complete"
        /// <summary>
        /// Completion callback of the InstrumentSelect dialog; it adds to the currently active
        /// watch rather than to this instance, and ignores the selection when there is none.
        /// </summary>
        private void InstrumentScriptSelctionCompleted(IList<InstrumentMaster> Items)
        {
            if (CacheManager.CacheManager.ActiveMarketwatch != null)
            {
                ((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).ProcessAddScript(Items);
            }
        }
        #endregion

        #region "Open form Center"
        private void CenterToScreen(System.Windows.Forms.Form Item)
        {
            // Centres on the primary screen's working area. For example, a 1920×1040 area and a
            // 600×400 form give a location of (660, 320).
            Item.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2,
                                    Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2);

        }

        // Open display at left bottom
        private void LeftBottomToScreen(System.Windows.Forms.Form Item)
        {
            // Places the form 5 pixels in from the parent form's left edge and 5 pixels above its
            // bottom edge. For example, a parent at (100, 50) sized 1200×800 and a form 300 high
            // give Left 105 and Top 545.
            System.Windows.Forms.Form ObjMainForm = CacheManager.CacheManager.FindParentForm(this);
            if (ObjMainForm != null)
            {
                Item.Left = ObjMainForm.Left + 5;
                Item.Top = (ObjMainForm.Top + ObjMainForm.Height) - Item.Height - 5;
            }
            else
            {
                // Without a parent form, this control's own Left and Top are used, and they are
                // relative to its container.
                Item.Left = this.Left + 5;
                Item.Top = (this.Top + this.Height) - Item.Height - 5;
            }
            Control ObjControl = CacheManager.CacheManager.FindControlParent(this, typeof(MdiClient));
            if (ObjControl != null)
            {
                // Inside an MDI client, Top is shifted by the client's Top offset less 5.
                Item.Top = Item.Top + ObjControl.Top - 5;
                if (ObjMainForm != null)
                {
                    System.Windows.Forms.Screen Screen = System.Windows.Forms.Screen.FromControl(ObjMainForm);
                    if (Screen != null)
                    {
                        System.Drawing.Point loc = Screen.Bounds.Location;
                        // The left edge is moved by the X origin of the screen that holds the
                        // parent form. On a second monitor starting at X 1920, a Left of 105
                        // becomes 2025.
                        Item.Left = loc.X + Item.Left;
                    }
                }
            }
        }
        /// <summary>
        /// Same closing action as ObjForm_KeyPress, but on key-up and without the _onShowAlert
        /// check.
        /// </summary>
        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region "Order Entry"

        #region "Buy Entry Operation Completed"
        /// <summary>
        /// Passes the completed item and its type to ProcessCompletedHandlers when a subscriber is
        /// attached; otherwise nothing happens.
        /// </summary>
        private void ObjBSEOrderEntry_OperationCompleted(BaseObject Item, string Type)
        {
            if (ProcessCompletedHandlers != null)
            {
                ProcessCompletedHandlers(Item, Type);
            }
        }
        #endregion

        #endregion

        #region "MarketWatch Setting"
        /// <summary>
        /// Parses a shortcut text and assigns it to a bar button or sub item; other item types are
        /// left unchanged, and parse errors are logged.
        /// </summary>
        private void AssignShortcut(string Shortcut, string menuName, ref object Item)
        {
            try
            {
                if (Shortcut != null && !string.IsNullOrEmpty(Shortcut))
                {
                    KeysConverter ObjShortcut = new KeysConverter();
                    System.Windows.Forms.Keys KeyShrot = Keys.None;
                    // Normalises the text: "Ctrl, B" becomes "Ctrl+B", and "0, F5" becomes "0+F5"
                    // and then "F5".
                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", ""); ;
                    // A user shortcut stored under the menu name replaces the default, but only
                    // when a default was given, since an empty Shortcut skips this whole block.
                    if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                        CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    // An empty dictionary value leaves the key as Keys.None, which assigns an
                    // empty shortcut.
                    if (!string.IsNullOrEmpty(Shortcut))
                        KeyShrot = (System.Windows.Forms.Keys)ObjShortcut.ConvertFromString(Shortcut);
                    // The match uses the item's runtime type name against the BUTTON_ITEM and
                    // SUB_ITEM constants.
                    switch (Item.GetType().Name)
                    {
                        case BUTTON_ITEM:
                            ((BarButtonItem)Item).ItemShortcut = new BarShortcut(KeyShrot);
                            break;
                        case SUB_ITEM:
                            ((BarSubItem)Item).ItemShortcut = new BarShortcut(KeyShrot);
                            break;
                    }

                    ObjShortcut = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region "Print and Export"
        /// <summary>
        /// Prints in landscape with the column header repeated on every page and no row selector
        /// column, then shows the grid's print document in a preview dialog owned by this control.
        /// </summary>
        private void OrderBookSettings_OnPrintButtonClicked(object sender, EventArgs e)
        {
            try
            {
                MarketWatchGrid.PrintSettings.PageSettings.Landscape = true;
                MarketWatchGrid.PrintSettings.PrintHeader = true;
                MarketWatchGrid.PrintSettings.RepeatHeader = true;
                MarketWatchGrid.PrintSettings.PrintRowSelector = false;
                MarketWatchGrid.PrintSettings.RepeatRowSelector = false;
                using (PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog())
                {
                    printPreviewDialog.Document = MarketWatchGrid.PrintDocument;
                    printPreviewDialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Draws a page header inside the top margin and a footer inside the bottom margin of each
        /// printed page.
        /// </summary>
        private void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            // Specify page header rectangle
            Rectangle pageTopRectangle = new Rectangle(e.MarginBounds.X, e.PageBounds.Y, e.MarginBounds.Width, e.MarginBounds.Y - e.PageBounds.Y);
            using (StringFormat format = new StringFormat())
            {
                // Inflate(0, -10) shrinks the band by 10 pixels at the top and the bottom. For
                // example, a 100-pixel top margin gives a header band from y 10 to 90, with the
                // text aligned to its bottom and centred.
                pageTopRectangle.Inflate(0, -10);
                format.LineAlignment = StringAlignment.Far;
                format.Alignment = StringAlignment.Center;
                e.Graphics.DrawString("MarketWatch - " + _watchName, SystemFonts.MenuFont, SystemBrushes.GrayText, pageTopRectangle, format);
            }
            // Specify page footer rectangle
            Rectangle pageBottomRectangle = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom, e.MarginBounds.Width, e.PageBounds.Bottom - e.MarginBounds.Bottom);
            using (StringFormat format = new StringFormat())
            {
                pageBottomRectangle.Inflate(0, -10);
                format.LineAlignment = StringAlignment.Near;
                format.Alignment = StringAlignment.Center;
                // The footer shows the user code, the time at which the page is drawn, and "Page n
                // of m" from the event, on three lines starting at the top of the band.
                e.Graphics.DrawString(string.Format("Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}", CacheManager.CacheManager.UserContext.UserCode, DateTime.Now.ToString(), e.PageNumber, e.PagesCount), SystemFonts.MenuFont, SystemBrushes.GrayText, pageBottomRectangle, format);
            }
        }



        /// <summary>
        /// Exports this instance, not the active market watch as the context menu does.
        /// </summary>
        private void OrderBookSettings_OnExportButtonClicked(object sender, EventArgs e)
        {
            this.MarketwatchExport();
        }
        #endregion

    }
}
