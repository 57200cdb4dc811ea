/*
 * Shows strategy-finder results in a grid, under a header with the symbol, the last traded price
 * and an option-chain link. The host calls SetInstrumentObject to attach an instrument, and then
 * SetLink to show or hide the link. The control keeps one PropertyChanged subscription on that
 * instrument's trade info, which keeps the LTP label current from any thread. Load configures the
 * grid view and hooks its handlers. Mouse-downs on hyperlink cells carry action codes PL, PM, PO
 * and OC, and are turned into the PlaceOrder, PayoffViewerClicked and OnOptionFinderCalcClicked
 * events. The constructor loads localized tooltip texts from LanguageResource, and Dispose removes
 * the trade-info subscription.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.ObjectFactory;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.MarketDetails;
using STOCKCHARTXLib;

using FenbeNor.Strategy.BaseControls;
namespace FenbeNor.Strategy.BaseUI
{
    public partial class finderResult : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// When non-null, a payoff click passes this value as the second element of the argument
        /// array and skips the strategy-order permission check.
        /// </summary>
        public object _pModeUsym = null;
        /// <summary>
        /// Set by SetInstrumentObject to "Option Chain" when derivatives are allowed, else null;
        /// SetLink copies it to the link and hides the link when it is null or empty.
        /// </summary>
        public string SetLinkText = null;
        public event EventHandler OnResultDoubleClick;
        public event EventHandler OnOptionchainClicked;
        /// <summary>
        /// Raised on PL/PM cell clicks; the sender is the row's StrategyFinderResponseSpreadout and
        /// the arguments are an object array holding the action code.
        /// </summary>
        public event OrderPlaced PlaceOrder;
        public event OrderPlaced PayoffViewerClicked;
        public event ItemClickEventHandler OnOptionFinderCalcClicked;
        /// <summary>
        /// The instrument whose trade-info PropertyChanged this control is subscribed to; it is
        /// replaced in SetInstrumentObject and unsubscribed in Dispose.
        /// </summary>
        private FenbeNor.ObjectFactory.InstrumentMaster _selected = null;
        /// <summary>
        /// Exposed through GrdResult; the constructor points it at the designer grid.
        /// </summary>
        private GridControl _grdResult = null;
        
        /// <summary>
        /// sData is a scratch variable for resource lookups; each tooltip text below stays null
        /// when the resource table is absent or its key is not found.
        /// </summary>
        string sData;
        string sPlaceMktOrder;
        string sPlaceLimitOrder;
        string sBackTesting;
        string sOptionCaculator;
        string sPayOffViewer;
         /// <summary>
         /// The setter only swaps the returned reference; the handlers, ShowHideColumn and
         /// SetColumnCaption keep using the designer grid grdResult.
         /// </summary>
         public GridControl GrdResult
        {
            get
            {
                return _grdResult;
            }
            set
            {
                _grdResult = value;
            }
        }
        /// <summary>
        /// Formats a positive price with group separators and two decimals, so 1234.5 becomes "LTP:
        /// 1,234.50"; zero or a negative price shows "LTP: " with no value.
        /// </summary>
        public void SetLTP(double Ltp)
        {
           try
            {
            string _ltp = "LTP: ";
            if (Ltp > 0)
            {

                _ltp = "LTP: " + string.Format("{0:#,#0.00}", Ltp);

            }
            // The label belongs to the UI thread, so calls from other threads are marshalled with
            // Invoke; any exception is logged and not rethrown.
            if (lblLtp.InvokeRequired)
                lblLtp.Invoke(new MethodInvoker(delegate { lblLtp.Text = _ltp; }));
            else
                lblLtp.Text = _ltp;

           }
           catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// A null Item is ignored and the current subscription is kept. Otherwise the handler moves
        /// from the previous instrument to the new one, so only one instrument drives the LTP
        /// label. The link itself is not refreshed here; call SetLink afterwards.
        /// </summary>
        public void SetInstrumentObject(FenbeNor.ObjectFactory.InstrumentMaster Item)
        {
            try
            {
                if (Item != null)
                {
                    if (_selected != null)
                    {
                        _selected.MarketItemData.TradeInfo.PropertyChanged -= TradeInfo_PropertyChanged;
                    }
                    _selected = Item;
                    _selected.MarketItemData.TradeInfo.PropertyChanged += TradeInfo_PropertyChanged;
                    // A DerivativeAllowed value of exactly "+" is the only case that enables the
                    // option-chain link.
                    if (_selected.StockItemData.DerivativeAllowed == "+")
                    {
                        SetLinkText = "Option Chain";
                    }
                    else
                    {
                        SetLinkText = null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reacts only to MarketTradePrice changes, which may arrive on any thread.
        /// </summary>
        void TradeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == "MarketTradePrice")// ltp
            {
                if (sender != null)
                {
                    TradeInfo _trdInfo = sender as TradeInfo;
                    // A zero price clears the label to "LTP: " and stops there, before any
                    // formatting.
                    if (_trdInfo.MarketTradePrice == 0)
                    {
                        if (lblLtp.InvokeRequired)
                            lblLtp.Invoke(new MethodInvoker(delegate { lblLtp.Text = "LTP: "; }));
                        else
                            lblLtp.Text = "LTP: ";
                        return;
                    }
                    // Currency prices get four decimals and others two, so 1.23456 becomes
                    // "1.2346" or "1.23". The marshalled branch reads the currency flag from the
                    // sender, while the direct branch reads it from _selected's trade info.
                    if (lblLtp.InvokeRequired)
                        lblLtp.Invoke(new MethodInvoker(delegate
                        {
                            if (_trdInfo.IsCurrency)
                            {
                                lblLtp.Text = "LTP: " + string.Format("{0:#,#0.0000}", _trdInfo.MarketTradePrice);
                            }
                            else
                            {
                                lblLtp.Text = "LTP: " + string.Format("{0:#,#0.00}", _trdInfo.MarketTradePrice);
                            }
                        }));
                    else
                        if (_selected.MarketItemData.TradeInfo.IsCurrency)
                    {
                        lblLtp.Text = "LTP: " + string.Format("{0:###,#0.0000}", _trdInfo.MarketTradePrice);
                    }
                    else
                    {
                        lblLtp.Text = "LTP: " + string.Format("{0:###,#0.00}", _trdInfo.MarketTradePrice);
                    }
                }
            }
        }
        /// <summary>
        /// Prefixes the symbol with "Symbol : ", so "ABC" shows as "Symbol : ABC".
        /// </summary>
        public void SetSymbol(string symbol)
        {
            if (lblSymbol.InvokeRequired)
                lblSymbol.Invoke(new MethodInvoker(delegate { lblSymbol.Text = "Symbol : " + symbol; }));
            else
                lblSymbol.Text = "Symbol : " + symbol;
        }
        /// <summary>
        /// Copies SetLinkText to the link, then sets the link's layout item visible only when the
        /// text is non-empty. Both steps run on the UI thread.
        /// </summary>
        public void SetLink()
        {
            if (lnkOptionChain.InvokeRequired)
                lnkOptionChain.Invoke(new MethodInvoker(delegate
                {
                    {
                        lnkOptionChain.Text = SetLinkText;
                        if (string.IsNullOrEmpty(SetLinkText))
                        {
                            layoutControlItem3.ContentVisible = false;
                        }
                        else
                        {
                            layoutControlItem3.ContentVisible = true;
                        }
                    }
                }));
            else
            {
                lnkOptionChain.Text = SetLinkText;
                if (string.IsNullOrEmpty(SetLinkText))
                {
                    layoutControlItem3.ContentVisible = false;
                }
                else
                {
                    layoutControlItem3.ContentVisible = true;
                }

            }
        }
        /// <summary>
        /// InitializeComponent must run first so the designer controls exist. SetLink runs while
        /// SetLinkText is still null, so the link starts hidden. Localized strings load only at run
        /// time, and only when LanguageResource is non-null.
        /// </summary>
        public finderResult()
        {
            InitializeComponent();
            _grdResult = grdResult;
            SetLink();
            lnkOptionChain.Click += new System.EventHandler(lnkOptionChain_Click);
            if (!this.DesignMode)
            {
                if (FenbeNor.CacheManager.CacheManager.LanguageResource != null)
                {
                    sData = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STR_PLACEMKTORDER");
                    if (sData != null)
                    {
                        sPlaceMktOrder = sData;
                    }

                    sData = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STR_PLACELMTORDER");
                    if (sData != null)
                    {
                        sPlaceLimitOrder = sData;
                    }
                    sData = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STR_BACKTESTING");
                    if (sData != null)
                    {
                        sBackTesting = sData;
                    }
                    sData = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STR_OPTIONCALCULATOR");
                    if (sData != null)
                    {
                        sOptionCaculator = sData;
                    }
                    sData = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("STR_PAYOFFVIEWER");
                    if (sData != null)
                    {
                        sPayOffViewer = sData;
                    }

                }
            }
        }
        /// <summary>
        /// Raises OnOptionchainClicked with the selected instrument as sender. Nothing happens when
        /// no instrument is set or no one subscribes.
        /// </summary>
        private void lnkOptionChain_Click(object sender, System.EventArgs e)
        {
            if (OnOptionchainClicked != null)
            {
                if (_selected != null)
                {
                    OnOptionchainClicked(_selected, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Makes the grid read-only and turns off the column, group and footer menus, grouping,
        /// filtering and column moving. It expands groups, enables automatic row height and cell
        /// merging, and then hooks the drawing, merge, row-height and mouse handlers.
        /// </summary>
        private void finderResult_Load(object sender, EventArgs e)
        {
            grdViewResult.OptionsView.ShowGroupPanel = false;
            grdViewResult.OptionsView.ShowIndicator = false;
            grdViewResult.OptionsBehavior.Editable = false;
            grdViewResult.OptionsMenu.EnableColumnMenu = false;
            grdViewResult.OptionsMenu.EnableGroupPanelMenu = false;
            grdViewResult.OptionsMenu.EnableFooterMenu = false;
            grdViewResult.OptionsCustomization.AllowGroup = false;
            grdViewResult.OptionsCustomization.AllowFilter = false;
            grdViewResult.OptionsFilter.AllowFilterEditor = false;
            grdViewResult.OptionsCustomization.AllowColumnMoving = false;
            grdViewResult.Appearance.GroupRow.TextOptions.WordWrap = WordWrap.Wrap;
            grdViewResult.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(grdViewResult_CalcRowHeight);
            grdViewResult.BestFitColumns();
            grdViewResult.OptionsBehavior.AutoExpandAllGroups = true;
            grdViewResult.ExpandAllGroups();
            grdViewResult.OptionsCustomization.AllowRowSizing = false;
            grdViewResult.OptionsView.RowAutoHeight = true;
            grdViewResult.OptionsView.AllowCellMerge = true;
            grdViewResult.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(grdViewResult_CustomDrawGroupRow);
            grdViewResult.CellValueChanged += new CellValueChangedEventHandler(grdViewResult_CellValueChanged);
            grdViewResult.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grdViewResult_CustomDrawCell);
            grdViewResult.CalcRowHeight += new RowHeightEventHandler(grdViewResult_CalcRowHeight);
            grdViewResult.CellMerge += new CellMergeEventHandler(grdViewResult_CellMerge);
            grdViewResult.MouseDown += new MouseEventHandler(grdViewResult_MouseDown);
            grdViewResult.MouseMove += grdViewResult_MouseMove;

        }

        /// <summary>
        /// Over a hyperlink cell of a StrategyFinderResponseSpreadout row, the cell value is an
        /// action code, and the matching localized text is shown as a hint. Any other code shows
        /// nothing.
        /// </summary>
        void grdViewResult_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hi = (sender as GridView).CalcHitInfo(new Point(e.X, e.Y));
            if (hi.InRowCell && hi.Column.ColumnEdit is RepositoryItemHyperLinkEdit)
            {
                GridView view = sender as GridView;
                object cellValue = view.GetRowCellValue(hi.RowHandle, hi.Column);
                StrategyFinderResponseSpreadout _strategyData = grdViewResult.GetRow(hi.RowHandle) as StrategyFinderResponseSpreadout;
                if (_strategyData != null)
                {
                    string _action = cellValue.ToString();
                    if (_action == "PO")
                    {
                        FinderToolTip.ShowHint(sPayOffViewer);
                    }
                    else if (_action == "PM")
                    {
                        FinderToolTip.ShowHint(sPlaceMktOrder);
                    }
                    else if (_action == "PL")
                    {
                        FinderToolTip.ShowHint(sPlaceLimitOrder);
                    }
                    else if (_action == "OC")
                    {
                        FinderToolTip.ShowHint(sOptionCaculator);
                    }
                      
                }
            }
        }

        /// <summary>
        /// EventArgs carries no position, so the current mouse position is converted to grid
        /// coordinates. OnResultDoubleClick is raised only when that point is over a row and a
        /// column.
        /// </summary>
        void grdViewResult_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView dg = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            System.Drawing.Point pt = dg.GridControl.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = dg.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {
                if (info.Column != null)
                {
                    if (OnResultDoubleClick != null)
                    {
                        OnResultDoubleClick(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Clears AllowEdit on the column the first time an editor is requested for it, so the
        /// column stays non-editable from then on.
        /// </summary>
        private void grdViewResult_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column.OptionsColumn.AllowEdit)
            {
                e.Column.OptionsColumn.AllowEdit = false;
            }
        }
        /// <summary>
        /// Turns a click on a hyperlink cell into a host event, chosen by the cell's action code.
        /// Only rows bound to StrategyFinderResponseSpreadout are handled, and codes other than PL,
        /// PM, PO and OC do nothing.
        /// </summary>
        private void grdViewResult_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hi = (sender as GridView).CalcHitInfo(new Point(e.X, e.Y));
            if (hi.InRowCell && hi.Column.ColumnEdit is RepositoryItemHyperLinkEdit)
            {
                GridView view = sender as GridView;
                object cellValue = view.GetRowCellValue(hi.RowHandle, hi.Column);
                StrategyFinderResponseSpreadout _strategyData = grdViewResult.GetRow(hi.RowHandle) as StrategyFinderResponseSpreadout;
                if (_strategyData != null)
                {
                    string _action = cellValue.ToString();
                    if (_action == "PL" || _action == "PM")
                    {
                        if (PlaceOrder != null)
                        {
                            // Orders reach the host only while IsStrategyOrderAllowed is true;
                            // otherwise the user sees an information message and no event is
                            // raised.
                            if (FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed)
                            {
                                PlaceOrder(_strategyData, new object[] { _action });
                            }
                            else
                            {
                                XtraMessageBox.Show("User cannot place an order. Derivative product is not registered.", "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else if (_action == "PO")
                    {
                        if (PayoffViewerClicked != null)
                        {
                            // Gives the clicked row the whole result list as FinderDB. If the data
                            // source is not a BindingList of this type, the cast yields null and
                            // FinderDB is set to null.
                            if (grdResult.DataSource != null)
                            {
                                _strategyData.FinderDB = grdResult.DataSource as System.ComponentModel.BindingList<StrategyFinderResponseSpreadout>;
                            }
                            // With _pModeUsym set, the payoff event fires without the permission
                            // check and carries _pModeUsym as a second argument; otherwise the
                            // order permission is required.
                            if (_pModeUsym != null)
                            {
                                PayoffViewerClicked(_strategyData, new object[] { _action, _pModeUsym });
                            }
                            else
                            {
                                if (FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed)
                                {
                                    PayoffViewerClicked(_strategyData, new object[] { _action });

                                }
                                else
                                {
                                    XtraMessageBox.Show("User cannot place an order. Derivative product is not registered.", "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    else if (_action == "OC")
                    {
                        DataRow _r = grdViewResult.GetDataRow(hi.RowHandle);
                        // The event args carry a new BarButtonItem whose Name,
                        // MNU_OPTIONPRICINGCALCULATOR, identifies the command to subscribers; the
                        // row data replaces the grid view as sender.
                        BarButtonItem _btn = new BarButtonItem();
                        ItemClickEventArgs evt = new ItemClickEventArgs(_btn, null);
                        evt.Item.Name = "MNU_OPTIONPRICINGCALCULATOR";
                        sender = _strategyData;
                        if (OnOptionFinderCalcClicked != null)
                        {
                            OnOptionFinderCalcClicked(sender, evt);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Data rows (handle &gt;= 0) take the height of the trend image that is strictly taller
        /// than both others. On a tie the height is 35: heights 32, 24, 24 give 32, while 32, 32,
        /// 24 give 35.
        /// </summary>
        void grdViewResult_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                if (Resource.bear.Height > Resource.bull.Height && Resource.bear.Height > Resource.neutral.Height)
                {
                    e.RowHeight = Resource.bear.Height;
                }
                else if (Resource.bull.Height > Resource.bear.Height && Resource.bull.Height > Resource.neutral.Height)
                {
                    e.RowHeight = Resource.bull.Height;
                }
                else if (Resource.neutral.Height > Resource.bear.Height && Resource.neutral.Height > Resource.bull.Height)
                {
                    e.RowHeight = Resource.neutral.Height;
                }
                else
                {
                    e.RowHeight = 35;
                }
            }
            try
            {
              
                // Group rows grow by the height of their wrapped display text, added to the height
                // already in e.RowHeight; any exception is swallowed and leaves that height as it
                // was.
                if (((sender as GridView).IsGroupRow(e.RowHandle)))
                {
                    GridViewInfo gv = ((sender as GridView).GetViewInfo()) as GridViewInfo;
                    int baseHeight;
                    Size sz = gv.PaintAppearance.GroupRow.CalcTextSizeInt(gv.GInfo.Graphics, "Wg", 100);
                    baseHeight = sz.Height;
                    int refHeight = e.RowHeight;
                    string text = gv.View.GetGroupRowDisplayText(e.RowHandle);
                    Rectangle rect = gv.ViewRects.Rows;
                    // The text width shrinks by one preview indent per nesting level plus two. For
                    // example, a 600-pixel row area with indent 10 at level 0 leaves 580.
                    int maxWidth = rect.Width - gv.PreviewIndent * (gv.View.GetRowLevel(e.RowHandle) + 2);
                    Size s = gv.PaintAppearance.GroupRow.CalcTextSizeInt(gv.GInfo.Graphics, text, maxWidth);
                    int textHeight = s.Height;
					e.RowHeight = e.RowHeight + textHeight;
                }
            }
            catch { }
        }
        /// <summary>
        /// Only MarketTrend, PO, PL, PM and BT may merge, using the default comparison because
        /// Handled stays false for them. Every other column is forced not to merge.
        /// </summary>
        void grdViewResult_CellMerge(object sender, CellMergeEventArgs e)
        {
            if (e.Column != grdViewResult.Columns["MarketTrend"]
               && e.Column != grdViewResult.Columns["PO"]
               && e.Column != grdViewResult.Columns["PL"]
               && e.Column != grdViewResult.Columns["PM"]
               && e.Column != grdViewResult.Columns["BT"])
            {
                e.Merge = false;
                e.Handled = true;
            }
        }
        /// <summary>
        /// Maps the MarketTrend code or word to the bear, neutral or bull image. Unknown values
        /// draw nothing, and Handled is set for every cell in this column, so its text is never
        /// painted.
        /// </summary>
        void grdViewResult_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == grdViewResult.Columns["MarketTrend"])
            {
                System.Drawing.Image img = null;
                switch (e.CellValue.ToString())
                {
                    case "BE":
                        img = Resource.bear;
                        break;
                    case "Bear":
                        img = Resource.bear;
                        break;
                    case "Bearish":
                        img = Resource.bear;
                        break;
                    case "NE":
                        img = Resource.neutral;
                        break;
                    case "NU":
                        img = Resource.neutral;
                        break;
                    case "Neutral":
                        img = Resource.neutral;
                        break;
                    case "BU":
                        img = Resource.bull;
                        break;
                    case "Bull":
                        img = Resource.bull;
                        break;
                    case "Bullish":
                        img = Resource.bull;
                        break;

                    default:
                        img = null;
                        break;
                }
                if (img != null)
                {
                    // The image is drawn at its natural size, aligned to the cell top and shifted
                    // right of the cell's left edge by half its own width.
                    e.Graphics.DrawImage(img, new Rectangle(e.Bounds.X + img.Width / 2, e.Bounds.Y, img.Width, img.Height));
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Commits the edited row, and refreshes the summaries only when that commit succeeds.
        /// </summary>
        void grdViewResult_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView viewDown = sender as GridView;
            if (viewDown.UpdateCurrentRow() == true)
            {
                viewDown.UpdateSummary();
            }
        }
        /// <summary>
        /// For groups on StrategyProfile, the group text becomes the row's StrategyProfileString,
        /// four spaces, then the group summary text. When the row at the group handle is not a
        /// StrategyFinderResponseSpreadout, the profile part is empty.
        /// </summary>
        private void grdViewResult_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null)
                return;
            if (info.Column.FieldName.Equals("StrategyProfile"))
            {
                string resultValue;
                if (grdViewResult.GetGroupRowValue(info.RowHandle) != null)
                {
                    resultValue = grdViewResult.GetGroupRowValue(info.RowHandle).ToString();
                }
                else
                {
                    resultValue = string.Empty;
                }
                string totalGroup = grdViewResult.GetGroupSummaryText(info.RowHandle);
                string _resultValue = string.Empty;
                StrategyFinderResponseSpreadout _finderResulttData = grdViewResult.GetRow(info.RowHandle) as StrategyFinderResponseSpreadout;
                if (_finderResulttData != null)
                {
                    _resultValue = _finderResulttData.StrategyProfileString;
                }
                info.GroupText = string.Format("{0}    {1}", _resultValue, totalGroup);
            }
        }
        /// <summary>
        /// Takes comma-separated field names such as "PO,PL" and skips names that are not found.
        /// Nothing is trimmed, so "PO, PL" looks up " PL" and misses it. Visibility is set on the
        /// UI thread.
        /// </summary>
        private void ShowHideColumn(string columns, bool State)
        {
            string[] _columns = columns.Split(',');
            GridColumn _clm = null;
            GridView gridView = grdResult.MainView as GridView;
            foreach (string clmn in _columns)
            {
                _clm = gridView.Columns[clmn] as GridColumn;
                if (_clm != null)
                {
                    if (grdResult.InvokeRequired)
                    {
                        grdResult.Invoke(new MethodInvoker(() => _clm.Visible = State));
                    }
                    else
                    {
                        _clm.Visible = State;
                    }
                }
            }
        }
        /// <summary>
        /// Each comma-separated entry must have the form "FieldName~Caption", so "PO~Payoff"
        /// captions the PO column "Payoff". An entry without '~' has no second part to read.
        /// </summary>
        private void SetColumnCaption(string columns)
        {
            string[] _columns = columns.Split(',');
            GridColumn _clm = null;
            GridView gridView = grdResult.MainView as GridView;
            foreach (string clmn in _columns)
            {
                string[] _caption = clmn.Split('~');
                _clm = gridView.Columns[_caption[0]] as GridColumn;
                if (_clm != null)
                {
                    if (grdResult.InvokeRequired)
                    {
                        grdResult.Invoke(new MethodInvoker(() => _clm.Caption = _caption[1]));
                    }
                    else
                    {
                        _clm.Caption = _caption[1];
                    }

                }
            }
        }
    }
}
