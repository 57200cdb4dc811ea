/*
 * Handles the main ribbon form's dock-panel events. A panel's custom header button swaps the
 * hosted widget between a collapsed and an expanded layout, restored from XML files in the
 * CFG\Layout folder under the startup path. The widget's UIMode string and the button image track
 * which layout is shown. Close events go through the static CacheManager, which marks the
 * workspace as changed, saves control state and starts cleanup; ProcessPanelCloseOperation turns a
 * close into a hide plus a data reset. Tab-change handlers look up an order entry control in
 * CacheManager.OrderEntry by the page's Tag, and the cash and market-statistics callbacks forward
 * to the _processCompleted delegate when one is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.Skins;
using FenbeNor.ObjectFactory;
using FenbeNor.Workspace;
using FenbeNor.BaseUI.DALVEVIK.Common;

using FenbeNor.BaseUI;
using DevExpress.XtraEditors.Mask;
using FenbeNor.BaseUI.DALVEVIK;
using FenbeNor.BaseControls;
using FenbeNor.BaseUI.Market;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, FenbeNor.ObjectFactory.IUIManager, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Callback shared by ObjMktStat_RefreshedClicked and ObjCashQuery_OnButtonClick. Both
        /// check it for null first, so while nothing is attached those two handlers do nothing.
        /// </summary>
        private OperationCompeled _processCompleted;

        /// <summary>
        /// To show the previous layout for trans entry orderbook
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dockPanel_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // Any exception in the lookup, cast or layout restore is logged and swallowed. Mode
            // and image are assigned only after the restore call returns, so a restore that throws
            // leaves the widget's UIMode and the button image unchanged.
            try
            {
                // One slot per widget kind handled by the toggle. The else-if chain below picks
                // the first non-null slot in this order: transaction books, positions, market
                // depth, market watch, stock statement, margins, statement, cash statement. That
                // order, not the order of the casts, decides which branch runs.
                FenbeNor.BaseUI.Common.TransactionBooks _gotxtransactionbooks = null;
                FenbeNor.BaseUI.Market.Positions _gotxpositions = null;
                FenbeNor.BaseUI.Common.StripMarketDepth _fenbenorMarketDepth = null;
                FenbeNor.BaseUI.Common.StockStatement _gotxstockstatement = null;
                FenbeNor.BaseUI.Common.Statement _gotxstatement = null;
                FenbeNor.BaseUI.Common.Margins _fenbenorMargins = null;
                FenbeNor.BaseUI.Common.CashStatement _cashstatement = null;
                FenbeNor.BaseUI.Common.SplitMarketWatch _gotxmarketWatch = null;

                // The hosted widget is taken as the first child of the sender's first child. Both
                // Count checks stop the indexing on an empty panel or container; in that case
                // every slot stays null and the click does nothing.
                if (sender is Control)
                {
                    if (((System.Windows.Forms.Control)(sender)).Controls.Count > 0 && ((System.Windows.Forms.Control)(sender)).Controls[0].Controls.Count > 0)
                    {
                        // Each 'as' cast yields null unless the hosted control is of that type, so
                        // only the slot matching the widget gets a reference.
                        _gotxtransactionbooks = ((System.Windows.Forms.Control)(sender)).Controls[0].Controls[0] as FenbeNor.BaseUI.Common.TransactionBooks;
                        _gotxpositions = ((System.Windows.Forms.Control)(sender)).Controls[0].Controls[0] as FenbeNor.BaseUI.Market.Positions;
                        _fenbenorMarketDepth = ((System.Windows.Forms.Control)(sender)).Controls[0].Controls[0] as FenbeNor.BaseUI.Common.StripMarketDepth;
                        _gotxmarketWatch = ((System.Windows.Forms.Control)(sender)).Controls[0].Controls[0] as FenbeNor.BaseUI.Common.SplitMarketWatch;
                        _gotxstockstatement = ((System.Windows.Forms.Control)(sender)).Controls[0].Controls[0] as FenbeNor.BaseUI.Common.StockStatement;
                        _fenbenorMargins = ((System.Windows.Forms.Control)(sender)).Controls[0].Controls[0] as FenbeNor.BaseUI.Common.Margins;
                        _gotxstatement = ((System.Windows.Forms.Control)(sender)).Controls[0].Controls[0] as FenbeNor.BaseUI.Common.Statement;
                        _cashstatement = ((System.Windows.Forms.Control)(sender)).Controls[0].Controls[0] as FenbeNor.BaseUI.Common.CashStatement;
                    }
                }

                // The toggle rule used by every widget branch: "HeaderExpanded" switches to a
                // minimized layout, sets "HeaderCollapsed" and shows expand_more. Any other value,
                // including an unset one, switches to the full layout, sets "HeaderExpanded" and
                // shows expand_less. Example: an MNU_LOCALORDERBOOK widget in "HeaderExpanded"
                // restores LocalTransactionsBook_HeaderMinimized.xml. The next click sees
                // "HeaderCollapsed" and restores LocalTransactionsBook.xml.
                if (_gotxtransactionbooks != null)
                {
                    if (_gotxtransactionbooks.UIMode == "HeaderExpanded")
                    {
                        // RequestType picks the pair of layout files. A request type matched by
                        // none of these branches leaves the widget, its mode and the image
                        // untouched.
                        if (_gotxtransactionbooks.RequestType == "MNU_LOCALORDERBOOK")
                        {
                            // When the file is missing, this branch changes nothing. UIMode and
                            // the button image keep matching the layout actually on screen.
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTransactionsBook_HeaderMinimized.xml"))
                            {
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTransactionsBook_HeaderMinimized.xml");
                                _gotxtransactionbooks.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                                // The local order book filter info is updated with false after the
                                // layout restore, and only while the cache reports that filter
                                // closed. The expand path repeats this step after its own restore.
                                if (CacheManager.CacheManager.IsLocalOrderBookFilterClosed)
                                {
                                    _gotxtransactionbooks.UpdateLocalOrderBookFilterInfo(false);
                                }
                            }
                        }
                        else if (_gotxtransactionbooks.RequestType == "MNU_QUERYORDERBOOK")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryOrderBook_HeaderMinimized.xml"))
                            {
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryOrderBook_HeaderMinimized.xml");
                                _gotxtransactionbooks.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                        else if (_gotxtransactionbooks.RequestType == "MNU_LOCALTRADEBOOK")
                        {
                            // The DALVEVIK-specific layout file is preferred and the generic one is the
                            // fallback.
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradeBook_HeaderMinimized_DALVEVIK.xml"))
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradeBook_HeaderMinimized_DALVEVIK.xml");
                            else if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradeBook_HeaderMinimized.xml"))
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradeBook_HeaderMinimized.xml");

                            // Unlike the order book branches, the mode and image change here even
                            // when neither layout file exists. The mode can then toggle without
                            // any layout change.
                            _gotxtransactionbooks.UIMode = "HeaderCollapsed";

                            e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                        }
                        else if (_gotxtransactionbooks.RequestType == "MNU_QUERYTRADEBOOK")
                        {
                            // Same lookup as the local trade book: the DALVEVIK file first, then
                            // the generic file, then no restore at all.
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryTradeBook_HeaderMinimized_DALVEVIK.xml"))
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryTradeBook_HeaderMinimized_DALVEVIK.xml");
                            else if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryTradeBook_HeaderMinimized.xml"))
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryTradeBook_HeaderMinimized.xml");

                            _gotxtransactionbooks.UIMode = "HeaderCollapsed";

                            e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                        }
                    }
                    else
                    {
                        // Reached for any UIMode other than "HeaderExpanded", so a widget whose
                        // mode was never set expands on its first click.
                        if (_gotxtransactionbooks.RequestType == "MNU_LOCALORDERBOOK")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTransactionsBook.xml"))
                            {
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTransactionsBook.xml");
                                // The mode flips only inside the file-exists check. A missing
                                // LocalTransactionsBook.xml makes the button a no-op for this
                                // widget.
                                _gotxtransactionbooks.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                                if (CacheManager.CacheManager.IsLocalOrderBookFilterClosed)
                                {
                                    _gotxtransactionbooks.UpdateLocalOrderBookFilterInfo(false);
                                }
                            }
                        }
                        else if (_gotxtransactionbooks.RequestType == "MNU_QUERYORDERBOOK")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryOrderBook_Layout.xml"))
                            {
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryOrderBook_Layout.xml");
                                _gotxtransactionbooks.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                        else if (_gotxtransactionbooks.RequestType == "MNU_LOCALTRADEBOOK")
                        {
                            // Expand path for the local trade book, with the same preference as
                            // the collapse path: the DALVEVIK layout first, then the generic one.
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradeBook_Layout_DALVEVIK.xml"))
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradeBook_Layout_DALVEVIK.xml");
                            else if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradeBook_Layout.xml"))
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradeBook_Layout.xml");

                            // As on the collapse side, the mode and image switch even if no layout
                            // file was restored.
                            _gotxtransactionbooks.UIMode = "HeaderExpanded";
                            e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                        }
                        else if (_gotxtransactionbooks.RequestType == "MNU_QUERYTRADEBOOK")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryTradeBook_Layout_DALVEVIK.xml"))
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryTradeBook_Layout_DALVEVIK.xml");
                            else if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryTradeBook_Layout.xml"))
                                _gotxtransactionbooks.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "QueryTradeBook_Layout.xml");

                            _gotxtransactionbooks.UIMode = "HeaderExpanded";
                            e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                        }

                    }
                }
                else if (_gotxpositions != null)
                {
                    // Positions widgets support four request types. The two order-summary types
                    // share one pair of layout files.
                    if (_gotxpositions.UIMode == "HeaderExpanded")
                    {
                        if (_gotxpositions.RequestType == "MNU_TRADEPOSITION")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradePositionLay_HeaderMinimized.xml"))
                            {
                                _gotxpositions.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradePositionLay_HeaderMinimized.xml");
                                _gotxpositions.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                        else if (_gotxpositions.RequestType == "MNU_EQUITYPOSITIONS")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalEquityTradePosition_HeaderMinimized.xml"))
                            {
                                _gotxpositions.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalEquityTradePosition_HeaderMinimized.xml");
                                _gotxpositions.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                        else if (_gotxpositions.RequestType == "MNU_ORDERSUMMARY")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalOrderPositionSummaryLay_HeaderMinimized.xml"))
                            {
                                _gotxpositions.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalOrderPositionSummaryLay_HeaderMinimized.xml");
                                _gotxpositions.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                        else if (_gotxpositions.RequestType == "MNU_ORDERSUMMARY_INV")
                        {
                            // MNU_ORDERSUMMARY_INV reuses the MNU_ORDERSUMMARY minimized file, and
                            // below it the same full layout, so both views change together if
                            // either file is edited.
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalOrderPositionSummaryLay_HeaderMinimized.xml"))
                            {
                                _gotxpositions.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalOrderPositionSummaryLay_HeaderMinimized.xml");
                                _gotxpositions.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                    }
                    else
                    {
                        if (_gotxpositions.RequestType == "MNU_TRADEPOSITION")
                        {
                            // The full-layout file names end in "Lay.xml". The minimized ones end
                            // in "Lay_HeaderMinimized.xml".
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradePositionLay.xml"))
                            {
                                _gotxpositions.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalTradePositionLay.xml");
                                _gotxpositions.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                        else if (_gotxpositions.RequestType == "MNU_EQUITYPOSITIONS")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalEquityTradePositionLay.xml"))
                            {
                                _gotxpositions.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalEquityTradePositionLay.xml");
                                _gotxpositions.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                        else if (_gotxpositions.RequestType == "MNU_ORDERSUMMARY")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalOrderPositionSummaryLay.xml"))
                            {
                                _gotxpositions.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalOrderPositionSummaryLay.xml");
                                _gotxpositions.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                        else if (_gotxpositions.RequestType == "MNU_ORDERSUMMARY_INV")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalOrderPositionSummaryLay.xml"))
                            {
                                _gotxpositions.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "LocalOrderPositionSummaryLay.xml");
                                _gotxpositions.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                    }
                }
                else if (_fenbenorMarketDepth!=null)
                {
                    // Market depth has no RequestType check and one pair of files. It restores
                    // through its own RestoreLayout method instead of a Layoutcontrol.
                    if (_fenbenorMarketDepth.UIMode == "HeaderExpanded")
                    {
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "Market_Depth_Layout_HeaderMinimized.xml"))
                        {
                            _fenbenorMarketDepth.RestoreLayout(Application.StartupPath + "\\CFG\\Layout" + "\\" + "Market_Depth_Layout_HeaderMinimized.xml");
                            _fenbenorMarketDepth.UIMode = "HeaderCollapsed";
                            e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                        }
                    }
                    else 
                    {
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "Market_Depth_Layout.xml"))
                        {
                            _fenbenorMarketDepth.RestoreLayout(Application.StartupPath + "\\CFG\\Layout" + "\\" + "Market_Depth_Layout.xml");
                            _fenbenorMarketDepth.UIMode = "HeaderExpanded";
                            e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                        }
                    }
                }
                else if (_gotxmarketWatch != null)
                {
                    // Market watch likewise uses a single pair of files whatever its request type,
                    // restored through Layoutcontrol.
                    if (_gotxmarketWatch.UIMode == "HeaderExpanded")
                    {
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "Marketwatch_Layout_HeaderMinimized.xml"))
                        {
                            _gotxmarketWatch.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "Marketwatch_Layout_HeaderMinimized.xml");
                            _gotxmarketWatch.UIMode = "HeaderCollapsed";
                            e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                        }
                    }
                    else 
                    {
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "Marketwatch_Layout.xml"))
                        {
                            _gotxmarketWatch.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "Marketwatch_Layout.xml");
                            _gotxmarketWatch.UIMode = "HeaderExpanded";
                            e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                        }
                    }
                }
                else if (_gotxstockstatement != null)
                {
                    // Only MNU_STOCK is handled. The expanded layout is
                    // StockStatement_StatusBar_Less.xml, whose name does not mirror the minimized
                    // file, so a rename must keep both sides in step.
                    if (_gotxstockstatement.UIMode == "HeaderExpanded")
                    {
                        if (_gotxstockstatement.RequestType == "MNU_STOCK")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "StockStatement_HeaderMinimized.xml"))
                            {
                                // Restore and mode change share one line. UIMode is updated only
                                // if the restore returns without throwing.
                                _gotxstockstatement.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "StockStatement_HeaderMinimized.xml"); _gotxstockstatement.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                    }
                    else
                    {
                        if (_gotxstockstatement.RequestType == "MNU_STOCK")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "StockStatement_StatusBar_Less.xml"))
                            {
                                _gotxstockstatement.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "StockStatement_StatusBar_Less.xml"); _gotxstockstatement.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                    }
                }
                else if (_fenbenorMargins != null)
                {
                    // Margins handle only MNU_EQUITYMARGINS. Expanding restores
                    // EquityMarginsLayout_CA.xml, while collapsing uses
                    // EquityMargins_HeaderMinimized.xml.
                    if (_fenbenorMargins.UIMode == "HeaderExpanded")
                    {
                        if (_fenbenorMargins.RequestType == "MNU_EQUITYMARGINS")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "EquityMargins_HeaderMinimized.xml"))
                            {
                                _fenbenorMargins.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "EquityMargins_HeaderMinimized.xml"); _fenbenorMargins.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                    }
                    else
                    {
                        if (_fenbenorMargins.RequestType == "MNU_EQUITYMARGINS")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "EquityMarginsLayout_CA.xml"))
                            {
                                _fenbenorMargins.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "EquityMarginsLayout_CA.xml"); _fenbenorMargins.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                    }
                }
                else if (_gotxstatement != null)
                {
                    // The statement widget toggles only for MNU_MARGINSUMMARY, between
                    // MarginStatement_HeaderMinimized.xml and MarginStatementLay_CA.xml.
                    if (_gotxstatement.UIMode == "HeaderExpanded")
                    {
                        if (_gotxstatement.RequestType == "MNU_MARGINSUMMARY")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MarginStatement_HeaderMinimized.xml"))
                            {
                                _gotxstatement.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MarginStatement_HeaderMinimized.xml"); _gotxstatement.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                    }
                    else
                    {
                        if (_gotxstatement.RequestType == "MNU_MARGINSUMMARY")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MarginStatementLay_CA.xml"))
                            {
                                _gotxstatement.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout" + "\\" + "MarginStatementLay_CA.xml"); _gotxstatement.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                    }
                }
                else if (_cashstatement != null)
                {
                    // Cash statement restores through its own RestoreLayout method, like market
                    // depth. It toggles only for MNU_CASH.
                    if (_cashstatement.UIMode == "HeaderExpanded")
                    {
                        if (_cashstatement.RequestType == "MNU_CASH")
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "CashStatement_HeaderMinimized.xml"))
                            {
                                _cashstatement.RestoreLayout(Application.StartupPath + "\\CFG\\Layout" + "\\" + "CashStatement_HeaderMinimized.xml"); _cashstatement.UIMode = "HeaderCollapsed";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_more;
                            }
                        }
                    }
                    else
                    {
                        if (_cashstatement.RequestType == "MNU_CASH")
                        {
                            // The expanded cash layout is the StatusBar_Less file, as with the
                            // stock statement.
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout" + "\\" + "CashStatement_StatusBar_Less.xml"))
                            {
                                _cashstatement.RestoreLayout(Application.StartupPath + "\\CFG\\Layout" + "\\" + "CashStatement_StatusBar_Less.xml"); _cashstatement.UIMode = "HeaderExpanded";
                                e.Button.Properties.Image = FenbeNor.BaseUIManager.Properties.Resources.expand_less;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log. The button stays usable for the next
                // click.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs after a panel has closed. It only starts cache cleanup and does not mark the
        /// workspace as changed.
        /// </summary>
        private void Panel_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            CacheManager.CacheManager.StartCleanupTask();
        }

        /// <summary>
        /// Runs before a panel closes and does not cancel the close. The workspace is flagged as
        /// changed and the closing panel's state is saved through the sender, and only then is
        /// cleanup started.
        /// </summary>
        private void Depth_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
            CacheManager.CacheManager.SaveWSControlState(sender);
            CacheManager.CacheManager.StartCleanupTask();
        }

        /// <summary>
        /// Turns a panel close into a hide. The panel object is kept, its widget data is reset and
        /// it is tagged "Closed", instead of letting the docking manager close it.
        /// </summary>
        internal void ProcessPanelCloseOperation(DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            try
            {
                // The changed flag is set even when the rest of the operation is skipped because a
                // workspace save is running.
                CacheManager.CacheManager.IsWorkSpaceChanged = true;
                // While a workspace save is in progress, e.Cancel stays false, so the default
                // close goes ahead and no reset or tag is applied.
                if (!CacheManager.CacheManager.IsWorkspaceSavingProgress)
                {
                    if (e.Panel.Parent != null)
                    {
                        // A floating panel's parent is a FloatForm. If that form is maximized, it
                        // is set back to Normal before the panel is hidden.
                        FloatForm _fm = e.Panel.Parent as FloatForm;
                        if (_fm != null && _fm.WindowState == FormWindowState.Maximized)
                            _fm.WindowState = FormWindowState.Normal;
                    }

                    // Cancelling keeps the panel, and HideImmediately then removes it from view
                    // without waiting on an animated hide.
                    e.Cancel = true;
                    e.Panel.HideImmediately();
                    // Controls[0] needs at least one control in the container. If it is empty, the
                    // index throws and the catch logs it; by then the close is already cancelled
                    // and the panel hidden, but the Tag is not set.
                    IPersistentWidget _iWidget = e.Panel.ControlContainer.Controls[0] as IPersistentWidget;
                    // Widgets that do not implement IPersistentWidget are hidden with their data
                    // left as it was.
                    if (_iWidget != null)
                        _iWidget.ResetData();
                    // The "Closed" tag is the only marker this method leaves on a panel hidden
                    // this way.
                    e.Panel.Tag = "Closed";
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// This function is used to clear entries in the
        /// Trans entry and Orbderbook Screens(Forms and GRid contorls) while closing the windows.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TransPanel_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            // The main form takes focus first, if the cache holds a reference to it.
            if (CacheManager.CacheManager.UIManagerForm != null)
                CacheManager.CacheManager.UIManagerForm.Focus();

            // Order of steps: convert the close into a hide and reset, then run application focus
            // processing, then start cache cleanup.
            ProcessPanelCloseOperation(e);
            FenbeNor.UIFocusHelper.ApplicationFocus.ProcessApplicationFocus();
            CacheManager.CacheManager.StartCleanupTask();
        }
        //This function is used to set the OEDefault for Equity and Others
        /// <summary>
        /// This fucntion is the event to handle orderentry page
        /// change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tabCtrlOrderEntry_TabIndexChanged(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            // The page Tag is both the check value and the key into CacheManager.OrderEntry, and
            // the entry is cast directly to OrderEntry. A null Tag throws NullReferenceException,
            // and an entry of another type throws InvalidCastException; this handler has no catch.
            // Example: the page tagged "CSE_DEBT" calls SetOEDefaultValues(false), and every other
            // tag calls SetOEDefaultValues(true).
            if (e.Page.Tag.Equals("CSE_DEBT"))
            {
                ((FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry)CacheManager.CacheManager.OrderEntry[e.Page.Tag.ToString()]).SetOEDefaultValues(false);
            }
            else
            {
                ((FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry)CacheManager.CacheManager.OrderEntry[e.Page.Tag.ToString()]).SetOEDefaultValues(true);
            }
        }

        /// <summary>
        /// This fucntion is the event to handle orderentry page
        /// change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tabCtrlOBOrderEntry_TabIndexChanged(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            ((FenbeNor.BaseUI.DALVEVIK.Common.OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[e.Page.Tag.ToString()]).SetOEDefaultValues(e.Page.Text);
            ((FenbeNor.BaseUI.DALVEVIK.Common.OtherBoardOrderEntry)CacheManager.CacheManager.OrderEntry[e.Page.Tag.ToString()]).SetCaption(null as InstrumentMaster);
        }

        /// <summary>
        /// This event gets fired when EquityOrderEntry OBScript is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Item"></param>
        private void OrderEntry_ScriptSelectionChanged(object sender, BaseObject Item)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Cash link clicks are passed to MenuItemClick with the same sender and arguments, so the
        /// link acts like the matching menu item.
        /// </summary>
        private void ObjCash_CashLinkClicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MenuItemClick(sender, e);
        }
        private void ObjMktStat_RefreshedClicked(BaseObject Item, string Type)
        {
            // The refreshed item and its type string are forwarded unchanged to _processCompleted
            // when a callback is attached.
            if (this._processCompleted != null)
            {
                this._processCompleted(Item, Type);
            }
        }


        private void ObjCashQuery_OnButtonClick(object sender, EventArgs e)
        {
            if (_processCompleted != null)
            {
                // The sender is cast directly to BaseObject, so a sender of another type throws
                // InvalidCastException. The type argument is BookType.Cash.ToString(), which is
                // the enum member's name, "Cash".
                _processCompleted.Invoke((BaseObject)sender, BookType.Cash.ToString());
            }
        }

    }
}
