/*
 * Edits market watch grid themes (colors, grid font and header font) and shows each change at once
 * in a preview grid. The constructors build the controls, freeze the preview's first column and
 * store the given theme name and, optionally, the live watch list. Whichever input changes (the
 * thirteen color pickers, the two font buttons or the default checkbox), the handler builds a
 * MarketWatchTheme and hands it to grdPreview. The checkbox decides whether
 * ApplyDefaultThemeForPreview or ApplyUserDefinedThemeForPreview receives it. GenerateGridData
 * fills the preview rows, taking symbols from the watch list where it has enough items.
 * SubscribeEvents wires every handler so that calling it again adds no duplicates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Tutorials.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ResourceManager;
using Dapfor.Net.Theming;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using DevExpress.XtraLayout;
using FenbeNor.Graph.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class MarketWatchSettings : XtraUserControl
    {
        #region Events

        /// <summary>
        /// Event to notify subscribers that apply button got clicked.
        /// </summary>
        public event ButtonClick OnApplyButtonClicked;

        /// <summary>
        /// Event to notify subscribers that restore default theme button got clicked.
        /// </summary>
        public event ButtonClick OnRestoreDefaultClicked;

        /// <summary>
        /// Event to notify subscribers that default theme has changed during user operation on this control.
        /// </summary>
        public event ButtonClick OnDefaultThemeChanged;

        #endregion

        #region Declaration

        /// <summary>
        /// Sample rows for the preview grid, filled by GenerateGridData. A BindingList raises
        /// ListChanged on each Add, so a grid bound to it sees every new row.
        /// </summary>
        private BindingList<DummyData> _dataSource = new BindingList<DummyData>();
        /// <summary>
        /// Grid font last chosen in the font dialog. It holds the same instance that was stored in
        /// the theme object.
        /// </summary>
        private Font _selectedGridFont;
        /// <summary>
        /// Header font last chosen in the font dialog. The theme object gets a clone instead, so
        /// the two do not share one Font.
        /// </summary>
        private Font _selectedGridHeaderFont;
        private string _selectedTheme = string.Empty;
        /// <summary>
        /// Both font buttons do nothing while this is null. When it is set, they write the dialog
        /// result straight into it.
        /// </summary>
        private MarketWatchTheme _selectedThemeObject;                                // Selected Theme Object to Apply 
        /// <summary>
        /// Set only by the constructors that take a theme name. It stays empty when the
        /// parameterless constructor is used.
        /// </summary>
        private string _givenTheme = string.Empty;                                               // Currently applied Theme Name
        private MarketWatchThemeWrapper _defaultThemes = new MarketWatchThemeWrapper();          // Data Holder for Default Themes
        /// <summary>
        /// Replaced by the two-argument constructor. The "as" cast there yields null for any other
        /// type, and GenerateGridData then falls back to placeholder symbols.
        /// </summary>
        private ThreadSafeBindingList<InstrumentMaster> _watchDataSource = new ThreadSafeBindingList<InstrumentMaster>();

        #endregion

        #region Controls

        private IContainer components;
        private TxLayoutControl txLayoutControl1;
        private LayoutControlGroup lcGrpMain;
        private CommandButton cmdDelete;
        private CommandButton cmdEdit;
        private CommandButton cmdAdd;
        /// <summary>
        /// Its text is used as the key into CacheManager.MarketWatchThemes.ThemeMaster when the
        /// default checkbox is cleared.
        /// </summary>
        private TxThemesCombo cmbTheme;
        private LayoutControlGroup lcGrpThemeSettings;
        private LayoutControlItem layTheme;
        private LayoutControlItem layAdd;
        private LayoutControlItem layEdit;
        private LayoutControlItem layDelete;
        private ColorPickEdit clrGridBackColor;
        private ColorPickEdit clrHeaderBackColor;
        private LayoutControlGroup lcGrpTheme;
        private LayoutControlItem layHeaderBackColor;
        private LayoutControlItem layGridBackColor;
        private ColorPickEdit clrGridLineColor;
        private LayoutControlItem layGridLineColor;
        private ColorPickEdit clrGridHighlightColor;
        private ColorPickEdit clrGridForeColor;
        private ColorPickEdit clrGridHeaderForeColor;
        private LayoutControlItem layGridHeaderForeColor;
        private LayoutControlItem layGridForeColor;
        private LayoutControlItem layGridHighlightColor;
        private ColorPickEdit clrGridFirstColumnColor;
        private LayoutControlItem layGridFirstColumnColor;
        private ColorPickEdit clrGridFirstColumnTextColor;
        private LayoutControlItem layGridFirstColumnTextColor;
        private ColorPickEdit clrGridHighlightTextColor;
        private LayoutControlItem layGridHighlightTextColor;
        private ColorPickEdit clrDownTrendForeColor;
        private ColorPickEdit clrUpTrendForeColor;
        private ColorPickEdit clrDownTrendColor;
        private ColorPickEdit clrUpTrendColor;
        private LayoutControlItem layUpTrendColor;
        private LayoutControlItem layDownTrendColor;
        private LayoutControlItem layDownTrendForeColor;
        private LayoutControlItem layUpTrendForeColor;
        private LayoutControlGroup lcGrpHeaderFont;
        private LayoutControlGroup lcGrpGridFontSettings;
        private CommandButton cmdRestoreDefault;
        private LayoutControlItem layRestoreDefault;
        private CommandButton cmdApply;
        private LayoutControlItem layApply;
        private CommandButton cmdSave;
        private LayoutControlItem laySave;
        private CommandButton cmdCancel;
        private LayoutControlItem layCancel;
        private CommandButton cmdClose;
        private LayoutControlItem layClose;
        private EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// This and the other header-font EmptySpaceItems act as read-only labels: their Text shows
        /// the name, style flags and size of the chosen header font.
        /// </summary>
        private EmptySpaceItem layHeaderFontName;
        private EmptySpaceItem lcHeadeFontBold;
        private EmptySpaceItem emptySpaceItem8;
        private EmptySpaceItem emptySpaceItem9;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem lcHeaderFontUnderline;
        private EmptySpaceItem emptySpaceItem10;
        private EmptySpaceItem lcHeaderFontItalic;
        private EmptySpaceItem emptySpaceItem12;
        private EmptySpaceItem emptySpaceItem13;
        private EmptySpaceItem layHeaderFontSize;
        private CommandButton cmdHeaderFontConfig;
        private LayoutControlItem layHeaderFontConfig;
        /// <summary>
        /// Preview grid. Its first header keeps one fixed column, and every handler in this class
        /// redraws it through one of the two ApplyXxxThemeForPreview calls.
        /// </summary>
        private TxGrid grdPreview;
        private LayoutControlGroup layGrpPreview;
        private LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.Label lblWarning;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem layFontName;
        private EmptySpaceItem emptySpaceItem6;
        private EmptySpaceItem emptySpaceItem7;
        private EmptySpaceItem emptySpaceItem11;
        private EmptySpaceItem emptySpaceItem14;
        private EmptySpaceItem layGridFontName;
        private EmptySpaceItem layGridFontBold;
        private EmptySpaceItem layGridFontItalic;
        private EmptySpaceItem layGridFontUnderLine;
        private EmptySpaceItem layGridFontSize;
        private CommandButton cmdGridFontConfig;
        private LayoutControlItem layoutControlItem3;
        private EmptySpaceItem emptySpaceItem21;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Chooses the preview path. When checked, changes are previewed with
        /// ApplyDefaultThemeForPreview; otherwise they use ApplyUserDefinedThemeForPreview.
        /// </summary>
        private FenbeNor.BaseControls.Controls.CheckBox chkDefault;
        private LayoutControlItem layoutControlItem4;

        #endregion

        #region Constructors

        /// <summary>
        /// Base constructor, run first by the other two constructors through this(), so the
        /// controls exist before they set any state.
        /// </summary>
        public MarketWatchSettings()
        {
            InitializeComponent();

            // Keeps the first column (the symbol column of the sample rows) fixed while scrolling.
            // It must follow InitializeComponent, which creates grdPreview and its headers.
            grdPreview.Headers[0].FixedColumns.Count = 1;

            // Runs only after every control has been created by InitializeComponent.
            ProcessResources();
        }

        /// <summary>
        /// Only records the theme name; all control setup has already run in the chained
        /// constructor.
        /// </summary>
        public MarketWatchSettings(string ThemeName)
            : this()
        {
            _givenTheme = ThemeName;
        }

        /// <summary>
        /// Variant used with a live watch list. Its items supply real symbols for the preview rows,
        /// and the default checkbox is forced off and locked.
        /// </summary>
        public MarketWatchSettings(string ThemeName, object DataSource)
            : this()
        {
            _givenTheme = ThemeName;
            _watchDataSource = DataSource as ThreadSafeBindingList<InstrumentMaster>;
            // Unchecked means the user-defined preview path is the one used from here on;
            // disabling the box keeps it that way.
            chkDefault.Checked = false;
            chkDefault.Enabled = false;
        }

        #endregion

        #region UI Events

        /// <summary>
        /// Rebuilds the preview when the default checkbox toggles. Checked: resets the grid to the
        /// built-in theme named by the current cached theme. Unchecked: reloads the theme selected
        /// in the combo into the controls and previews it.
        /// </summary>
        private void chkDefault_CheckStateChanged(object sender, EventArgs e)
        {
            // BeginUpdate is paired with EndUpdate in the finally block, so the grid repaints once
            // and the update count stays balanced even when a step throws.
            grdPreview.BeginUpdate();
            try
            {
                if (chkDefault.Checked)
                {
                    //here the theme text == DEFAULT - so used currentapplied theme here.
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        // Parsing ignores case, so a stored name differing only in letter case
                        // still matches a KnownTheme member. A name that matches no member throws
                        // ArgumentException, which is logged below, and the preview keeps its old
                        // theme.
                        KnownTheme _ktheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        // The theme is set to null first and then to the built-in theme.
                        grdPreview.Theme = null;
                        grdPreview.Theme = Theme.FromKnownTheme(_ktheme);
                        // A throwaway grid with one header holding a single "ID" column is passed
                        // to ResetCustomTheme in place of a theme object.
                        TxGrid _preview = new TxGrid();
                        Header _default = new Header();
                        Column _column = new Column();
                        _column.Id = "ID";
                        _column.Name = "ID";
                        _default.Columns.Add(_column);
                        _preview.Headers.Add(_default);
                        grdPreview.ResetCustomTheme(_preview);
                    }
                }
                else
                {
                    // Theme names not in ThemeMaster, including an empty combo text, leave the
                    // controls and the preview untouched.
                    if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(cmbTheme.Text))
                    {
                        // Loads the named theme into the controls. The preview call below passes
                        // _selectedThemeObject, so that field must hold the loaded theme by the
                        // time this returns.
                        SetDataToUI(cmbTheme.Text);
                        if (!chkDefault.Checked)
                        {
                            grdPreview.ApplyUserDefinedThemeForPreview(_selectedThemeObject);
                        }
                        else
                        {
                            grdPreview.ApplyDefaultThemeForPreview(_selectedThemeObject);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged and not rethrown, so a bad theme never leaves the
                // settings panel; the finally block still ends the update.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                grdPreview.EndUpdate();
            }
        }

        /// <summary>
        /// Shared ColorChanged handler for all thirteen color pickers. It rebuilds a theme from the
        /// current control values and redraws the preview.
        /// </summary>
        private void ColorControl_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the control has no parent or the parent is hidden, so colors set
                // into the pickers before the host is shown cause no preview rebuild.
                if ((Parent != null) && Parent.Visible == true)
                {
                    // A fresh theme object from all current control values, not only from the
                    // picker that raised the event.
                    MarketWatchTheme objTheme = SetDataToObject();
                    if (!chkDefault.Checked)
                    {
                        grdPreview.ApplyUserDefinedThemeForPreview(objTheme);
                    }
                    else
                    {
                        grdPreview.ApplyDefaultThemeForPreview(objTheme);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shows Font Dialog to configure Grid font
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdGridFontConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // With no theme selected the button does nothing, and no dialog opens.
                if (_selectedThemeObject == null)
                {
                    return;
                }

                Font _font = null;
                if (_selectedThemeObject.GridFont != null)
                {
                    // The dialog gets a clone, so the font held by the theme is left unchanged
                    // when the dialog is cancelled.
                    _font = (Font)_selectedThemeObject.GridFont.Clone();
                }

                XtraFontDialog _obj = new XtraFontDialog(_font);
                if (_obj.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's font instance goes into both the theme object and
                    // _selectedGridFont.
                    _selectedThemeObject.GridFont = _obj.ResultFont;
                    _selectedGridFont = _obj.ResultFont;
                    // The labels show the font's properties as text. For example, bold 9 pt Tahoma
                    // shows "Tahoma", "True", "False", "False", "9".
                    layGridFontName.Text = _selectedGridFont.Name;
                    layGridFontBold.Text = _selectedGridFont.Bold.ToString();
                    layGridFontItalic.Text = _selectedGridFont.Italic.ToString();
                    layGridFontUnderLine.Text = _selectedGridFont.Underline.ToString();
                    layGridFontSize.Text = _selectedGridFont.SizeInPoints.ToString();

                    //ApplyThemeinPreview here.
                    MarketWatchTheme _mark = SetDataToObject();
                    if (!chkDefault.Checked)
                    {
                        grdPreview.ApplyUserDefinedThemeForPreview(_mark);
                    }
                    else
                    {
                        grdPreview.ApplyDefaultThemeForPreview(_mark);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shows Font Dialog to configure Grid Header Font
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdHeaderFontConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // With no theme selected the button does nothing, and no dialog opens.
                if (_selectedThemeObject == null)
                {
                    return;
                }

                Font _font = null;
                if (_selectedThemeObject.GridHeaderFont != null)
                {
                    // Cloned for the same reason as the grid font: a cancelled dialog leaves the
                    // theme's header font as it was.
                    _font = (Font)_selectedThemeObject.GridHeaderFont.Clone();
                }

                XtraFontDialog _obj = new XtraFontDialog(_font);
                if (_obj.ShowDialog() == DialogResult.OK)
                {
                    // The theme receives its own clone, while _selectedGridHeaderFont keeps the
                    // dialog's instance.
                    _selectedThemeObject.GridHeaderFont = (Font)_obj.ResultFont.Clone();
                    _selectedGridHeaderFont = _obj.ResultFont;
                    layHeaderFontName.Text = _selectedGridHeaderFont.Name;
                    lcHeadeFontBold.Text = _selectedGridHeaderFont.Bold.ToString();
                    lcHeaderFontItalic.Text = _selectedGridHeaderFont.Italic.ToString();
                    lcHeaderFontUnderline.Text = _selectedGridHeaderFont.Underline.ToString();
                    layHeaderFontSize.Text = _selectedGridHeaderFont.SizeInPoints.ToString();

                    //ApplyThemeinPreview here.
                    MarketWatchTheme _mark = SetDataToObject();
                    if (!chkDefault.Checked)
                    {
                        grdPreview.ApplyUserDefinedThemeForPreview(_mark);
                    }
                    else
                    {
                        grdPreview.ApplyDefaultThemeForPreview(_mark);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Closes the hosting form. If the parent is not a TxForm, the cast yields null and the
        /// resulting exception is only logged, so nothing closes.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            try
            {
                TxForm _frm = this.Parent as TxForm;
                _frm.Close();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Appends twelve fixed sample rows to _dataSource. Row n takes the display name of watch
        /// item n-1 when the list has at least n items, and otherwise a placeholder symbol. For
        /// example, with three watch items, rows 1 to 3 show real names and rows 4 to 12 show
        /// NONAME04 to NONAME12. Prices and quantities are constants. The list is not cleared, so a
        /// second call leaves 24 rows.
        /// </summary>
        private void GenerateGridData()
        {
            DummyData _obj = new DummyData();

            // The null check also covers the case where the constructor's "as" cast gave null.
            if ((_watchDataSource != null) && (_watchDataSource.Count > 0))
            { _obj.Symbol = _watchDataSource[0].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME01"; }
            // Buy price and quantity are fixed per row and do not depend on the watch item.
            _obj.BuyPrice = 110;
            _obj.BuyQty = 15;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 1))
            { _obj.Symbol = _watchDataSource[1].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME02"; }
            _obj.BuyPrice = 665;
            _obj.BuyQty = 18;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 2))
            { _obj.Symbol = _watchDataSource[2].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME03"; }
            _obj.BuyPrice = 645;
            _obj.BuyQty = 100;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 3))
            { _obj.Symbol = _watchDataSource[3].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME04"; }
            _obj.BuyPrice = 1810;
            _obj.BuyQty = 20;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 4))
            { _obj.Symbol = _watchDataSource[4].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME05"; }
            _obj.BuyPrice = 1750;
            _obj.BuyQty = 120;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 5))
            { _obj.Symbol = _watchDataSource[5].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME06"; }
            _obj.BuyPrice = 157;
            _obj.BuyQty = 123;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 6))
            { _obj.Symbol = _watchDataSource[6].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME07"; }
            _obj.BuyPrice = 990;
            _obj.BuyQty = 8;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 7))
            { _obj.Symbol = _watchDataSource[7].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME08"; }
            _obj.BuyPrice = 1100;
            _obj.BuyQty = 410;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 8))
            { _obj.Symbol = _watchDataSource[8].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME09"; }
            _obj.BuyPrice = 400;
            _obj.BuyQty = 50;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 9))
            { _obj.Symbol = _watchDataSource[9].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME10"; }
            _obj.BuyPrice = 1100;
            _obj.BuyQty = 410;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 10))
            { _obj.Symbol = _watchDataSource[10].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME11"; }
            _obj.BuyPrice = 100;
            _obj.BuyQty = 450;
            _dataSource.Add(_obj);

            _obj = new DummyData();
            if ((_watchDataSource != null) && (_watchDataSource.Count > 11))
            { _obj.Symbol = _watchDataSource[11].StockItemData.DisplayName; }
            else
            { _obj.Symbol = "NONAME12"; }
            _obj.BuyPrice = 130;
            _obj.BuyQty = 489;
            _dataSource.Add(_obj);
        }

        /// <summary>
        /// Enables or disables the theme combo and the Restore Default, Apply, Close, Add, Edit and
        /// Delete buttons together. Save, Cancel, the font buttons and the color pickers keep their
        /// state.
        /// </summary>
        private void ChangeControlButtonsState(bool State)
        {
            cmdRestoreDefault.ThreadSafeEnableDisable(State);

            cmdApply.ThreadSafeEnableDisable(State);

            cmdClose.ThreadSafeEnableDisable(State);

            cmdEdit.ThreadSafeEnableDisable(State);

            cmdAdd.ThreadSafeEnableDisable(State);

            cmdDelete.ThreadSafeEnableDisable(State);

            cmdDelete.ThreadSafeEnableDisable(State);

            cmbTheme.ThreadSafeEnableDisable(State);
        }

        /// <summary>
        /// Each handler is removed and then added. Removing a delegate that is not attached does
        /// nothing, and delegates with the same target and method compare equal, so repeated calls
        /// leave exactly one subscription per event.
        /// </summary>
        private void SubscribeEvents()
        {
            // Theme selection changes go to cmbTheme_EditValueChanged.
            cmbTheme.EditValueChanged -= new EventHandler(cmbTheme_EditValueChanged);
            cmbTheme.EditValueChanged += new EventHandler(cmbTheme_EditValueChanged);

            cmdAdd.Click -= new EventHandler(cmdAdd_Click);
            cmdAdd.Click += new EventHandler(cmdAdd_Click);

            cmdEdit.Click -= new EventHandler(cmdEdit_Click);
            cmdEdit.Click += new EventHandler(cmdEdit_Click);

            cmdDelete.Click -= new EventHandler(cmdDelete_Click);
            cmdDelete.Click += new EventHandler(cmdDelete_Click);

            cmdRestoreDefault.Click -= new EventHandler(cmdRestoreDefault_Click);
            cmdRestoreDefault.Click += new EventHandler(cmdRestoreDefault_Click);

            cmdApply.Click -= new EventHandler(cmdApply_Click);
            cmdApply.Click += new EventHandler(cmdApply_Click);

            cmdSave.Click -= new EventHandler(cmdSave_Click);
            cmdSave.Click += new EventHandler(cmdSave_Click);

            cmdCancel.Click -= new EventHandler(cmdCancel_Click);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);

            cmdClose.Click -= new EventHandler(cmdClose_Click);
            cmdClose.Click += new EventHandler(cmdClose_Click);

            // The two font buttons open the font dialogs handled above.
            cmdHeaderFontConfig.Click -= new EventHandler(cmdHeaderFontConfig_Click);
            cmdHeaderFontConfig.Click += new EventHandler(cmdHeaderFontConfig_Click);

            cmdGridFontConfig.Click -= new EventHandler(cmdGridFontConfig_Click);
            cmdGridFontConfig.Click += new EventHandler(cmdGridFontConfig_Click);

            // All thirteen color pickers share ColorControl_ColorChanged, so each color change
            // rebuilds the whole preview theme.
            clrDownTrendColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrDownTrendColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrDownTrendForeColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrDownTrendForeColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrGridBackColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrGridBackColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrGridFirstColumnColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrGridFirstColumnColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrGridFirstColumnTextColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrGridFirstColumnTextColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrGridForeColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrGridForeColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrGridHeaderForeColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrGridHeaderForeColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrGridHighlightColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrGridHighlightColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrGridHighlightTextColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrGridHighlightTextColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrGridLineColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrGridLineColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrHeaderBackColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrHeaderBackColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrUpTrendColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrUpTrendColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            clrUpTrendForeColor.ColorChanged -= new EventHandler(ColorControl_ColorChanged);
            clrUpTrendForeColor.ColorChanged += new EventHandler(ColorControl_ColorChanged);

            // Wired like the others, so the preview rebuilds whenever the default checkbox is
            // toggled.
            chkDefault.CheckStateChanged -= new EventHandler(chkDefault_CheckStateChanged);
            chkDefault.CheckStateChanged += new EventHandler(chkDefault_CheckStateChanged);
        }

        #endregion
    }
}
