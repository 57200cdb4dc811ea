/*
 * Lets a user assemble and submit a basket of orders, kept in a thread-safe binding list that is
 * bound to a Dapfor grid. The constructor does all the setup. It restores any saved grid layout
 * and applies cached grid settings, then styles the columns and captures the OrderPrice colours.
 * It wires grid events so that widths are readjusted and the value columns repaint on every row
 * change, and it wires the buttons, combos and a global batch-status event. The buy/sell combo
 * rewrites the side of every loaded order. Mouse movement uses the header limits measured in the
 * constructor to switch to a hand cursor, and shows a price-editing tooltip over OrderPrice cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;
using System.IO;
using FenbeNor.CacheManager;
using Dapfor.Net.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;


namespace FenbeNor.BaseUI.Common
{
    public partial class BasketOrder : DevExpress.XtraEditors.XtraUserControl
    {
        public event ObjectFactory.BatchUploadOperationCompeled OrderPlaced;
        public event ObjectFactory.ScriptOperations ScriptEvent;


        /// <summary>
        /// The grid's data source, attached in the constructor after the headers are configured;
        /// the buy/sell handler walks it to overwrite each order's Side.
        /// </summary>
        private ThreadSafeBindingList<Orders> _data = new ThreadSafeBindingList<Orders>();
        /// <summary>
        /// Holds the active language's number format when one is set in the constructor; otherwise
        /// it stays an empty string.
        /// </summary>
        private string _sumFormat = string.Empty;
        /// <summary>
        /// A bold copy of the control's own font, created only outside design mode; because it is
        /// readonly and assigned only there, it stays null in design mode.
        /// </summary>
        private readonly Font _summaryFont;
        private decimal _totalWeightage;
        private ObjectFactory.BasketMargin _basketMargin;
        /// <summary>
        /// Both minimum-stock values are set back to zero near the end of the constructor, just
        /// before ShowStockLimit runs.
        /// </summary>
        private int _minStockLimit;
        private double _minStockAmount= 0;
        private FenbeNor.BaseControls.Controls.TxToolTipController _toolTip = new FenbeNor.BaseControls.Controls.TxToolTipController();
        private bool _isActiveChecked = false;
        /// <summary>
        /// Defaults of 10 pixels, replaced in the constructor by the Active column's width and the
        /// first header's height. Together they bound the area where grdOrders_MouseMove shows a
        /// hand cursor. For example, a width of 24 and a height of 20 give a hand for any pointer
        /// with X in 0..24 and Y in 0..20.
        /// </summary>
        private int _xLimit = 10;
        private int _yLimit = 10;
        private FenbeNor.BaseControls.Controls.TxSplashScreenManager _processSplashForm;
        /// <summary>
        /// Taken from the OrderPrice column's cell appearance in the constructor and taken again
        /// after every look-and-feel change, so they follow the current theme.
        /// </summary>
        private Color _backColor;
        private Color _foreColor;
        public event ObjectFactory.ButtonClick CheckMargin;

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.BasketTypes cmbBasketType;
        private DevExpress.XtraLayout.LayoutControlItem layBasketType;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbBasketList;
        private DevExpress.XtraLayout.LayoutControlItem layBaskets;
        private FenbeNor.BaseControls.Controls.CommandButton btnSelectAll;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupOrderEntry;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private FenbeNor.BaseControls.Controls.CommandButton btnAdd;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestorID;
        private FenbeNor.BaseControls.Controls.TxGridControl investorCombo1View;
        private FenbeNor.BaseControls.Controls.SegmentCombo cmbSegment;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtWeightage;
        private FenbeNor.BaseControls.Controls.TxBuySellCombo cmbBuySell;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private FenbeNor.BaseControls.Controls.TxGridControl scriptCombo1View;
        private DevExpress.XtraLayout.LayoutControlItem layScript;
        private DevExpress.XtraLayout.LayoutControlItem laySide;
        private DevExpress.XtraLayout.LayoutControlItem layWeightage;
        private DevExpress.XtraLayout.LayoutControlItem laySegment;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private FenbeNor.BaseControls.Controls.TxGrid grdOrders;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private FenbeNor.BaseControls.Controls.TxPopupMenu mnuFileSaveOptions;
        private DevExpress.XtraBars.BarButtonItem mnuSaveALLBasketItems;
        private DevExpress.XtraBars.BarButtonItem mnuSaveUnsubmittedBasketItems;
        private DevExpress.XtraBars.BarButtonItem mnuSaveSubmittedBasketItems;
        private FenbeNor.BaseControls.Controls.TxBarManager barSaveFileMenuManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl txtAvailableMargin;
        private DevExpress.XtraLayout.LayoutControlGroup layMarginSummary;
        private DevExpress.XtraLayout.LayoutControlItem layAvailableMargin;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl txtShortOfMargin;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl txtRequiredMargin;
        private DevExpress.XtraLayout.LayoutControlItem layRequiredMargin;
        private DevExpress.XtraLayout.LayoutControlItem layShortOfMargin;
        private FenbeNor.BaseControls.Controls.CommandButton btnCheckMargin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem lblMinStockLimit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAmount;
        private DevExpress.XtraLayout.LayoutControlItem layAmount;
        private FenbeNor.BaseControls.Controls.TxBasketFillType cmbFillType;
        private FenbeNor.BaseControls.Controls.TxBasketSegment cmbBasketSegment;
        private FenbeNor.BaseControls.Controls.TxBasketPriceType cmbPriceType;
        private DevExpress.XtraLayout.LayoutControlItem layPriceType;
        private DevExpress.XtraLayout.LayoutControlItem layBasketSegment;
        private DevExpress.XtraLayout.LayoutControlItem layFillType;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbBasketInvestor;
        private FenbeNor.BaseControls.Controls.TxGridControl txGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layBasketInvestor;
        private FenbeNor.BaseControls.Controls.CommandButton cmdExport;
        private DevExpress.XtraLayout.LayoutControlItem layExport;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtSettlorID;
        private DevExpress.XtraLayout.LayoutControlItem laySettlorID;
        private FenbeNor.BaseControls.Controls.CommandButton btnSubmit;
        private FenbeNor.BaseControls.Controls.CommandButton btnCompute;
        private FenbeNor.BaseControls.Controls.CommandButton btnLoad;
        private FenbeNor.BaseControls.Controls.TxBuySellCombo txBuySell;
        private DevExpress.XtraLayout.LayoutControlItem layLoad;
        private DevExpress.XtraLayout.LayoutControlItem layCompute;
        private DevExpress.XtraLayout.LayoutControlItem layBuySell;
        private DevExpress.XtraLayout.LayoutControlItem laySubmit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
       
        public BasketOrder()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            if (!DesignMode)
            {
                _summaryFont = new Font(Font.FontFamily, Font.SizeInPoints, FontStyle.Bold);
                // Keeps the basket-type item permanently hidden from the layout, even though its
                // EditValueChanged handler is still attached further down.
                layBasketType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                CreateBasketMasterList();

                if (!DesignMode && CacheManager.CacheManager.ActiveLanguage != null)
                    _sumFormat = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                // The saved layout is restored only when this file exists; otherwise the grid
                // keeps the layout set at design time.
                string configPath = Application.StartupPath + @"\\" + "CFG" + "\\" + @"Layout" + @"\\" + @"BasketOrdersGridLayout.xml";

                if (System.IO.File.Exists(configPath))
                {
                    grdOrders.RestoreLayout(configPath, null);
                }
                // Runs after the restore, so the cached "BasketOrderSettings" are applied on top
                // of whatever the layout file set.
                FenbeNor.CacheManager.CacheManager.ApplyGridSettings(grdOrders, "BasketOrderSettings", true);
                // The first header is locked against user configuration, so its columns cannot be
                // rearranged from the grid.
                Header _header = grdOrders.Headers[0];
                if (_header != null)
                {
                    _header.Configurable = false;
                }
                ApplyBand();

                // The hand-cursor limits come from the real Active column width and header height;
                // if there is no Active column, the width stays at its default of 10.
                if (grdOrders.Headers[0]["Active"] != null)
                {
                    _xLimit = grdOrders.Headers[0]["Active"].Width;
                }
                _yLimit = grdOrders.Headers[0].Height;
                // The Status and StatusErrorCode cells are painted teal wherever those columns
                // exist; a missing column is simply skipped.
                if (_header["Status"] != null)
                {
                    _header["Status"].Appearance.CellBackColor = Color.Teal;
                }

                if (_header["StatusErrorCode"] != null)
                {
                    _header["StatusErrorCode"].Appearance.CellBackColor = Color.Teal;
                }
                // The colours are read before the editor is removed. Setting Editor to null leaves
                // the OrderPrice cells without an in-place editor.
                if (_header["OrderPrice"] != null)
                {
                    _backColor = _header["OrderPrice"].Appearance.CellBackColor;
                    _foreColor = _header["OrderPrice"].Appearance.CellForeColor;
                    _header["OrderPrice"].Editor = null;
                }
                grdOrders.DataSource = _data;
                
                // The first column gets a checkbox editor and becomes editable only when it exists
                // and is visible; a hidden first column keeps its default editor.
                if (_header != null)
                {
                    if (_header[0] != null && _header[0].Visible)
                    {
                        _header[0].Editor = new CheckBoxEditor();

                        _header[0].Editable = true;
                    }
                }
                // On every look-and-feel change, the grid theme is rebuilt from the cached theme's
                // GridThemeName, parsed ignoring case. Enum.Parse throws if that name matches no
                // KnownTheme. With no cached theme, YellowNight is used.
                LookAndFeel.StyleChanged += (s, e) =>
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        Dapfor.Net.Theming.KnownTheme savedTheme =
                        (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);

                        grdOrders.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(savedTheme);

                    }
                    else
                        grdOrders.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    // A new theme changes cell appearance, so the OrderPrice colours are read
                    // again to stay in step with it.
                    if (_header["OrderPrice"] != null)
                    {
                        _backColor = _header["OrderPrice"].Appearance.CellBackColor;
                        _foreColor = _header["OrderPrice"].Appearance.CellForeColor;
                    }
                };
                if (CacheManager.CacheManager.ActiveLanguage != null)
                {
                    // Zero margin values are shown blank. The language's number format is wrapped
                    // into a composite format, so a format of "N2" becomes "{0:N2}". The
                    // required-margin field gets no FormatString here.
                    txtShortOfMargin.ShowZeroValue = false;
                    txtAvailableMargin.ShowZeroValue = false;
                    txtRequiredMargin.ShowZeroValue = false;
                    txtShortOfMargin.FormatString = "{0:" + CacheManager.CacheManager.ActiveLanguage.NumberFormat + "}";
                    txtAvailableMargin.FormatString = "{0:" + CacheManager.CacheManager.ActiveLanguage.NumberFormat + "}";
                }
                // The settlor ID can be entered only when the application setting allows it and
                // the user is not an investor. Its value is cleared in both cases, so no earlier
                // entry carries over.
                if (CacheManager.CacheManager.ApplicationSettings.EnableSettlorID && !CacheManager.CacheManager.IsInvestor)
                {
                    txtSettlorID.Enabled = true;
                    txtSettlorID.EditValue = null;
                }
                else
                {
                    txtSettlorID.Enabled = false;
                    txtSettlorID.EditValue = null;
                }

            }
            // Each handler is removed before it is added, so it is attached exactly once and the
            // grid event fires it only one time.
            grdOrders.PaintColumnCaption -= grdOrders_PaintColumnCaption;
            grdOrders.PaintColumnCaption += grdOrders_PaintColumnCaption;
            grdOrders.MouseClick -= grdOrders_MouseClick;
            grdOrders.MouseClick += grdOrders_MouseClick;
            grdOrders.MouseMove -= grdOrders_MouseMove;
            grdOrders.MouseMove += grdOrders_MouseMove;

            grdOrders.PaintCell -= grdOrders_PaintCell;
            grdOrders.PaintCell += grdOrders_PaintCell;
            
            // Each row addition readjusts column widths and invalidates the five value columns so
            // they repaint with the new totals. A column that is missing from the header returns
            // null and is skipped. Any exception is logged and not rethrown, so a failure here
            // does not escape the grid event.
            grdOrders.RowAdded += (sender, e) =>
                {
                    try
                    {
                        ColumnAutoAdjust(sender, e.Row);
                        Column _column = null;
                        _column = e.Row.Header["OrderValue"];
                        if (_column != null) _column.Invalidate();

                        _column = e.Row.Header["Weightage"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["AdjustedWeightage"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["DistributedValue"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["AdjustedDistributedValue"];
                        if (_column != null) _column.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("grdOrders.RowAdded :: " + ex.ToString());
                    }
                };
            // This fires while the row is still present, so the widths and repaints are
            // recalculated before the removal takes effect; errors are logged the same way.
            grdOrders.RowRemoving += (sender, e) =>
                {
                    try
                    {
                        ColumnAutoAdjust(sender, e.Row);
                        Column _column = null;
                        _column = e.Row.Header["OrderValue"];
                        if (_column != null) _column.Invalidate();

                        _column = e.Row.Header["Weightage"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["AdjustedWeightage"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["DistributedValue"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["AdjustedDistributedValue"];
                        if (_column != null) _column.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("grdOrders.RowRemoving :: " + ex.ToString());
                    }
                };
            // An edit to a row can change its value and its weightage, so the same widths and
            // columns are refreshed.
            grdOrders.RowUpdated += (sender, e) =>
                {
                    try
                    {
                        ColumnAutoAdjust(sender, e.Row);
                        Column _column = null;
                        _column = e.Row.Header["OrderValue"];
                        if (_column != null) _column.Invalidate();

                        _column = e.Row.Header["Weightage"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["AdjustedWeightage"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["DistributedValue"];
                        if (_column != null) _column.Invalidate();
                        _column = e.Row.Header["AdjustedDistributedValue"];
                        if (_column != null) _column.Invalidate();
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("grdOrders.RowUpdated :: " + ex.ToString());
                    }
                };
            // Hiding or showing a row changes what is displayed, so the same adjustment and
            // repaint run again, with errors logged.
            grdOrders.RowVisibilityChanged += (sender, e) =>
            {
                try
                {
                    ColumnAutoAdjust(sender, e.Row);
                    Column _column = null;
                    _column = e.Row.Header["OrderValue"];
                    if (_column != null) _column.Invalidate();

                    _column = e.Row.Header["Weightage"];
                    if (_column != null) _column.Invalidate();
                    _column = e.Row.Header["AdjustedWeightage"];
                    if (_column != null) _column.Invalidate();
                    _column = e.Row.Header["DistributedValue"];
                    if (_column != null) _column.Invalidate();
                    _column = e.Row.Header["AdjustedDistributedValue"];
                    if (_column != null) _column.Invalidate();
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("grdOrders.RowVisibilityChanged :: " + ex.ToString());
                }
            };
            cmbBasketType.EditValueChanged -= cmbBasketType_EditValueChanged;
            cmbBasketType.EditValueChanged += cmbBasketType_EditValueChanged;
            // The load button is captioned "View" at runtime, replacing any designer text.
            btnLoad.Text = "View";
            btnLoad.ShowToolTips = true;
            btnLoad.ToolTip = "Click here to load the selected basket";
            btnLoad.Click -= btnLoad_Click;
            btnLoad.Click += btnLoad_Click;
            btnCompute.ShowToolTips = true;
            btnCompute.ToolTip = "Click here to Compute basket";
            btnCompute.Click -= btnCompute_Click;
            btnCompute.Click += btnCompute_Click;
            txBuySell.ShowToolTips = true;
            txBuySell.ToolTip = "Click here change the side of the order(s)";
            txBuySell.EditValueChanged -= txBuySell_EditValueChanged;
            txBuySell.EditValueChanged += txBuySell_EditValueChanged;
            // A subscription to a static CacheManager event; removing the handler first keeps it
            // from being attached twice.
            CacheManager.CacheManager.BatchOrderStatusChanged -= CacheManager_BatchOrderStatusChanged;
            CacheManager.CacheManager.BatchOrderStatusChanged += CacheManager_BatchOrderStatusChanged;
            btnSubmit.ShowToolTips = true;
            btnSubmit.ToolTip = "Click here to place the order(s)";
            // Submit starts disabled, and unlike the other buttons its Click handler is added
            // without first being removed.
            btnSubmit.Click += btnSubmit_Click;
            btnSubmit.Enabled = false;
            cmbPriceType.EditValueChanged -= cmbPriceType_EditValueChanged;
            cmbPriceType.EditValueChanged += cmbPriceType_EditValueChanged;
            cmbBasketSegment.EditValueChanged -= cmbBasketSegment_EditValueChanged;
            cmbBasketSegment.EditValueChanged += cmbBasketSegment_EditValueChanged;
            // The price-type combo is bound only after its EditValueChanged handler is attached.
            cmbPriceType.BindControl();
            // The basket investor combo accepts investors not already in its list and sends no
            // user-name request before binding.
            cmbBasketInvestor.AllowNewInvestor = true;
            cmbBasketInvestor.SendUserNameRequest = false;
            cmbBasketInvestor.BindControl();
            cmdExport.ShowToolTips = true;
            cmdExport.ToolTip = "Click here to export the grid data";
            cmdExport.Click -= cmdExport_Click;
            cmdExport.Click += cmdExport_Click;
            // Export is disabled for dealers when the DisableForDealer setting is on; investors
            // keep it.
            if (CacheManager.CacheManager.ApplicationSettings.DisableForDealer && !CacheManager.CacheManager.IsInvestor)
                cmdExport.Enabled = false;
            btnCheckMargin.ShowToolTips = true;
            btnCheckMargin.ToolTip = "Click here to check the margin availability";
            btnCheckMargin.Click -= btnCheckMargin_Click;
            btnCheckMargin.Click += btnCheckMargin_Click;
            // Registers the controls whose ToolTip texts the shared tooltip controller displays.
            _toolTip.ToolTipControls.Add(btnLoad);
            _toolTip.ToolTipControls.Add(txBuySell);
            _toolTip.ToolTipControls.Add(btnSubmit);
            _toolTip.ToolTipControls.Add(cmdExport);
            _toolTip.ToolTipControls.Add(btnCheckMargin);
            txLayoutControl1.MouseMove -= txLayoutControl1_MouseMove;
            txLayoutControl1.MouseMove += txLayoutControl1_MouseMove;
            txLayoutControl1.MouseLeave -= txLayoutControl1_MouseLeave;
            txLayoutControl1.MouseLeave += txLayoutControl1_MouseLeave;
            // Both minimums are cleared before ShowStockLimit, so it starts from zero limits.
            _minStockLimit = 0;
            _minStockAmount = 0;
            ShowStockLimit();
            // The amount accepts only digits and may be empty. "1500" can be typed, but "15.5" and
            // "-10" cannot.
            txtAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtAmount.Properties.Mask.EditMask = "\\d*";
            // The settlor ID allows up to 12 ASCII letters or digits. "AB12CD34" fits, while
            // spaces and punctuation are refused.
            txtSettlorID.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtSettlorID.Properties.Mask.EditMask = "[a-zA-Z0-9]{0,12}";
        }

        /// <summary>
        /// Copies the combo's display text, not its EditValue, into Side on every loaded order.
        /// BeginUpdate and EndUpdate group the changes into a single repaint. With an empty list,
        /// nothing changes.
        /// </summary>
        void txBuySell_EditValueChanged(object sender, EventArgs e)
        {
            grdOrders.BeginUpdate();
            foreach (Orders _order in _data)
                _order.Side = txBuySell.Text;
            grdOrders.EndUpdate();
        }
        void grdOrders_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cursor is managed only while the Active column exists and is editable and the
            // grid has at least one row. In any other case, the cursor keeps whatever it was last
            // set to.
            if (grdOrders.Headers[0]["Active"] != null && grdOrders.Headers[0]["Active"].Editable)
            {
                if ((grdOrders.Headers.Count > 0) && (grdOrders.Rows.Count > 0))
                {
                    // Check if mouse is over the header area (i.e. over column names)

                    if ((e.X >= 0 && e.X <= _xLimit) && (e.Y >= 0 && e.Y <= _yLimit))
                    {
                        grdOrders.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        grdOrders.Cursor = Cursors.Default;
                    }
                }
            }

            // CellTest returns the cell under the pointer, or null over headers and empty space.
            // Only OrderPrice cells get the five-second "Edit Price" tooltip, and it is shown
            // again on each mouse move over such a cell.
            Cell Obj = grdOrders.HitTests.CellTest(e.Location);
            if (Obj != null)
            {
                if (Obj.Column.Id != null && Obj.Column.Id.Equals("OrderPrice"))
                    Obj.ShowTooltip("Edit Price", TimeSpan.FromSeconds(5));
            }
            Obj = null;
        }
    }
}
