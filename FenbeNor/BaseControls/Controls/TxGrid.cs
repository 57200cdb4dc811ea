/*
 * A grid control that adds to its base grid: themes, up and down trend highlighting of updated
 * cells, type-to-search and type-to-filter, per-column settings, saving and restoring layouts, CSV
 * export and clipboard copy. The column settings dictionaries reach the columns only when
 * UpdateHeaderSettings runs, so fill them and create the columns first. The theme methods store
 * colours in fields that OnPaintCell, OnRowAdded and OnRowUpdated read later. Typed keys build a
 * lower-case prefix in _chars for search and filter, and a 500 ms timer clears it. Column moves,
 * visibility changes and sorts raise a flag, and Dispose then offers to save the layout.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Text;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
using System.Drawing;
using Dapfor.Net.Editors;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using DevExpress.XtraEditors;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using FenbeNor.ResourceManager;
using System.Linq;
using System.Reflection;
using Dapfor.Net.Filters;
#endregion
namespace FenbeNor.BaseControls.Controls
{
    public class TxGrid : Dapfor.Net.Ui.Grid
    {
        #region private declaration

        private System.ComponentModel.IContainer components;

        #region DepthByPrice
        /// <summary>
        /// Text typed so far, kept in lower case. OnKeyPress appends to it or trims it, the search,
        /// filter and paint code read it, and Escape or a timer tick after a key release empties
        /// it.
        /// </summary>
        private string _chars = string.Empty;
        #endregion

        #region Object declaration
        /// <summary>
        /// Per-column display settings keyed by column id. The second pass of UpdateHeaderSettings
        /// takes formats and cell colours from it, and OnRowUpdated uses an entry's previous-value
        /// column name to decide the trend colour.
        /// </summary>
        private SerializableDictionary<string, ColumnSettings> m_ObjAppearance =
                                            new SerializableDictionary<string, ColumnSettings>();
        /// <summary>
        /// Per-column behaviour settings keyed by column id. The first pass of UpdateHeaderSettings
        /// reads them for caption colours, flags, width, format, filter and editor, and
        /// ColumnString reads them for the caption resource id.
        /// </summary>
        private SerializableDictionary<string, GridHeaderSetting> m_ObjGridSettings =
                                            new SerializableDictionary<string, GridHeaderSetting>();
        #endregion

        #region Private flag
        /// <summary>
        /// Only CellHighlight gives a selected row its tag's pattern colours in
        /// OnSelectionChanging. Any other mode, including this default, restores the even or odd
        /// theme colours instead.
        /// </summary>
        NotifyMode m_HighlighMode = NotifyMode.BarHighlight;
        /// <summary>
        /// Chooses the test used by IsFilterMatched. With the default StartsWith, a cell matches
        /// when its displayed text begins with the typed text, ignoring case.
        /// </summary>
        SearchMatchType m_SearchType = SearchMatchType.StartsWith; 
        /// <summary>
        /// Started by InitTimer once the grid has rows. Each tick can clear the typed text, but
        /// only after a key has been released.
        /// </summary>
        System.Windows.Forms.Timer m_SearchReset = new System.Windows.Forms.Timer();
        List<string> m_ToolTipFieldList = new List<string>();
        /// <summary>
        /// Copied into every TxCustomDataFormat that UpdateHeaderSettings builds, so it must be set
        /// before that call to affect the column formats.
        /// </summary>
        bool m_blShowZero = true;
        /// <summary>
        /// Passed only to the formats built from the language data-type table in
        /// UpdateHeaderSettings. The plain display-format path does not take it.
        /// </summary>
        bool m_ShowNegative = true;
        Color color = Color.Transparent; 
        private Color _forecolor = Color.Black;
        /// <summary>
        /// Two-level map. The outer key is both the second '|' part of a row Tag and a field id
        /// that OnRowAdded and ProcessRowUpdate re-evaluate. The inner key is the third Tag part,
        /// whose colours OnSelectionChanging applies.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<string, ColumnSettings>> m_PattrenHighLight =
            new SerializableDictionary<string, SerializableDictionary<string, ColumnSettings>>();
        bool m_ShowHideHeaderMenu;
        /// <summary>
        /// True when the restored layout file lies in the logged-in user's folder.
        /// UpdateHeaderSettings then leaves column visibility as the layout file set it.
        /// </summary>
        bool _useLayoutFileSettings;
        bool blnHideScrollBar;
        /// <summary>
        /// Set to true by the apply and preview theme methods and to false by ResetCustomTheme.
        /// While it is true, selected-row painting and trend highlighting use the colours stored
        /// from the theme, not the application colour settings.
        /// </summary>
        bool _isInCustomThemeMode;
        #endregion

        #endregion

        #region Dispose
        /// <summary>
        /// Before teardown, asks whether to save the layout when it changed and change notification
        /// is on. The file saved is the active workspace layout path joined with the file name that
        /// RestoreLayout recorded. Every step sits inside one catch-all, so a failing prompt, save
        /// or disposal ends the method without an error.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (m_LayoutChanged && !base.DesignMode && m_EnableLayoutChangeNotification)
                {
                    string message = null;
                    string caption = null;
                    string defaultCaption = "Layout Changed";

                    // The message and caption are looked up by the ids set through the two
                    // resource-id properties. A missing language resource leaves both strings
                    // null.
                    if (CacheManager.CacheManager.LanguageResource != null)
                    {
                        message = CacheManager.CacheManager.LanguageResource.GetString(m_LayoutChangeWarningResID);
                        caption = CacheManager.CacheManager.LanguageResource.GetString(m_LayoutChangeWarningCaptionResID);
                    }

                    DialogResult result;

                    // Three fallbacks. With both strings found, both are used. With only the
                    // message found, it is paired with the default caption. With no message, a
                    // fixed English text is shown.
                    if (message != null && caption != null)
                    {
                        result = CacheManager.CacheManager.CustomMessageBox.Show((IWin32Window)null, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    }
                    else if (message != null)
                    {
                        result = CacheManager.CacheManager.CustomMessageBox.Show((IWin32Window)null, message, defaultCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        result = CacheManager.CacheManager.CustomMessageBox.Show((IWin32Window)null, "Layout Changed do you want save the current layout", defaultCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    }

                    if (result == DialogResult.Yes)
                    {
                        SaveLayout(CacheManager.CacheManager.GetActiveWSLayoutPath + m_LayoutFile);
                    }
                }

                // The fields are cleared only after the prompt, because the save above still needs
                // m_LayoutFile.
                _chars = null;
                m_ObjAppearance = null;
                m_ObjGridSettings = null;
                _filter = null;
                _matchString = null;
                _regExpression = null;
                m_SearchField = null;
                m_RegExp = null;
                m_ToolTipFieldList = null;
                m_PattrenHighLight = null;
                m_LayoutFile = null;
                m_LayoutChangeWarningResID = null;
                m_LayoutChangeWarningCaptionResID = null;
                _upArrow.Dispose();
                _downArrow.Dispose();

                if (disposing && components != null)
                {
                    components.Dispose();
                }

                base.Dispose(disposing);

                m_SearchReset.Enabled = false;
                m_SearchReset.Stop();
                m_SearchReset = null;
            }
            catch
            { }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region Flag For Controlling backcolor / forecolor
        /// <summary>
        /// Read only when UpdateHeaderSettings builds the column formats. Changing it afterwards
        /// leaves the formats already built as they are.
        /// </summary>
        public bool ShowZeroValue
        {
            get { return m_blShowZero; }
            set { m_blShowZero = value; }
        }

        /// <summary>
        /// Takes effect only through the data-type branch of UpdateHeaderSettings, so it must be
        /// set before that call.
        /// </summary>
        public bool ShowNegative
        {
            get { return m_ShowNegative; }
            set { m_ShowNegative = value; }
        }

        #endregion

        #region Themes
        #region flag to adjust row height to the font
        /// <summary>
        /// When true, UpdateRowsFont and OnRowAdded set row and column-panel heights to twice the
        /// font size.
        /// </summary>
        bool _autoAdjustRowHeight = true;
        public bool AutoAdjustRowHeight
        {
            get { return _autoAdjustRowHeight; }
            set { _autoAdjustRowHeight = value; }
        }
        #endregion

        /// <summary>
        /// While true, ProcessCmdKey consumes the Tab key and moves the selection one row down,
        /// wrapping back to the first row.
        /// </summary>
        private bool _treatTabAsNextRowNavigation;

        public bool TreatTabAsNextRowNavigation
        {
            get { return _treatTabAsNextRowNavigation; }
            set { _treatTabAsNextRowNavigation = value; }
        }

        #region flag to stretch the header columns
        /// <summary>
        /// Read only at the end of UpdateHeaderSettings, where it switches every header to fill the
        /// header area.
        /// </summary>
        bool _headerAutoStrech = false;
        public bool HeaderAutoStrech
        {
            get { return _headerAutoStrech; }
            set { _headerAutoStrech = value; }
        }
        #endregion

        /// <summary>
        /// Copies header, row, grid-line and font appearance from another grid onto a new theme
        /// derived from the current named theme. The selection and row-selector colours come from
        /// the application highlight colours read at construction. Custom-theme mode is switched
        /// off, so painting and trend highlighting go back to the application colour settings. A
        /// null grid or a failure skips the copy, but the update still ends and the grid repaints.
        /// </summary>
        public void ResetCustomTheme(TxGrid ResetItem)
        {
            base.BeginUpdate();

            try
            {
                if (ResetItem != null)
                {
                    Header H = this.Headers[0];

                    if (H != null)
                    {
                        this.Theme = null;
                        KnownTheme theme;

                        if (CacheManager.CacheManager.CurrentTheme != null)
                        {
                            // The theme name is parsed ignoring case, so "office2010black" finds
                            // the same member. An unknown name throws, and the catch then skips
                            // the whole theme change.
                            theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        }
                        else
                        {
                            theme = KnownTheme.Office2010Black;
                        }

                        Theme gt = Theme.FromKnownTheme(theme);
                        Theme nt = new Theme("TxTheme", gt);

                        nt.Renderers.GridRenderer.Appearance.ColumnNormal.GradientEnabled = ResetItem.Theme.Renderers.GridRenderer.Appearance.ColumnNormal.GradientEnabled;
                        nt.Renderers.GridRenderer.Appearance.ColumnNormal.ForeColor = ResetItem.Theme.Renderers.GridRenderer.Appearance.ColumnNormal.ForeColor;
                        nt.Renderers.GridRenderer.Appearance.ColumnNormal.BackColor = ResetItem.Theme.Renderers.GridRenderer.Appearance.ColumnNormal.BackColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor = ResetItem.Theme.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = ResetItem.Theme.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor = ResetItem.Theme.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = ResetItem.Theme.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor = _highlightForeColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = _highlightBackColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor = _highlightForeColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = _highlightBackColor;
                        nt.Renderers.GridRenderer.Appearance.SelectionColor = _highlightBackColor;
                        this.Selection.Color = _highlightBackColor;

                        foreach (Header s in this.Headers)
                        {
                            // Every header takes the caption font of the source grid's first
                            // header.
                            s.Appearance.ColumnCaptionFont = ResetItem.Headers[0].Appearance.ColumnCaptionFont;
                        }

                        nt.Renderers.GridRenderer.Appearance.OddRow = ResetItem.Theme.Renderers.GridRenderer.Appearance.OddRow;
                        nt.Renderers.GridRenderer.Appearance.EvenRow = ResetItem.Theme.Renderers.GridRenderer.Appearance.EvenRow;
                        nt.Renderers.GridRenderer.Appearance.BackColor = ResetItem.Theme.Renderers.GridRenderer.Appearance.BackColor;

                        foreach (Header f in this.Headers)
                        {
                            foreach (Column C in f.Columns)
                            {
                                // Every column of every header takes the row font of the source
                                // grid's first header.
                                C.Appearance.CellFont = ResetItem.Headers[0].Appearance.RowFont;
                            }
                            // For a header whose first column has index 0, the fixed-column
                            // colours become a transparent background with the source's
                            // column-panel fore colour.
                            if (f.Columns[0].Index == 0)
                            {
                                _fixedColumnsBackColor = Color.Transparent;
                                _fixedColumnsForeColor = ResetItem.Headers[0].Appearance.ColumnPanel.ForeColor;
                            }
                        }

                        this.Theme = nt;
                        // This runs after the new theme is assigned, so each row's first cell
                        // copies the colours of its second cell under that theme.
                        ResetFixedColumnTheme();
                        this.Appearance.HorizontalLinesColor = ResetItem.Appearance.HorizontalLinesColor;
                        this.Appearance.VerticalLinesColor = ResetItem.Appearance.VerticalLinesColor;
                        this.Font = ResetItem.Font;
                        // False leaves the first-column cell colours as ResetFixedColumnTheme just
                        // set them, while rows and panels are still resized to the font.
                        if (_autoAdjustRowHeight)
                        {
                            UpdateRowsFont(false);
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                // This runs in finally, so custom mode is off even when the copy failed part way.
                _isInCustomThemeMode = false;
                base.EndUpdate();
                this.NotifyInvalidate(this.ClientRectangle);
                this.Refresh();
                this.Invalidate();
            }

            // Once the update has ended, every column and its cells are invalidated, so cells
            // painted under the old theme are redrawn.
            foreach (Header H in this.Headers)
            {
                foreach (Column N in H)
                {
                    N.Invalidate();
                    N.InvalidateCells();
                }
            }
        }

        /// <summary>
        /// Gives each row's first cell the fore, back and gradient colours of its second cell, so
        /// the first column blends into the row. The copy repeats once for each header whose first
        /// column has index 0. A row with fewer than two cells throws, and the catch then ends the
        /// whole pass.
        /// </summary>
        public void ResetFixedColumnTheme()
        {
            try
            {
                foreach (Row R in this.Rows)
                {
                    foreach (Header H in this.Headers)
                    {
                        if (H.Columns[0].Index == 0)
                        {
                            R[0].Appearance.ForeColor = R[1].Appearance.ForeColor;
                            R[0].Appearance.BackColor = R[1].Appearance.BackColor;
                            R[0].Appearance.GradientEndBackColor = R[1].Appearance.GradientEndBackColor;
                        }
                    }
                }
            }
            catch
            { }
        }


        #region Apply user defined theme
        /// <summary>
        /// Builds a theme from a stored market-watch theme: header colours with no gradient,
        /// selection and row-selector colours, one fore and back colour for all rows, grid lines,
        /// fonts and first-column colours. The trend, selection and default fore colours go into
        /// fields that OnRowUpdated and OnPaintCell read while custom-theme mode is on. The finally
        /// block switches that mode on even when the item is null or applying it failed.
        /// </summary>
        public void ApplyUserDefinedTheme(FenbeNor.ObjectFactory.DB_Layers.MarketWatchTheme Item)
        {

            base.BeginUpdate();

            try
            {
                if (Item != null)
                {
                    Header H = this.Headers[0];

                    if (H != null)
                    {
                        this.Theme = null;
                        KnownTheme theme;

                        if (CacheManager.CacheManager.CurrentTheme != null)
                        {
                            theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        }
                        else
                        {
                            theme = KnownTheme.Office2010Black;
                        }

                        Theme gt = Theme.FromKnownTheme(theme);
                        Theme nt = new Theme("TxTheme", gt);

                        nt.Renderers.GridRenderer.Appearance.ColumnNormal.GradientEnabled = false;
                        nt.Renderers.GridRenderer.Appearance.ColumnNormal.ForeColor = Item.GridHeaderForeColor;
                        nt.Renderers.GridRenderer.Appearance.ColumnNormal.BackColor = Item.GridHeaderBackColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor = Item.GridHighLightTextColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = Item.GridHighLightColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor = Item.GridHighLightTextColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = Item.GridHighLightColor;
                        nt.Renderers.GridRenderer.Appearance.SelectionColor = Item.GridHighLightColor;
                        this.Selection.Color = Item.GridHighLightColor;

                        this.Appearance.HorizontalLinesColor = Item.GridLineColor;
                        this.Appearance.VerticalLinesColor = Item.GridLineColor;
                        this.Font = Item.GridFont;
                        foreach (Header s in this.Headers)
                        {
                            s.Appearance.ColumnCaptionFont = Item.GridHeaderFont;
                        }

                        _upTrendColor = Item.UpTrendColor;
                        _upTrendForeColor = Item.UpTrendForecolor;
                        _downTrendColor = Item.DownTrendColor;
                        _downTrendForeColor = Item.DownTrendForecolor;

                        // Odd and even rows get the same appearance, so a user theme shows no
                        // alternating stripes.
                        nt.Renderers.GridRenderer.Appearance.OddRow = new Dapfor.Net.Ui.Appearance(Item.GridForeColor, Item.GridBackColor);
                        nt.Renderers.GridRenderer.Appearance.EvenRow = new Dapfor.Net.Ui.Appearance(Item.GridForeColor, Item.GridBackColor);
                        nt.Renderers.GridRenderer.Appearance.BackColor = Item.GridBackColor;
                        foreach (Header f in this.Headers)
                        {
                            foreach (Column column in f.Columns)
                            {
                                column.Appearance.CellFont = Item.GridFont;
                            }

                            // Only headers whose first column has index 0 store the first-column
                            // colours. UpdateRowsFont(true) and OnRowAdded then paint each row's
                            // first cell with them.
                            if (f.Columns[0].Index == 0)
                            {
                                _fixedColumnsBackColor = Item.GridFirstColumnColor;
                                _fixedColumnsForeColor = Item.GridFirstColumnTextColor;
                            }
                        }

                        _selectionForeColor = Item.GridHighLightTextColor;
                        _selectionBackColor = Item.GridHighLightColor;
                        _defaultForeColor = Item.GridForeColor;
                        this.Theme = nt;

                        if (_autoAdjustRowHeight)
                        {
                            UpdateRowsFont(true);
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                _isInCustomThemeMode = true;
                base.EndUpdate();
                this.NotifyInvalidate(this.ClientRectangle);
                this.Refresh();
                this.Invalidate();
            }

            foreach (Header H in this.Headers)
            {
                foreach (Column N in H)
                {
                    N.Invalidate();
                    N.InvalidateCells();
                }
            }
        }

        #endregion

        #region Apply default theme
        /// <summary>
        /// Follows the same sequence as ApplyUserDefinedTheme, but header, row and background
        /// colours stay those of the built-in theme. Only selection, row-selector, grid-line, font
        /// and trend colours come from the item. The fixed-column colour fields are not changed
        /// here, yet UpdateRowsFont(true) still paints first cells with their current values.
        /// Custom-theme mode is switched on in finally.
        /// </summary>
        public void ApplyDefaultTheme(FenbeNor.ObjectFactory.DB_Layers.MarketWatchTheme Item)
        {

            base.BeginUpdate();

            try
            {
                if (Item != null)
                {
                    Header H = this.Headers[0];

                    if (H != null)
                    {
                        this.Theme = null;
                        KnownTheme theme;

                        if (CacheManager.CacheManager.CurrentTheme != null)
                        {
                            theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        }
                        else
                        {
                            theme = KnownTheme.Office2010Black;
                        }

                        Theme gt = Theme.FromKnownTheme(theme);
                        Theme nt = new Theme("TxTheme", gt);

                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor = Item.GridHighLightTextColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = Item.GridHighLightColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor = Item.GridHighLightTextColor;
                        nt.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = Item.GridHighLightColor;
                        nt.Renderers.GridRenderer.Appearance.SelectionColor = Item.GridHighLightColor;
                        this.Selection.Color = Item.GridHighLightColor;

                        this.Appearance.HorizontalLinesColor = Item.GridLineColor;
                        this.Appearance.VerticalLinesColor = Item.GridLineColor;
                        this.Font = Item.GridFont;
                        foreach (Header s in this.Headers)
                        {
                            s.Appearance.ColumnCaptionFont = Item.GridHeaderFont;
                        }

                        _upTrendColor = Item.UpTrendColor;
                        _upTrendForeColor = Item.UpTrendForecolor;
                        _downTrendColor = Item.DownTrendColor;
                        _downTrendForeColor = Item.DownTrendForecolor;

                        foreach (Header f in this.Headers)
                        {
                            foreach (Column column in f.Columns)
                            {
                                column.Appearance.CellFont = Item.GridFont;
                            }
                        }

                        _selectionForeColor = Item.GridHighLightTextColor;
                        _selectionBackColor = Item.GridHighLightColor;
                        _defaultForeColor = Item.GridForeColor;
                        this.Theme = nt;

                        if (_autoAdjustRowHeight)
                        {
                            UpdateRowsFont(true);
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                _isInCustomThemeMode = true;
                base.EndUpdate();
                this.NotifyInvalidate(this.ClientRectangle);
                this.Refresh();
                this.Invalidate();
            }

            foreach (Header H in this.Headers)
            {
                foreach (Column N in H)
                {
                    N.Invalidate();
                    N.InvalidateCells();
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets each header's column-panel height and each row's height to twice the matching font
        /// size, cut to a whole number. A 9 pt grid font gives rows 18 high, and an 8.25 pt caption
        /// font gives a panel height of 16. With SetColor true, each row's first cell also takes
        /// the stored fixed-column colours, once per header whose first column has index 0. A row
        /// that fails is logged, and the next row is still processed.
        /// </summary>
        private void UpdateRowsFont(bool SetColor = true)
        {

            try
            {
                foreach (Header H in this.Headers)
                {
                    H.ColumnPanelHeight = (int) (H.Appearance.ColumnCaptionFont.Size * 2);
                }

                foreach (Row R in this.Rows)
                {
                    try
                    {
                        R.Height = (int)(this.Font.Size * 2);

                        if (SetColor)
                        {
                            foreach (Header H in this.Headers)
                            {
                                if (H.Columns[0].Index == 0)
                                {
                                    R[0].Appearance.BackColor = _fixedColumnsBackColor;
                                    R[0].Appearance.ForeColor = _fixedColumnsForeColor;                                    
                                }
                            }
                        }
                    }
                    catch (Exception _e)
                    {
                        Log4FenbeNor.LogError(_e.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }


        #region Apply User Defined Theme For Preview
        /// <summary>
        /// Applies the item directly to the grid and its first header, with no theme object, to
        /// show a sample. It expects at least six rows with BuyPrice and BuyQty columns: rows 1 to
        /// 5 get alternating up and down trend highlights so both colour pairs can be seen. If a
        /// row or column is missing, the exception skips everything after it in the block,
        /// including the row resize, but EndUpdate still runs.
        /// </summary>
        public void ApplyUserDefinedThemeForPreview(FenbeNor.ObjectFactory.DB_Layers.MarketWatchTheme Item)
        {

            base.BeginUpdate();
            try
            {
                if (Item != null)
                {
                    Header H = this.Headers[0];

                    if (H != null)
                    {
                        this.Theme = null;

                        H.Appearance.ColumnCaptionFont = Item.GridHeaderFont;
                        H.Appearance.ColumnPanel.GradientEnabled = false;
                        this.Appearance.ColumnPanel.BackColor = Item.GridHeaderBackColor;
                        this.Appearance.ColumnPanel.ForeColor = Item.GridHeaderForeColor;

                        this.Appearance.HorizontalLinesColor = Item.GridLineColor;
                        this.Appearance.VerticalLinesColor = Item.GridLineColor;
                        this.Selection.Color = Item.GridHighLightColor;
                        this.Font = Item.GridFont;

                        _upTrendColor = Item.UpTrendColor;
                        _upTrendForeColor = Item.UpTrendForecolor;
                        _downTrendColor = Item.DownTrendColor;
                        _downTrendForeColor = Item.DownTrendForecolor;

                        // The row colours are set on the first header only. Other headers keep
                        // their own row appearance in the preview.
                        H.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Item.GridForeColor, Item.GridBackColor);
                        H.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Item.GridForeColor, Item.GridBackColor);

                        foreach (Header f in this.Headers)
                        {
                            foreach (Column column in f)
                            {
                                column.Appearance.CellFont = Item.GridFont;
                            }
                        }

                        if (H.FixedColumns.Count > 0)
                        {
                            // The new fixed-column colours are stored as well, and the row font
                            // update later re-applies them to each row's first cell.
                            _fixedColumnsBackColor = Item.GridFirstColumnColor;
                            H.FixedColumns[0].Appearance.CellBackColor = Item.GridFirstColumnColor;

                            _fixedColumnsForeColor = Item.GridFirstColumnTextColor;
                            H.FixedColumns[0].Appearance.CellForeColor = Item.GridFirstColumnTextColor;
                        }

                        _selectionForeColor = Item.GridHighLightTextColor;
                        _defaultForeColor = Item.GridForeColor;
                        this.BackColor = Item.GridBackColor;
                        // Each highlight lasts one day, so the sample colours stay visible while
                        // the preview is open.
                        base.Rows[1]["BuyPrice"].Highlight(TimeSpan.FromDays(1d), Item.UpTrendColor, Item.UpTrendForecolor);
                        base.Rows[2]["BuyQty"].Highlight(TimeSpan.FromDays(1d), Item.DownTrendColor, Item.DownTrendForecolor);
                        base.Rows[3]["BuyPrice"].Highlight(TimeSpan.FromDays(1d), Item.UpTrendColor, Item.UpTrendForecolor);
                        base.Rows[4]["BuyQty"].Highlight(TimeSpan.FromDays(1d), Item.DownTrendColor, Item.DownTrendForecolor);
                        base.Rows[5]["BuyPrice"].Highlight(TimeSpan.FromDays(1d), Item.UpTrendColor, Item.UpTrendForecolor);

                        // In the preview, custom mode is set inside the try. A failure before this
                        // line leaves the mode as it was, whereas the non-preview methods set it
                        // in finally.
                        _isInCustomThemeMode = true;

                        if (_autoAdjustRowHeight)
                        {
                            UpdateRowsFont(true);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                base.EndUpdate();
                this.Refresh();

            }

            // After a user-theme preview, only the first header's columns are invalidated and
            // redrawn.
            foreach (Column P in this.Headers[0])
            {
                P.Invalidate();
                P.InvalidateCells();
            }
        }
        #endregion


        #region Apply Default Theme For Preview
        /// <summary>
        /// Like the user-theme preview, but it changes only the caption font, selection colour,
        /// fonts and trend colours. Header, grid-line, row and first-column colours stay as they
        /// were. Only the first header's columns get the new cell font. The same sample of at least
        /// six rows with BuyPrice and BuyQty columns is needed for the highlights.
        /// </summary>
        public void ApplyDefaultThemeForPreview(FenbeNor.ObjectFactory.DB_Layers.MarketWatchTheme Item)
        {
            base.BeginUpdate();
            try
            {
                if (Item != null)
                {
                    Header H = this.Headers[0];

                    if (H != null)
                    {
                        this.Theme = null;

                        H.Appearance.ColumnCaptionFont = Item.GridHeaderFont;
                        this.Selection.Color = Item.GridHighLightColor;
                        this.Font = Item.GridFont;

                        _upTrendColor = Item.UpTrendColor;
                        _upTrendForeColor = Item.UpTrendForecolor;
                        _downTrendColor = Item.DownTrendColor;
                        _downTrendForeColor = Item.DownTrendForecolor;

                        foreach (Column column in H.Columns)
                        {
                            column.Appearance.CellFont = Item.GridFont;
                        }

                        _selectionForeColor = Item.GridHighLightTextColor;
                        _defaultForeColor = Item.GridForeColor;
                        base.Rows[1]["BuyPrice"].Highlight(TimeSpan.FromDays(1d), Item.UpTrendColor, Item.UpTrendForecolor);
                        base.Rows[2]["BuyQty"].Highlight(TimeSpan.FromDays(1d), Item.DownTrendColor, Item.DownTrendForecolor);
                        base.Rows[3]["BuyPrice"].Highlight(TimeSpan.FromDays(1d), Item.UpTrendColor, Item.UpTrendForecolor);
                        base.Rows[4]["BuyQty"].Highlight(TimeSpan.FromDays(1d), Item.DownTrendColor, Item.DownTrendForecolor);
                        base.Rows[5]["BuyPrice"].Highlight(TimeSpan.FromDays(1d), Item.UpTrendColor, Item.UpTrendForecolor);
                        _isInCustomThemeMode = true;

                        if (_autoAdjustRowHeight)
                        {
                            UpdateRowsFont(true);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                base.EndUpdate();
                this.Refresh();

            }

            foreach (Header H in this.Headers)
            {
                foreach (Column P in H)
                {
                    P.Invalidate();
                    P.InvalidateCells();
                }
            }
        }
        #endregion
        #endregion

        #region Column caption painting
        /// <summary>
        /// When the header area is part of the paint request, that part is removed, the caption is
        /// painted in full, and a filter icon is drawn at the caption's right edge. A column with
        /// no filter gets no icon. A column whose filter is active shows the filtered image instead
        /// of the normal one. Exceptions are logged and the caption stays as painted.
        /// </summary>
        protected override void OnPaintColumnCaption(PaintColumnCaptionEventArgs args)
        {
            try
            {
                if ((args.Parts & PaintPart.HeaderArea) != 0)
                {
                    // ANDing first and then XORing clears only the HeaderArea bit and keeps every
                    // other requested part.
                    args.Parts ^= (args.Parts & PaintPart.HeaderArea);
                    args.PaintAll();
                    base.OnPaintColumnCaption(args);
                    args.Handled = true;
                    Image image = Properties.Resources.FilterNormal;

                    if (args.Column != null && args.Column.Filter != null)
                    {                        
                        if (args.Column.HasFilter)
                        {
                            image = Properties.Resources.Filtered;
                        }

                        // The icon box is 14 by 10 pixels, starting 15 pixels in from the right
                        // edge and 5 down from the top. A caption spanning x 100 to 180 gets the
                        // icon at x 165 to 178.
                        Rectangle bounds = args.VirtualBounds;
                        bounds.X = bounds.Right - 15;
                        bounds.Width = 14;
                        Rectangle virtualBounds = args.VirtualBounds;
                        bounds.Y = virtualBounds.Y + 5;
                        bounds.Height = 10;
                        args.Graphics.DrawImage(image, bounds);
                    }
                }
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        } 
        #endregion

        public bool HideScroolBars
        {
            get { return blnHideScrollBar; }
            set { blnHideScrollBar = value; }
        }

        #region Header menu / sorting
        /// <summary>
        /// The value is copied into the Configurable flag of each existing header. Headers added
        /// later keep their own setting.
        /// </summary>
        public bool HideHeaderMenu
        {
            get { return m_ShowHideHeaderMenu; }
            set
            {
                m_ShowHideHeaderMenu = value;
                try
                {
                    foreach (Header H in this.Headers)
                    {
                        H.Configurable = value;
                    }
                }
                catch
                { }
            }
        }

        bool m_EnableOneTimeSort = false;
        /// <summary>
        /// Turning it on installs a TxCustomSort, and turning it off removes any custom sort.
        /// OnMouseUp and OnSortChanged use this flag to decide whether to reinstall the custom
        /// sort.
        /// </summary>
        public bool EnableOneTimeSort
        {
            get { return m_EnableOneTimeSort; }
            set
            {
                m_EnableOneTimeSort = value;
                this.CustomSort = m_EnableOneTimeSort ? new TxCustomSort() : null;
            }
        }
        /// <summary>
        /// A click on a header sort button is handled by the base with the custom sort removed, so
        /// the grid's own sorting handles that click. The custom sort is installed again right
        /// after. Exceptions from the base handler are swallowed.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                if (EnableOneTimeSort && this.HitTest(e.Location) == HitTestInfo.HeaderSortButton)
                {
                    this.CustomSort = null;
                    base.OnMouseUp(e);
                    this.CustomSort = new TxCustomSort();
                }
                else
                {
                    base.OnMouseUp(e);
                }
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Trend colours from the last theme applied. OnRowUpdated uses them only while
        /// custom-theme mode is on.
        /// </summary>
        Color _upTrendColor;
        Color _downTrendColor;
        Color _upTrendForeColor;
        Color _downTrendForeColor;

        /// <summary>
        /// Written by the theme methods. UpdateRowsFont and OnRowAdded paint them into each row's
        /// first cell.
        /// </summary>
        Color _fixedColumnsForeColor;
        Color _fixedColumnsBackColor;
        Color _selectionBackColor;
        Color _selectionForeColor;
        Color _defaultForeColor;
        /// <summary>
        /// Read from the application colour settings at construction. They colour selected-row text
        /// outside custom mode and the selection in ResetCustomTheme.
        /// </summary>
        Color _highlightBackColor;
        Color _highlightForeColor;

        Image _upArrow;
        Image _downArrow;

        /// <summary>
        /// How long a trend highlight lasts in OnRowUpdated: one day when the application highlight
        /// mode counts in days, otherwise five seconds.
        /// </summary>
        TimeSpan _time;
        /// <summary>
        /// Runtime setup is skipped in the designer. Updates are applied synchronously, focus moves
        /// by whole rows, and the grid's own highlighting and fading are off, so cell colours come
        /// only from the highlights this class sets.
        /// </summary>
        public TxGrid()
        {
            if (!base.DesignMode)
            {
                InitControl();
                this.Threadsafety.AsynchronousUpdates = false;
                base.FocusSettings.Mode = FocusMode.Row;
                this.Highlighting.Enabled = false;
                this.Highlighting.Fading = false;
                this.Appearance.HorizontalLines = true;
                this.Appearance.VerticalLines = true;

                _time = TimeSpan.FromDays(1d);
                if (!CacheManager.CacheManager.IsGridHighlighModeInDays) _time = TimeSpan.FromSeconds(5d);
                _highlightBackColor = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                _highlightForeColor = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionTextColor;
            }
        }

        #region Layout save / restore

        /// <summary>
        /// Writes the grid's serialization state as XML, creating the folder first and replacing
        /// any existing file. Success clears the layout-changed flag. Any failure sets the flag, so
        /// Dispose will offer the save again.
        /// </summary>
        public void SaveLayout(string FileName)
        {
            try
            {
                string _directoryPath = System.IO.Path.GetDirectoryName(FileName).ToString();

                if (!Directory.Exists(_directoryPath))
                {
                    Directory.CreateDirectory(_directoryPath);
                }

                using (FileStream fs = new FileStream(FileName, FileMode.Create))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(GridSerializationState));
                    serializer.Serialize(fs, this.SerializationState);
                    fs.Flush();
                    m_LayoutChanged = false;
                }
            }
            catch
            {
                m_LayoutChanged = true;
            }
        }

        /// <summary>
        /// Loads a layout written by SaveLayout into the whole grid or, when a header is given,
        /// loads a header state into that header only. A missing file changes nothing. The file
        /// name without its folder is kept for the save that Dispose may offer. While loading, the
        /// restoring flag stops the column moves and sorts the load causes from marking the layout
        /// as changed. Errors are logged together with the path.
        /// </summary>
        public void RestoreLayout(string FileName, Header header = null)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    m_LayoutFile = System.IO.Path.GetFileName(FileName);
                    _useLayoutFileSettings = false;

                    _useLayoutFileSettings = IsUserPreferenceLayout(FileName);

                    using (FileStream fs = new FileStream(FileName, FileMode.Open))
                    {
                        m_blRestoring = true;

                        if (header==null)
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(GridSerializationState));
                            this.SerializationState = (GridSerializationState)serializer.Deserialize(fs);
                        }
                        else
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(Header.HeaderSerializationState));
                            
                            header.SerializationState = (Dapfor.Net.Ui.Header.HeaderSerializationState)serializer.Deserialize(fs);
                        }


                        // The control's fore colour follows the even-row fore colour of the
                        // restored appearance.
                        this.ForeColor = base.Appearance.EvenRows.ForeColor;
                        m_blRestoring = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(FileName + "\n" + ex.ToString());
            }
        }
        #endregion

        #region flag to highlight cell while data update

        /// <summary>
        /// Read by OnSelectionChanging. Only CellHighlight selects the tag-pattern colouring.
        /// </summary>
        public NotifyMode HighlighMode
        {
            get { return m_HighlighMode; }
            set { m_HighlighMode = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SerializableDictionary<string, SerializableDictionary<string, ColumnSettings>> PattrenHighlightSettings
        {
            // The grid holds the caller's dictionary without copying it. Entries added later are
            // seen by the next row update or selection.
            get { return m_PattrenHighLight; }
            set { m_PattrenHighLight = value; }
        }
        #endregion

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ToolTipFieldList
        {
            get { return m_ToolTipFieldList; }
            set { m_ToolTipFieldList = value; }
        }



        #region enable tooltip show
        bool m_EnableToolTip = false;
        public bool EnableToolTip
        {
            get { return m_EnableToolTip; }
            set { m_EnableToolTip = value; }
        }

        /// <summary>
        /// Reads and writes the balloon style of the grid's own tooltips directly. No state is kept
        /// here.
        /// </summary>
        public bool EnableBaloonToolTip
        {
            get { return this.Tooltips.IsBalloon; }
            set { this.Tooltips.IsBalloon = value; }
        }
        #endregion

        #region Row change notification

        /// <summary>
        /// Background for cells whose text contains the typed characters in HighlightByChar search
        /// mode.
        /// </summary>
        Color m_NotifyColor;

        public Color RowChangeNotifyColor
        {
            get { return m_NotifyColor; }
            set { m_NotifyColor = value; }
        }


        bool m_EnablePattrenNotification = false;
        /// <summary>
        /// Setting this or NotifyRowChange, even to false, runs ProcessRowUpdate, so every row's
        /// pattern fields are re-evaluated at once.
        /// </summary>
        public bool EnablePattrenNotification
        {
            get { return m_EnablePattrenNotification; }
            set
            {
                m_EnablePattrenNotification = value;
                ProcessRowUpdate();
            }
        }


        bool m_NotifyRowChange = false;

        public bool NotifyRowChange
        {
            get { return m_NotifyRowChange; }
            set
            {
                m_NotifyRowChange = value;
                ProcessRowUpdate();
            }
        }
        #endregion

        #region Control (Grid) setting / Column Setting


        #region Export CSV
        /// <summary>
        /// InitControl sets these to a comma and a double quote. ExportToCSV puts the wrapper on
        /// both sides of each value and the delimiter after it.
        /// </summary>
        public string ExportFieldDelimiter { get; set; }
        public string ExportFieldWrapper { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Loads the trend arrow images, the CSV defaults and the grid behaviour. Outside the
        /// designer it also applies the current named theme and starts the search-reset timer if
        /// rows already exist. The menu handler is detached before it is attached, so repeated
        /// calls leave a single subscription. Failures are logged.
        /// </summary>
        private void InitControl()
        {
            try
            {
                _upArrow = Properties.Resources.arrow_up_green;
                _downArrow = Properties.Resources.arrow_down_red;

                ExportFieldDelimiter = ",";
                ExportFieldWrapper = "\"";

                this.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.Automatic;
                this.Highlighting.Enabled = false;
                this.DataConnection.AllowNew = false;

                if (!base.DesignMode)
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        base.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
                    }

                    InitTimer();
                }

                HeaderContextMenu.Opening -= new CancelEventHandler(HeaderContextMenu_Opening);
                HeaderContextMenu.Opening += new CancelEventHandler(HeaderContextMenu_Opening);
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }

        /// <summary>
        /// Each time the header menu opens, its first two entries are removed. Then, for each
        /// header that has a filter, a "Remove Filter" item and a separator are placed at the top,
        /// so two filtered headers produce two pairs.
        /// </summary>
        void HeaderContextMenu_Opening(object sender, CancelEventArgs e)
        {
            this.HeaderContextMenu.Items.RemoveAt(0);
            this.HeaderContextMenu.Items.RemoveAt(0);
            foreach (Header H in this.Headers)
            {
                if (H.HasFilter)
                {
                    this.HeaderContextMenu.Items.Insert(0, this.HeaderContextMenu.Items.Add("&Remove Filter", null, RemoveFilter));
                    this.HeaderContextMenu.Items.Insert(1, this.HeaderContextMenu.Items.Add("-"));
                }
            }
        }

        /// <summary>
        /// Clears the filters of every header, not only the header whose menu was opened.
        /// </summary>
        private void RemoveFilter(object sender, EventArgs e)
        {
            foreach (Header H in this.Headers)
            {                
                H.FilterRemove();
            }
        }
        #endregion

        #region Filter by Enable
        /// <summary>
        /// Only Filter mode installs IsFiltered as the row filter. Switching to another mode leaves
        /// any filter already installed in place.
        /// </summary>
        private void EnableFilter()
        {
            if (m_SearchMode == GridSearchMode.Filter)
            {
                _filter = new Dapfor.Net.Ui.Filter(this.IsFiltered);
                base.Filter = _filter;
            }
        }
        #endregion

        #region Private variable
        GridSearchMode m_SearchMode;

        private Dapfor.Net.Ui.Filter _filter;

        /// <summary>
        /// Integer parsed from the typed text in filter mode and used by MatchExactly. It stays
        /// null when the text is not a whole number.
        /// </summary>
        private int? _matchValue;
        /// <summary>
        /// Typed filter text used by StartsWith matching and as the source of the wildcard pattern.
        /// </summary>
        private string _matchString;
        /// <summary>
        /// Pattern built from the typed text by turning '*' into ".*" and '?' into ".".
        /// RegularExpression matching uses it.
        /// </summary>
        private string _regExpression;
        /// <summary>
        /// Name of the property read by reflection from each row's data object in SearchByChar
        /// mode. While it is null, IsMatched returns false for every row.
        /// </summary>
        private string m_SearchField = null;
        private string m_RegExp;
        #endregion

        /// <summary>
        /// Builds all the text in memory and then appends it to the file, so exporting twice to the
        /// same file leaves both copies. Only visible columns are written, with their displayed
        /// text. Rows of nested headers are shifted right by one empty wrapped field per level.
        /// Returns true once the file is written, and false after any exception, which is logged.
        /// </summary>
        public bool ExportToCSV(string FileName, bool IncludeHeader = true, bool ShowMsg = true, string Info = null)
        {
            bool blSaved = false;

            try
            {
                StringBuilder sb = new StringBuilder();

                string StrBuffer = null;
                if (IncludeHeader)
                {
                    // A non-blank Info adds a "Statement for" line before the column captions.
                    if (Info != null && Info.Trim().Length > 0)
                    {
                        sb.Insert(0, string.Format("Statement for {0}\r\n", Info));
                    }

                    // The caption line of header i starts with i empty fields. With the defaults,
                    // header 1 with visible columns A and B gives "","A","B".
                    for (int i = 0; i < this.Headers.Count; i++)
                    {
                        StrBuffer = null;
                        for (int k = 0; k < i; k++)
                        {
                            StrBuffer += ExportFieldWrapper + string.Empty + ExportFieldWrapper + ExportFieldDelimiter;
                        }

                        for (int j = 0; j < this.Headers[i].Columns.Count; j++)
                        {
                            if (this.Headers[i].Columns[j].Visible)
                            {
                                StrBuffer += ExportFieldWrapper + (this.Headers[i].Columns[j].Name.ToString()) + ExportFieldWrapper + ExportFieldDelimiter;
                            }
                        }

                        // Removing the last character drops the trailing delimiter. For header 0
                        // with no visible column the buffer is still null, so Remove throws and
                        // the export returns false.
                        sb.AppendLine(StrBuffer.Remove(StrBuffer.Length - 1, 1).ToString());
                    }
                }
                foreach (Row row in this.Rows)
                {
                    StrBuffer = null;
                    for (int n = 0; n < row.Header.Level; n++)
                    {
                        StrBuffer += ExportFieldWrapper + string.Empty + ExportFieldWrapper + ExportFieldDelimiter;
                    }

                    for (int m = 0; m < row.Header.Count; m++)
                    {
                        if (row.Header[m].Visible)
                        {
                            // Null cell text writes only the delimiter, with no wrapper, which
                            // leaves an empty field.
                            if (row[m].Text != null)
                                StrBuffer += ExportFieldWrapper + (row[m].Text) + ExportFieldWrapper + ExportFieldDelimiter;
                            else
                                StrBuffer += ExportFieldDelimiter;
                        }
                    }

                    sb.AppendLine(StrBuffer.Remove(StrBuffer.Length - 1, 1).ToString());
                }

                // True opens the file in append mode, and the file is created if it does not
                // exist.
                using (StreamWriter sw = new StreamWriter(FileName, true))
                {
                    sw.Write(sb.ToString());
                    sw.Flush();
                    sw.Close();
                    string Msg = "Grid Data saved to file: " + FileName +
                        "\n\n" + string.Format("The data saved as comma-seperated-value (CSV) with:" + "\n1. Fields seperated by Comma ({0})" + "\n2. Texts delimitted by Double Qotes ({1})",",","\"");

                    // With ShowMsg false the export is silent, and the result value is the only
                    // sign of success.
                    if (ShowMsg) CacheManager.CacheManager.CustomMessageBox.Show(this, Msg, "Save CSV", MessageBoxButtons.OK,MessageBoxIcon.Information);
                }

                blSaved = true;

            }
            catch (Exception e)
            {
                blSaved = false;
                Log4FenbeNor.LogError(e.ToString());
            }

            return blSaved;

        }

        /// <summary>
        /// True while UpdateHeaderSettings runs, so the column moves and visibility changes it
        /// causes do not mark the layout as changed.
        /// </summary>
        bool m_blHeaderSectionUpdating = false;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableDictionary<string, ColumnSettings> ColumnSettings
        {
            get { return m_ObjAppearance; }
            set { m_ObjAppearance = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableDictionary<string, GridHeaderSetting> GridSettings
        {
            get { return m_ObjGridSettings; }
            set { m_ObjGridSettings = value; }
        }

        /// <summary>
        /// Applies both settings dictionaries to every column of every header. The first pass takes
        /// behaviour from GridSettings and sets the localized caption. The second pass takes
        /// formats and cell colours from ColumnSettings. A matching entry in the active language's
        /// data-type table overrides format and alignment in both passes. Returns true only when
        /// every step succeeds, but the named theme is re-applied and the updating flag cleared
        /// either way.
        /// </summary>
        public bool UpdateHeaderSettings()
        {
            bool blReturn = false;

            try
            {
                m_blHeaderSectionUpdating = true;
                // The active language's description selects its data-type table. If there is no
                // table for it, formats come only from the settings.
                string activeLanguage = CacheManager.CacheManager.LanguageDB.GetActiveLanguage().LocalDescription;
                bool blAppliableDataTypeConfig = false;

                SerializableDictionary<FenbeNorDataTypes, FenbeNor.ObjectFactory.DB_Layers.TxDataType> dataTypeMaster = null;

                if (CacheManager.CacheManager.EnumMasterDB.DataTypeMaster.ContainsKey(activeLanguage))
                {
                    dataTypeMaster = CacheManager.CacheManager.EnumMasterDB.DataTypeMaster[activeLanguage];
                    blAppliableDataTypeConfig = true;
                }

                for (int headerIndex = 0; headerIndex < this.Headers.Count; headerIndex++)
                {
                    foreach (Column C in this.Headers[headerIndex].Columns)
                    {
                        if (m_ObjGridSettings.ContainsKey(C.Id))
                        {
                            GridHeaderSetting settings = m_ObjGridSettings[C.Id];
                            if (settings != null)
                            {
                                Dapfor.Net.Ui.Appearance CellApperance = C.Appearance.CaptionColor;

                                // Caption colours equal to the system control defaults count as
                                // unset and leave the theme's caption colour in place.
                                if (settings.BackColor != System.Drawing.SystemColors.Control)
                                    CellApperance.BackColor = settings.BackColor;

                                if (settings.ForeColor != System.Drawing.SystemColors.ControlText)
                                    CellApperance.ForeColor = settings.ForeColor;

                                C.Appearance.CaptionColor = CellApperance;

                                C.Configurable = settings.Configurable;
                                C.Sortable = settings.Sortable;
                                C.Movable = settings.Movable;
                                C.Resizable = settings.Resizable;

                                // When a user's own layout file was restored, its column
                                // visibility wins over the settings.
                                if (!_useLayoutFileSettings)
                                {
                                    C.Visible = settings.Visible;
                                }
                                C.Groupable = settings.Groupable;

                                // A width of 0 or less keeps the column's current width.
                                if (settings.Width > 0)
                                    C.Width = settings.Width;

                                if (settings.DisplayFormat != null)
                                    C.Format = new TxCustomDataFormat(settings.DisplayFormat, m_blShowZero);

                                C.Appearance.CaptionTextAlignment = settings.CaptionTextAlignment;

                                C.Appearance.CellTextAlignment = settings.CellTextAlignment;

                                C.Appearance.CellImageSettings.Alignment = settings.CellImageAlignment;

                                // A data-type entry replaces the format only when it has a display
                                // format of its own, but it always replaces the cell alignment.
                                if (blAppliableDataTypeConfig && dataTypeMaster.ContainsKey(settings.DataType))
                                {
                                    FenbeNor.ObjectFactory.DB_Layers.TxDataType dataType = dataTypeMaster[settings.DataType];
                                    if (dataType.DisplayFormat != null)
                                        C.Format = new TxCustomDataFormat(dataType.DisplayFormat, m_blShowZero, settings.DataType, settings.ZeroValue, m_ShowNegative);

                                    C.Appearance.CellTextAlignment = dataType.Alignment;

                                    dataType = null;
                                }

                                // Any other filter type leaves the column's filter as it was. The
                                // caption filter icon appears only for columns that end up with a
                                // filter.
                                switch (settings.FilterType)
                                {
                                    case ColumnFilterTypes.CheckBox: C.Filter = new ValueEqualityCheckBoxFilter(); break;
                                    case ColumnFilterTypes.ComboBox: C.Filter = new ValueEqualityDropdownFilter(); break;

                                    case ColumnFilterTypes.NumericComparison: C.Filter = new NumericComparingFilter(); break;
                                    case ColumnFilterTypes.NumericText: C.Filter = new ValueEqualityCheckBoxFilter(); break;
                                    case ColumnFilterTypes.Text:
                                        C.Filter = new StringFilter();
                                        break;
                                }

                                #region For Grid control
                                // Each of the four editor types also makes the column editable.
                                // Any other value leaves editing and the editor unchanged.
                                switch (settings.InPlaceEditor)
                                {
                                    case InPlaceEditorTypes.BuySellEditor:
                                        C.Editable = true;
                                        C.Editor = new TxInPlaceEditorBuySellCombo();
                                        break;
                                    case InPlaceEditorTypes.ExchangeEditor:
                                        C.Editable = true;
                                        C.Editor = new TxInPlaceEditorExchangeCombo();
                                        break;
                                    case InPlaceEditorTypes.Checkbox:
                                        C.Editable = true;
                                        C.Editor = new Dapfor.Net.Editors.CheckBoxEditor();
                                        break;
                                    case InPlaceEditorTypes.Button:
                                        C.Editable = true;
                                        C.Editor = new TxInPlaceEditorDeleteButton();
                                        break;

                                }
                                #endregion

                            }
                            settings = null;
                        }

                        // This runs for every column, including columns with no GridSettings
                        // entry, so captions are localized everywhere.
                        ColumnString(C.Id, C);
                    }
                }

                #region Apply header [column] settings

                for (int headerIndex = 0; headerIndex < this.Headers.Count; headerIndex++)
                {
                    foreach (Column column in this.Headers[headerIndex].Columns)
                    {
                        if (m_ObjAppearance.ContainsKey(column.Id))
                        {
                            ColumnSettings Csettings = m_ObjAppearance[column.Id];
                            if (Csettings != null)
                            {
                                if (blAppliableDataTypeConfig && dataTypeMaster.ContainsKey(Csettings.DataType))
                                {
                                    FenbeNor.ObjectFactory.DB_Layers.TxDataType dataType = dataTypeMaster[Csettings.DataType];
                                    if (dataType.DisplayFormat != null)
                                    {
                                        Dapfor.Net.Formats.IFormat f = new TxCustomDataFormat(dataType.DisplayFormat, m_blShowZero, Csettings.DataType, Csettings.ZeroValue, m_ShowNegative);
                                        column.Format = f;
                                    }                                    

                                    column.Appearance.CellTextAlignment = dataType.Alignment;

                                    dataType = null;
                                }
                                // An empty colour in the settings leaves the column's back colour
                                // untouched. Otherwise BuyEntryPx, SellEntryPx and
                                // MarketTradePrice take a non-empty colour from the colour
                                // template in place of the configured one.
                                if (Csettings.BackColor != Color.Empty)
                                {    
                                        //Forcing to set the color to Custom Colors in MarketwatchRelated Columns
                                        if (column.Id.Equals("BuyEntryPx") && CacheManager.CacheManager.ColorTemplate.ColorMwBuyPriceBG != Color.Empty)
                                        {
                                            column.Appearance.CellBackColor = CacheManager.CacheManager.ColorTemplate.ColorMwBuyPriceBG;
                                        }
                                        else if(column.Id.Equals("SellEntryPx") && CacheManager.CacheManager.ColorTemplate.ColorMwSellPriceBG != Color.Empty)
                                        {
                                            column.Appearance.CellBackColor = CacheManager.CacheManager.ColorTemplate.ColorMwSellPriceBG;
                                        }
                                        else if (column.Id.Equals("MarketTradePrice") && CacheManager.CacheManager.ColorTemplate.ColorMwLtpBG != Color.Empty)
                                        {
                                            column.Appearance.CellBackColor = CacheManager.CacheManager.ColorTemplate.ColorMwLtpBG;
                                        }
                                        else
                                        {
                                            column.Appearance.CellBackColor = Csettings.BackColor;
                                        }
                                   
                                }
                                
                                // Same rule for the fore colour: an empty settings colour changes
                                // nothing, and the three listed ids prefer a non-empty template
                                // text colour.
                                if (Csettings.ForeColor != Color.Empty)
                                {
                                    //Forcing to set the color to Custom Colors in MarketwatchRelated Columns
                                    if (column.Id.Equals("BuyEntryPx") && CacheManager.CacheManager.ColorTemplate.ColorMwBuyPriceText != Color.Empty)
                                    {
                                        column.Appearance.CellForeColor = CacheManager.CacheManager.ColorTemplate.ColorMwBuyPriceText;
                                    }
                                    else if (column.Id.Equals("SellEntryPx") && CacheManager.CacheManager.ColorTemplate.ColorMwSellPriceText != Color.Empty)
                                    {
                                        column.Appearance.CellForeColor = CacheManager.CacheManager.ColorTemplate.ColorMwSellPriceText;
                                    }
                                    else if (column.Id.Equals("MarketTradePrice") && CacheManager.CacheManager.ColorTemplate.ColorMwLtpText != Color.Empty)
                                    {
                                        column.Appearance.CellForeColor = CacheManager.CacheManager.ColorTemplate.ColorMwLtpText;
                                    }
                                    else
                                    {
                                        column.Appearance.CellForeColor = Csettings.ForeColor;
                                    }
                                }
                            }
                            Csettings = null;
                        }
                    }
                }


                #endregion


                #region Font Color Setting

                // Grid lines are forced on and light gray here, overriding any theme applied
                // earlier. A theme method called afterwards sets the line colours again.
                this.Appearance.HorizontalLines = true;
                this.Appearance.VerticalLines = true;
                this.Appearance.HorizontalLinesColor = Color.LightGray;
                this.Appearance.VerticalLinesColor = Color.LightGray;

                if (_headerAutoStrech)
                {
                    for (int i = 0; i < this.Headers.Count; i++)
                    {
                        this.Headers[i].StretchMode = ColumnStretchMode.FillHeaderArea;
                    }
                }

                blReturn = true;
                #endregion
            }
            catch
            { }

            // This sits outside the try, so it runs even when a step failed, and it replaces any
            // custom theme object assigned earlier.
            if (CacheManager.CacheManager.CurrentTheme != null)
            {
                KnownTheme theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                base.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
            }

            m_blHeaderSectionUpdating = false;

            return blReturn;
        }

        /// <summary>
        /// Applies one stretch mode to every header. With no argument, columns fill the header
        /// area.
        /// </summary>
        public void StretchColumn(ColumnStretchMode mode= ColumnStretchMode.FillHeaderArea)
        {
            try
            {
                for (int i = 0; i < this.Headers.Count; i++)
                {
                    this.Headers[i].StretchMode = mode;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Chooses the caption's resource id: the GridSettings entry first, then ColumnSettings
        /// when that id is absent, null or "None", and finally the column id itself. A column
        /// "BuyQty" whose entries both say "None" is captioned with the text stored under "BuyQty".
        /// A null lookup result keeps the current caption. A null language resource throws, and the
        /// error is logged.
        /// </summary>
        private void ColumnString(string ID, Column column)
        {
            try
            {
                string strValue = null;
                string RCode = null;

                RCode = null;

                if (m_ObjGridSettings.ContainsKey(ID))
                {
                    RCode = m_ObjGridSettings[ID].ResourceID;
                }

                if (RCode == null || RCode == "None")
                {
                    if (m_ObjAppearance.ContainsKey(ID))
                    {
                        RCode = m_ObjAppearance[ID].ResourceID;
                    }
                }

                if (RCode == null || RCode == "None")
                {
                    strValue = CacheManager.CacheManager.LanguageResource.GetString(ID);
                }
                else
                {
                    strValue = CacheManager.CacheManager.LanguageResource.GetString(RCode);
                }

                if (strValue != null)
                {
                    column.Name = strValue;
                }

                strValue = null;
                RCode = null;
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }

        #region Layout Setting

        /// <summary>
        /// True only while RestoreLayout deserializes, so the layout handlers ignore the changes
        /// the load makes.
        /// </summary>
        bool m_blRestoring = false;
        /// <summary>
        /// Set by column moves, visibility changes and sorts made outside restore and settings
        /// updates. A successful SaveLayout clears it, and Dispose reads it to decide whether to
        /// prompt.
        /// </summary>
        bool m_LayoutChanged = false;
        /// <summary>
        /// File name without its folder. Dispose joins it to the active workspace layout path when
        /// it saves.
        /// </summary>
        string m_LayoutFile;

        public bool LayoutChanged
        {
            get { return m_LayoutChanged; }
            set { m_LayoutChanged = value; }
        }

        string m_LayoutChangeWarningResID;
        string m_LayoutChangeWarningCaptionResID;
        bool m_EnableLayoutChangeNotification;

        /// <summary>
        /// True when the path contains the logged-in user's name with a backslash on each side, as
        /// a folder. The test is case-sensitive, and any exception gives false.
        /// </summary>
        bool IsUserPreferenceLayout(string FileName)
        {
            bool returnValue = false;

            try
            {
                returnValue = FileName.Contains(@"\" + CacheManager.CacheManager.LoggedInUser + @"\");
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }

            return returnValue;
        }


        public bool EnableLayoutChangeNotification
        {
            get { return m_EnableLayoutChangeNotification; }
            set { m_EnableLayoutChangeNotification = value; }
        }

        public string LayoutChangeWarningResID
        {
            get { return m_LayoutChangeWarningResID; }
            set { m_LayoutChangeWarningResID = value; }
        }

        public string LayoutChangeWarningCaptionResID
        {
            get { return m_LayoutChangeWarningCaptionResID; }
            set { m_LayoutChangeWarningCaptionResID = value; }
        }

        public string LayoutFilePath
        {
            get { return m_LayoutFile; }
            set { m_LayoutFile = value; }
        }

        #endregion

        #region Events
        /// <summary>
        /// Adjusts a cell before the base paints it: search highlighting, a sparkline for the
        /// History column, an arrow image for the Trend column, and the text colour of selected
        /// rows. The base painting runs in its own finally block, so if these steps fail the error
        /// is logged and the cell is still drawn.
        /// </summary>
        protected override void OnPaintCell(PaintCellEventArgs args)
        {
            try
            {
                if (!base.DesignMode)
                {
                    object DataObject = args.Cell.Row != null ? args.Cell.Row.DataObject : null;

                    if (args.Cell.Column != null && DataObject != null)
                    {
                        // In HighlightByChar mode, typed "ab" gives the notify background to cells
                        // reading "TAB" or "Abc", because both sides are lower-cased.
                        if (m_SearchMode == GridSearchMode.HighlightByChar && (args.Cell.Column != null)
                            && !String.IsNullOrEmpty(_chars)
                            && args.Text.ToLower().Contains(_chars.ToLower())
                            )
                        {
                            args.Appearance.BackColor = m_NotifyColor;
                        }

                        switch (args.Cell.Column.Id)
                        {
                            case "History":

                                args.Text = string.Empty;
                                args.PaintAll();
                                args.Handled = true;
                                // With the text emptied and the value part removed from the paint
                                // request, only the sparkline drawn next shows the cell's value.
                                args.Parts &= args.Parts ^ PaintPart.CellValue;

                                // The cell value must be a list of doubles. Any other type throws,
                                // and the error is logged.
                                DrawHistory((IList<double>)args.Cell.Value, args.Cell.VirtualBounds, args.Graphics);

                                break;


                            case "Trend":


                                args.Text = string.Empty;
                                args.ImageSettings.Alignment = ContentAlignment.MiddleCenter;

                                // Trend text is always cleared. A null value shows nothing, zero
                                // removes the image, a positive value shows the up arrow and a
                                // negative value the down arrow.
                                if (args.Cell.Value == null) break;

                                int val = FenbeNor.CacheManager.CacheManager.GetIntValue(args.Cell.Value);
                                if (val == 0)
                                {
                                    args.Image = null;
                                    break;
                                }

                                if (val > 0)
                                {
                                    args.Image = _upArrow;
                                }
                                else if (val < 0)
                                {
                                    args.Image = _downArrow;
                                }

                                break;

                            default:
                                break;
                        }
                    }

                    DataObject = null;
                }


                // Selected rows get their text colour here in every search mode, because this
                // check sits outside the data-object test above.
                if (args.Cell.Row.Selected)
                {
                    if (_isInCustomThemeMode)
                    {
                        // In custom mode, selected text takes the stored selection fore colour.
                        if (args.Appearance.ForeColor != _selectionForeColor)
                        {
                            args.Appearance.ForeColor = _selectionForeColor;
                        }
                    }
                    else
                    {
                        // Outside custom mode, the highlight fore colour is used when it differs
                        // from the highlight back colour. When the two are equal, the text turns
                        // white unless it is already white or the system text colour, or the
                        // background is transparent.
                        if (_highlightBackColor != _highlightForeColor)
                        {
                            args.Appearance.ForeColor = _highlightForeColor;
                        }
                        else if (args.Appearance.ForeColor != Color.White && args.Appearance.ForeColor != SystemColors.ControlText && args.Appearance.BackColor != Color.Transparent)
                        {
                            args.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
            finally
            {
                try
                {
                    base.OnPaintCell(args);
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("base.OnPaintCell==> " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Compares a field's new value with the value in its previous-value column and highlights
        /// the cell with the up or down colour for the highlight duration. This runs only for
        /// fields whose ColumnSettings entry names a previous-value column, and only while the
        /// application up-trend colour is set. Both values must be boxed doubles; any other type
        /// throws, the exception is swallowed, and the cell keeps its colour.
        /// </summary>
        protected override void OnRowUpdated(Row row, Dapfor.Net.Data.IDataField field)
        {
            base.OnRowUpdated(row, field);

            try
            {
                if (!base.DesignMode &&  field!=null
                    && field.Id != null && m_ObjAppearance.ContainsKey(field.Id))
                {
                    ColumnSettings val = m_ObjAppearance[field.Id];
                    if (val != null)
                    {
                        if (!CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpTrendColor.IsEmpty)
                        {
                            Cell currentCell = row[field.Id];

                            if (val.PVColumnName != null)
                            {
                                Cell previousValueCell = row[val.PVColumnName];

                                if (previousValueCell != null && previousValueCell.Value != null)
                                {
                                    double previousValue = (double)previousValueCell.Value;
                                    double currrentValue = (double)field.Value;

                                    // If either value is zero or below, the cell gets a
                                    // transparent highlight lasting a day. For example, previous 0
                                    // and current 101 give no trend colour.
                                    if (previousValue <= 0 || currrentValue <= 0)
                                    {
                                        row[field.Id].Highlight(TimeSpan.FromDays(1), Color.Transparent);
                                    }
                                    else
                                    {
                                        Color colorHighlight = Color.Transparent;
                                        Color colorHighlightForeColor = Color.Black;

                                        // Previous 100.5 and current 101 pick the up colours, and
                                        // the reverse picks the down colours. A cell with empty
                                        // text stays transparent even when the value moved.
                                        if (previousValue < currrentValue)
                                        {
                                            if (currentCell.Text != null && !string.IsNullOrEmpty(currentCell.Text))
                                            {
                                                if (_isInCustomThemeMode)
                                                {
                                                    colorHighlight = _upTrendColor;
                                                    colorHighlightForeColor = _upTrendForeColor;
                                                }
                                                else
                                                {
                                                    colorHighlight = CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpTrendColor;
                                                    colorHighlightForeColor = CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpDownTrendForecolor;
                                                }
                                            }
                                        }
                                        else if (previousValue > currrentValue)
                                        {
                                            if (currentCell.Text != null && !string.IsNullOrEmpty(currentCell.Text))
                                            {
                                                if (_isInCustomThemeMode)
                                                {
                                                    colorHighlight = _downTrendColor;
                                                    colorHighlightForeColor = _downTrendForeColor;
                                                }
                                                else
                                                {
                                                    colorHighlight = CacheManager.CacheManager.ApplicationSettings.ColorSettings.DownTrendColor;
                                                    colorHighlightForeColor = CacheManager.CacheManager.ApplicationSettings.ColorSettings.UpDownTrendForecolor;
                                                }
                                            }
                                        }

                                        // Equal values leave the colour transparent, so this
                                        // highlight removes an earlier trend colour.
                                        if (colorHighlight == Color.Transparent && (previousValue == currrentValue))
                                        {
                                            //For remove highlight effect
                                            row[field.Id].Highlight(_time, colorHighlight);
                                        }
                                        else
                                        {
                                            // When the column's back colour was changed, fore and
                                            // back both take the highlight colour. Otherwise the
                                            // separate text colour is used.
                                            if (val.BackColorChanged)
                                            {
                                                row[field.Id].Highlight(_time, colorHighlight, colorHighlight);
                                            }
                                            else
                                            {
                                                row[field.Id].Highlight(_time, colorHighlight, colorHighlightForeColor);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When a row becomes selected with pattern notification on, CellHighlight mode gives it
        /// the colours stored for its tag, and any other mode gives it back the even or odd theme
        /// colours. The tag is then cleared, so its pattern colours apply once. With only
        /// row-change notification on, a newly selected row just gets its theme colours back.
        /// Deselection changes nothing here.
        /// </summary>
        protected override bool OnSelectionChanging(Row row, bool newState)
        {

            if (newState && m_EnablePattrenNotification)
            {
                if (m_HighlighMode == NotifyMode.CellHighlight)
                {
                    #region PattrenHighLight
                    if (row.Tag != null)
                    {
                        // The tag needs at least three '|' parts. "X|Gap|Up" looks up pattern
                        // "Gap" and then its entry "Up". A tag with fewer parts throws out of this
                        // method, since nothing catches here.
                        string[] arr = row.Tag.ToString().Split(new char[] { '|' });
                        if (m_PattrenHighLight.ContainsKey(arr[1]))
                        {
                            var t = m_PattrenHighLight[arr[1]];

                            if (arr[2] != null && t.ContainsKey(arr[2]))
                            {

                                var temp = t[arr[2]];

                                row.Appearance.BackColor = temp.BackColor;
                                row.Appearance.ForeColor = temp.ForeColor;
                                temp = null;
                            }

                            t = null;
                        }
                    }
                    #endregion
                }
                else
                {
                    // Visible indexes 0, 2 and 4 take the even-row colours, and 1, 3 and 5 the
                    // odd-row colours.
                    if (row.VisibleIndex % 2 == 0)
                    {
                        row.Appearance.BackColor = row.Grid.Theme.Renderers.GridRenderer.Appearance.EvenRow.BackColor;
                        row.Appearance.ForeColor = row.Grid.Theme.Renderers.GridRenderer.Appearance.EvenRow.ForeColor;
                    }
                    else
                    {
                        row.Appearance.BackColor = row.Grid.Theme.Renderers.GridRenderer.Appearance.OddRow.BackColor;
                        row.Appearance.ForeColor = row.Grid.Theme.Renderers.GridRenderer.Appearance.OddRow.ForeColor;
                    }
                }

                row.Tag = null;
            }
            else if (m_NotifyRowChange)
            {

                if (newState)
                {
                    if (row.VisibleIndex % 2 == 0)
                    {
                        row.Appearance.BackColor = row.Grid.Theme.Renderers.GridRenderer.Appearance.EvenRow.BackColor;
                        row.Appearance.ForeColor = row.Grid.Theme.Renderers.GridRenderer.Appearance.EvenRow.ForeColor;
                    }
                    else
                    {
                        row.Appearance.BackColor = row.Grid.Theme.Renderers.GridRenderer.Appearance.OddRow.BackColor;
                        row.Appearance.ForeColor = row.Grid.Theme.Renderers.GridRenderer.Appearance.OddRow.ForeColor;
                    }
                }
            }

            return base.OnSelectionChanging(row, newState);
        }

        protected override void OnColumnMoved(Column column)
        {
            // Only moves on a visible grid, outside the designer, restore and settings updates,
            // mark the layout as changed.
            if (!base.DesignMode && !m_blRestoring && !m_blHeaderSectionUpdating && this.Visible) m_LayoutChanged = true;
            base.OnColumnMoved(column);
        }

        /// <summary>
        /// Applies the same guards as column moves. A column shown again goes to the end, taking
        /// the current visible-column count as its visible index. If the first or second header is
        /// left with no visible column, a message is shown and the column is given that count plus
        /// one as its index.
        /// </summary>
        protected override void OnColumnVisibilityChanged(Column column)
        {
            if (!base.DesignMode && !m_blRestoring && !m_blHeaderSectionUpdating && this.Visible)
            {
                m_LayoutChanged = true;

                //if the column is visible then set visible index
                if (column.Visible && column.MergedColumn == null) column.VisibleIndex = this.Headers[0].VisibleColumns.Count;

                //if it is last column then it cannot be removed
                if (this.Headers[0].VisibleColumns.Count <= 0)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Column can't be removed", "Column Remove", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    column.VisibleIndex = this.Headers[0].VisibleColumns.Count + 1;
                }

                if (this.Headers.Count > 1)
                {
                    if (this.Headers[1].VisibleColumns.Count <= 0)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Column can't be removed", "Column Remove", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        column.VisibleIndex = this.Headers[1].VisibleColumns.Count + 1;
                    }
                }
            }

            base.OnColumnVisibilityChanged(column);
        }

        /// <summary>
        /// A new row gets the font-based height and, in custom mode, the first-column colours. It
        /// is then checked against every pattern field, so notification colours show at once. Each
        /// key in PattrenHighlightSettings must be a column of the row, or the lookup throws out of
        /// this method. Adding the first row starts the search-reset timer.
        /// </summary>
        protected override void OnRowAdded(Row row)
        {
            if (_autoAdjustRowHeight)
            {
                row.Height = (int)(this.Font.Size * 2);
            }

            //It was not setting properly when If we change the color of the fixed column
            //made this changes to handle it
            if (_isInCustomThemeMode && this.Headers[0].Columns[0].Index == 0)
            {
                row[0].Appearance.BackColor = _fixedColumnsBackColor;
                row[0].Appearance.ForeColor = _fixedColumnsForeColor;
            }


            if (m_NotifyRowChange || m_EnablePattrenNotification)
            {
                foreach (string field in m_PattrenHighLight.Keys)
                {
                    this.OnRowUpdated(row, row[field].DataField);
                }
            }

            base.OnRowAdded(row);

            InitTimer();
        }
        #endregion

        /// <summary>
        /// Passes every row's pattern fields through OnRowUpdated. The first missing column ends
        /// the whole pass without an error.
        /// </summary>
        private void ProcessRowUpdate()
        {
            try
            {
                foreach (Row R in this.Rows)
                {
                    foreach (string field in m_PattrenHighLight.Keys)
                    {
                        this.OnRowUpdated(R, R[field].DataField);
                    }
                }
            }
            catch
            { }
        }

        protected override void OnSortChanged()
        {
            base.OnSortChanged();
            // Sorts made during restore, settings updates or in the designer do not mark the
            // layout as changed.
            if (!base.DesignMode && !m_blRestoring && !m_blHeaderSectionUpdating) m_LayoutChanged = true;

            if (m_EnableOneTimeSort)
            {
                // Any sort, including one the user picked, is followed by the custom sort being
                // installed again while one-time sort is on.
                this.CustomSort = new TxCustomSort();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape is marked handled before the base sees it. OnKeyUp then clears the typed
            // search or filter text.
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Builds the typed text and then searches or filters with it. Escape is ignored, Backspace
        /// drops the last character, and any other key is appended in lower case, so typing "A",
        /// "b", then Backspace leaves "a". The key-released flag is cleared at the end, so the
        /// reset timer waits for the next key up.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Escape)
                {
                    return;
                }

                base.OnKeyPress(e);
                _chars = e.KeyChar == '\b' ? (String.IsNullOrEmpty(_chars) ? _chars : _chars.Substring(0, _chars.Length - 1)) : _chars + e.KeyChar.ToString().ToLower();
                this.Invalidate();


                #region Searching with find
                if (m_SearchMode == GridSearchMode.SearchByChar)
                {
                    // The search starts at the row after the focused row, or after the top visible
                    // row, and falls back to the first row.
                    Row _RowCollection = this.FocusedRow;

                    if (_RowCollection == null)
                        _RowCollection = this.Rows.TopVisibleRow;

                    _RowCollection = _RowCollection != null ? _RowCollection.NextVisible : null;

                    if (_RowCollection == null)
                        _RowCollection = this.Rows[0];

                    if (_RowCollection != null && !String.IsNullOrEmpty(_chars))
                    {
                        #region It will go to each rows till the end
                        Row _rowItemCol = null;

                        // The scan runs forward to the last row, then wraps from the first row up
                        // to and including the start row. With 10 rows and a start at 7, rows 7 to
                        // 9 are checked, then 0 to 7.
                        for (int i = _RowCollection.VisibleIndex; i < this.Rows.Count; i++)
                        {
                            Row _rowItem = this.Rows[i];

                            if (_rowItem != null && _rowItem.DataObject != null && IsMatched((BaseObject)_rowItem.DataObject))
                            {
                                _rowItemCol = _rowItem;
                                break;
                            }

                            _rowItem = null;
                        }
                        #endregion

                        #region If Row not found out of Range then it will search from start of visible row
                        if (_rowItemCol == null)
                        {
                            for (int i1 = 0; i1 <= _RowCollection.VisibleIndex; i1++)
                            {
                                Row _rowItem1 = this.Rows[i1];
                                if (_rowItem1 != null && _rowItem1.DataObject != null && IsMatched((BaseObject)_rowItem1.DataObject))
                                {
                                    _rowItemCol = _rowItem1;
                                    break;
                                }
                                _rowItem1 = null;
                            }
                        }
                        #endregion

                        #region Hop Row out of visible area

                        if (_rowItemCol != null)
                        {
                            // A found row becomes the only selection, gets focus and is scrolled
                            // into view. No match leaves the selection as it was.
                            Selection.Clear();
                            _rowItemCol.Selected = true;
                            _rowItemCol.Focused = true;
                            _rowItemCol.EnsureVisible();
                        }

                        _rowItemCol = null;
                        #endregion
                    }

                    _RowCollection = null;
                }
                else if (m_SearchMode == GridSearchMode.Filter)
                {
                    // The typed text is also tried as a whole number in the current culture.
                    // "1,000" gives 1000 where the comma is the group separator, and "12a" gives
                    // no number.
                    _matchValue = null;
                    int numValue;
                    if (!String.IsNullOrEmpty(_chars) && int.TryParse(_chars.Trim(),
                            NumberStyles.Number, CultureInfo.CurrentCulture, out numValue))
                    {
                        _matchValue = numValue;
                    }

                    // Backspace trims the match string separately. An empty match string becomes
                    // null, and the StartsWith test is then skipped.
                    if (e.KeyChar == '\b')
                    {
                        if (!string.IsNullOrEmpty(_matchString))
                        {
                            _matchString = _matchString.Substring(0, _matchString.Length - 1);
                        }

                        else
                        {
                            _matchString = null;
                        }
                    }
                    else
                    {
                        _matchString = _chars;
                    }

                    // Wildcards become pattern syntax: "AB*C" gives "AB.*C" and "A?" gives "A.".
                    // Other special characters pass through unchanged, so "." matches any
                    // character.
                    _regExpression = _matchString ?? string.Empty;
                    _regExpression = _regExpression.Replace("*", ".*");
                    _regExpression = _regExpression.Replace("?", ".");
                    // The row filter is re-applied with the new criteria, and the grid repaints
                    // without its child controls.
                    this.FilterRefresh();
                    this.Invalidate(false);
                }

                #endregion
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            bKeyReleased = false;
        }

        /// <summary>
        /// Tab navigation and the Ctrl+C copy are handled here, before the base grid sees these
        /// keys. Every other key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Tab) && _treatTabAsNextRowNavigation)
            {
                // With 5 rows, a selection at visible index 2 moves to 3, and index 4 wraps to row
                // 0. The Tab key is consumed even when nothing is selected.
                List<Row> selectedRowList = new List<Row>(this.Selection);
                if (selectedRowList.Count > 0 && base.Rows.Count > 0)
                {
                    if (base.Rows.Count - 1 >= selectedRowList[0].VisibleIndex + 1)
                    {
                        this.Selection.Clear();
                        this.Rows[selectedRowList[0].VisibleIndex + 1].Selected = true;
                        this.Rows[selectedRowList[0].VisibleIndex + 1].EnsureVisible();
                    }
                    else if (base.Rows.Count - 1 < selectedRowList[0].VisibleIndex + 1)
                    {
                        this.Selection.Clear();
                        this.Rows[0].Selected = true;
                        this.Rows[0].EnsureVisible();
                    }
                }

                return true;
            }
            else if (keyData == (Keys.Control | Keys.C))
            {
                // Copies the visible, non-null values of the first selected row as tab-separated
                // text. With no selection, the key goes on to the base handling.
                List<Row> lstrow = new List<Row>(this.Selection);
                if (lstrow != null && lstrow.Count > 0)
                {

                    Row row = lstrow[0];

                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < row.Header.Count; i++)
                    {
                        if (row[i].Value != null && row.Header[i].Visible)
                        {
                            sb.AppendFormat("{0}\t", row[i].Value);
                        }
                    }

                    // The trailing tab is removed. If no value was written, the clipboard is left
                    // as it was.
                    if (sb.Length > 1)
                    {
                        sb.Remove(sb.Length - 1, 1);
                        Clipboard.SetText(sb.ToString());
                    }

                    sb.Clear();
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Set on key up and cleared by each key press and by the timer tick. The tick clears the
        /// typed text only while it is true.
        /// </summary>
        bool bKeyReleased = false;
        protected override void OnKeyUp(KeyEventArgs e)
        {
            bKeyReleased = true;
            base.OnKeyUp(e);
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    _chars = string.Empty;
                    // Escape clears the typed text and, in filter mode, the match string,
                    // pattern and number, which shows all rows again.
                    if (m_SearchMode == GridSearchMode.Filter)
                    {
                        _matchString = null;
                        _regExpression = null;
                        _matchValue = null;
                        this.FilterRefresh();
                        this.Invalidate(false);
                    }
                    break;
                // Backspace re-applies the filter only while a match string remains. OnKeyPress
                // has already trimmed it.
                case Keys.Back:
                    if (m_SearchMode == GridSearchMode.Filter && _matchString != null)
                    {
                        this.FilterRefresh();
                        this.Invalidate(false);
                    }

                    break;
            }

        }

        /// <summary>
        /// Reads the string property named by SearchField through reflection and tests whether its
        /// lower-cased text starts with the typed characters. For an object whose exact type is
        /// InstrumentMaster, the property is read from its StockItemData; derived types use the
        /// general branch. A missing or non-string property, or no SearchField, gives false.
        /// </summary>
        bool IsMatched(BaseObject info)
        {
            if (info != null && m_SearchField != null)
            {
                if (info.GetType() == typeof(FenbeNor.ObjectFactory.InstrumentMaster))
                {
                    var CurrentInstrument = info as FenbeNor.ObjectFactory.InstrumentMaster;

                    if (CurrentInstrument != null)
                    {
                        PropertyInfo propertyInfo = CurrentInstrument.StockItemData.GetType().GetProperty(m_SearchField);

                        if (propertyInfo != null)
                        {
                            string a = propertyInfo.GetValue(CurrentInstrument.StockItemData, null) as string;
                            if (a != null)
                            {
                                return a.ToLower().StartsWith(_chars);
                            }
                        }
                    }

                    CurrentInstrument = null;
                }
                else
                {
                    PropertyInfo propertyInfo = info.GetType().GetProperty(m_SearchField);
                    if (propertyInfo != null)
                    {
                        string a = propertyInfo.GetValue(info, null) as string;
                        if (a != null)
                        {
                            return a.ToLower().StartsWith(_chars);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Starts the 500 ms timer only when rows exist and it is not already running. The enabled
        /// check keeps the tick handler from being attached more than once while the timer runs.
        /// </summary>
        private void InitTimer()
        {
            if (this.Rows.Count > 0 && !m_SearchReset.Enabled)
            {
                m_SearchReset.Interval = 500;
                m_SearchReset.Enabled = true;
                m_SearchReset.Start();
                m_SearchReset.Tick += new EventHandler(m_SearchReset_Tick);
            }
        }

        /// <summary>
        /// Clears the typed text only if a key went up since the last press, so a prefix lasts at
        /// most about half a second after the last key release.
        /// </summary>
        private void m_SearchReset_Tick(object sender, EventArgs e)
        {
            if (bKeyReleased)
            {
                bKeyReleased = false;
                _chars = string.Empty;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public GridSearchMode SearchType
        {
            get { return m_SearchMode; }
            // Setting the mode to Filter installs the row filter at once.
            set
            {
                m_SearchMode = value;
                this.EnableFilter();
            }
        }

        public SearchMatchType MatchType
        {
            get { return m_SearchType; }
            set { m_SearchType = value; }
        }

        public string SearchField
        {
            get { return m_SearchField; }
            set { m_SearchField = value; }
        }

        public string RegularExpression
        {
            get { return m_RegExp; }
            set { m_RegExp = value; }
        }

        /// <summary>
        /// Returns true to hide a row. A row is hidden only when no visible column of the first
        /// header matches, and checking stops at the first match. With StartsWith and "AB", a row
        /// showing "ABC" in any column stays. A grid with no visible columns keeps every row.
        /// </summary>
        bool IsFiltered(Row row)
        {
            bool returnValue = false;

            foreach (Column C in this.Headers[0].VisibleColumns)
            {
                returnValue = !IsFilterMatched(row[C.Id]);
                if (returnValue == false)
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// With no criterion set, every cell matches and rows stay visible. MatchExactly uses
        /// object.Equals, so only a cell holding a boxed int equal to the number matches: 5 matches
        /// 5, but a double 5.0 does not.
        /// </summary>
        bool IsFilterMatched(Cell cell)
        {
            bool result = true;

            if (cell != null)
            {
                if (m_SearchType == SearchMatchType.MatchExactly && _matchValue.HasValue)
                {
                    result = object.Equals(_matchValue.Value, cell.Value);
                }
                else if (m_SearchType == SearchMatchType.StartsWith && !string.IsNullOrEmpty(_matchString))
                {
                    result = cell.Text.ToUpper().StartsWith(_matchString.ToUpper());
                }
                else if (m_SearchType == SearchMatchType.RegularExpression && _regExpression != null)
                {
                    try
                    {
                        // The pattern is anchored at the start and ignores case. A pattern that
                        // fails to parse, such as "(", counts as a match, so the row stays
                        // visible.
                        result = Regex.IsMatch(cell.Text, "^" + _regExpression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    }
                    catch
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Draws the values as an orange line inside the cell, with the list reversed so its last
        /// element is plotted first at the left. Values are scaled between their minimum and
        /// maximum to the cell height. An empty list, a null list or a cell with no height draws
        /// nothing.
        /// </summary>
        private static void DrawHistory(IList<double> list, Rectangle bounds, Graphics graphics)
        {
            if (list != null && list.Count > 0 && bounds.Height > 0)
            {
                double min = 0;
                double max = 0;

                foreach (double price in list)
                {
                    double value = price;
                    // The minimum is taken over the first positive value and the values after it,
                    // and the maximum starts from 0. For [10, 12, 11] the minimum is 10 and the
                    // maximum 12.
                    min = min > 0 ? System.Math.Min(min, value) : value;
                    max = System.Math.Max(max, value);
                }

                // Value units per pixel. A spread of 2 over a 20-pixel cell gives 0.1.
                double range = (max - min) / bounds.Height;

                List<PointF> points = new List<PointF>();
                list = list.Reverse().ToList();

                for (int i = 0; i < list.Count; i++)
                {
                    double price = list[i];
                    // With minimum 10 and range 0.1, the value 12 rises (12-10)/0.1-1 = 19 pixels
                    // and 10 rises -1, clamped to 0. Equal values sit at half the height.
                    float height = range > 0 ? (float)((float)(price - min) / range) - 1 : bounds.Height / 2f;
                    height = System.Math.Max(0, height);
                    float y = bounds.Top + bounds.Height - height;
                    y = (y > 1) ? y - 1 : y;
                    // Points are spaced one fortieth of the cell width apart, so 40 values span
                    // the cell.
                    float x = (float)bounds.Left + ((float)(i + 1) * (float)bounds.Width / 40);

                    // A single value gets an extra point at the left edge, because drawing lines
                    // needs at least two points.
                    if (list.Count == 1)
                    {
                        points.Add(new PointF(bounds.Left, y));
                    }

                    points.Add(new PointF(x, y));
                }

                using (Pen pen = new Pen(Color.Orange, 1.75f))
                {
                    PointF[] arrPoints = points.ToArray();
                    graphics.DrawLines(pen, arrPoints);
                    arrPoints = null;
                }

                points = null;
            }
        }

        private static void DrawOrders(long bid, long ask, Rectangle bounds, Graphics graphics)
        {
            using (Pen red = new Pen(Color.Red, 1))
            using (Pen green = new Pen(Color.Green, 1))
            {
                if (bid > 0 || ask > 0)
                {
                    int x = (int)((double)bounds.Width * ask / (bid + ask));
                    graphics.DrawLine(green, new Point(bounds.X, bounds.Y + 3), new Point(bounds.Left + x - 1, bounds.Y + 3));
                    graphics.DrawLine(red, new Point(bounds.Left + x, bounds.Y + 3), new Point(bounds.Right - 1, bounds.Y + 3));

                    x = System.Math.Max(x, 3);
                    x = System.Math.Min(x, bounds.Width - 3);

                    Point[] points = new Point[] { new Point(bounds.Left + x, bounds.Y + 3), 
                        new Point(bounds.Left + x - 4, bounds.Y + 10), new Point(bounds.Left + x + 4, bounds.Y + 10) };

                    graphics.FillPolygon(x < bounds.Width / 2 ? Brushes.Red : Brushes.Green, points);
                }
            }
        }

        /// <summary>
        /// A drag with Ctrl and Alt together (both bits of 40), Alt, Shift or Ctrl gets no effect
        /// when the matching effect is offered. A plain drag is accepted as Move only when the
        /// source offers Move. Only the fall-through case reaches the base handler.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if ((drgevent.KeyState & 40) == 40 &&
                (drgevent.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link) //CTRL + ALT
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }
            else if ((drgevent.KeyState & 32) == 32 &&
                (drgevent.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link) //ALT
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }
            else if ((drgevent.KeyState & 4) == 4 &&
                (drgevent.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move) //SHIFT
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }
            else if ((drgevent.KeyState & 8) == 8 &&
                (drgevent.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy) //CTRL
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }
            else
            {
                if ((drgevent.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                {
                    drgevent.Effect = DragDropEffects.Move;
                }
                else
                {
                    drgevent.Effect = DragDropEffects.None;
                }
            }

            base.OnDragOver(drgevent);
        }

        #endregion
    }
}
