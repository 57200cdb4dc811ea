/*
 * A user control that shows one grid of trade totals and, when a certain layout file is absent,
 * draws each numeric column's total beneath its caption. The constructor restores the saved grid
 * layout, hooks caption painting and row events, sorts by Exchange and applies currency formats.
 * SetDataSource then binds the grid to one of the shared cache lists chosen by a menu mode string.
 * For the query modes it clears that list and subscribes to its changes. Caption painting calls
 * GetSummary, which adds up one column over every row, and row events invalidate the columns so
 * the totals repaint. The IPersistentWidget members save or delete a per-workspace layout file and
 * do nothing until WorkspaceName is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime;

using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using System.ComponentModel;

using DevExpress.Utils;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using DevExpress.XtraEditors;
using Dapfor.Net.Formats;
using StringFormat = System.Drawing.StringFormat;
using FenbeNor.Interfaces;
using DevExpress.LookAndFeel;

namespace FenbeNor.BaseUI.Common
{
    public partial class TradeSummary : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Bold copy of the control's own font, used only to draw totals under captions; it is
        /// built after InitializeComponent so it reflects the designer's font.
        /// </summary>
        private readonly Font _summaryFont;

        private BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();

        /// <summary>
        /// Any exception during setup is logged and swallowed, so a failure partway leaves the grid
        /// with only the steps before it applied.
        /// </summary>
        public TradeSummary()
        {

            try
            {
                InitializeComponent();

                _summaryFont = new Font(Font.FontFamily, Font.SizeInPoints, FontStyle.Bold);

                // Restoring the layout first means the sort, stretch and format settings below are
                // applied on top of whatever the file held.
                string strLayoutFile = CacheManager.CacheManager.GetLayoutFileName("TradeSummary.xml");
                txGridTradeSummary.RestoreLayout(strLayoutFile);

                // Without that file the captions are hand-painted with a total, so the header is
                // made 3.5 times the caption font size (9 pt gives 31 px) to fit two lines; with
                // it, 2.5 times (22 px) and no totals are drawn.
                if (!File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTradeBook_Layout_DALVEVIK.xml"))
                {
                    // Removing before adding keeps exactly one subscription even if this runs
                    // again.
                    this.txGridTradeSummary.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(txGridTradeSummary_PaintColumnCaption);
                    this.txGridTradeSummary.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(txGridTradeSummary_PaintColumnCaption);
                    Header firstHeader = this.txGridTradeSummary.Headers[0];
                    firstHeader.ColumnPanelHeight = (int)(firstHeader.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);
                }
                else
                {
                    Header firstHeader = this.txGridTradeSummary.Headers[0];
                    firstHeader.ColumnPanelHeight = (int)(firstHeader.Appearance.ColumnCaptionFont.SizeInPoints * 2.5);
                }

                txGridTradeSummary.ShowZeroValue = true;
                txGridTradeSummary.ShowNegative = false;
                CacheManager.CacheManager.ApplyGridSettings(txGridTradeSummary, "TradeSummary", true);

                txGridTradeSummary.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.FirstColumn;
                txGridTradeSummary.Headers[0]["Exchange"].SortDirection = SortDirection.Ascending;
                // Cleared after setup so these programmatic changes are not treated as user
                // changes that SaveIGridLayout would write out.
                txGridTradeSummary.LayoutChanged = false;

                // The grid theme follows the app theme by name, matched case-insensitively;
                // Enum.Parse throws for a name that is not a KnownTheme member, and this handler
                // runs outside the constructor's try block.
                this.LookAndFeel.StyleChanged += delegate
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        var theme = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        txGridTradeSummary.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
                    }
                    else
                        txGridTradeSummary.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                };

                // Invalidating every column except the two text columns makes their captions
                // repaint, which recomputes the totals drawn there.
                this.txGridTradeSummary.RowAdded += (sender, e) =>
                {
                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                            if (column.Id != "Exchange" && column.Id != "Product")
                                column.Invalidate();
                    }
                };

                // Same repaint as for added rows, so a removed row's values leave the totals.
                this.txGridTradeSummary.RowRemoving += (sender, e) =>
                {
                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                            if (column.Id != "Exchange" && column.Id != "Product")
                                column.Invalidate();
                    }
                };

                // An edited cell value changes a column total, so captions repaint here too.
                this.txGridTradeSummary.RowUpdated += (sender, e) =>
                {
                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                            if (column.Id != "Exchange" && column.Id != "Product")
                                column.Invalidate();
                    }
                };

                // Totals are taken from the grid's Rows, so showing or hiding rows also triggers a
                // caption repaint.
                this.txGridTradeSummary.RowVisibilityChanged += (sender, e) =>
                {
                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                            if (column.Id != "Exchange" && column.Id != "Product")
                                column.Invalidate();
                    }
                };

                // Columns share the full width and users cannot reconfigure the header.
                txGridTradeSummary.Headers[0].StretchMode = ColumnStretchMode.All;
                txGridTradeSummary.Headers[0].Configurable = false;

                // Null checks cover a restored layout that lacks these columns; when present they
                // show values in the active language's currency format.
                if (txGridTradeSummary.Headers[0]["BuyAverage"] != null)
                    txGridTradeSummary.Headers[0]["BuyAverage"].Format = new CustomFormat();

                if (txGridTradeSummary.Headers[0]["SellAverage"] != null)
                    txGridTradeSummary.Headers[0]["SellAverage"].Format = new CustomFormat();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Adds up the column's value over all grid rows, counting only Double and Int64 fields;
        /// other field types add nothing. Rows of 2.5 and 3.0 give 5.5. Any exception ends the loop
        /// silently and returns the partial sum so far.
        /// </summary>
        private double GetSummary(Column column)
        {
            double sumAmount = 0;

            try
            {
                if (txGridTradeSummary.Rows != null)
                {
                    using (IEnumerator<Row> enumerator = txGridTradeSummary.Rows.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            Row row = enumerator.Current;

                            if (row != null)
                            {
                                // Unboxing needs the exact type, which is why the field type is
                                // checked first; a null value in such a field throws and stops the
                                // sum.
                                if (row[column.Id].DataField.FieldType.Equals(typeof(Double)))
                                    sumAmount += (Double)row[column.Id].Value;
                                else if (row[column.Id].DataField.FieldType.Equals(typeof(Int64)))
                                    sumAmount += (Int64)row[column.Id].Value;
                            }
                        }
                    }
                }
            }
            catch { }

            return sumAmount;
        }

        /// <summary>
        /// Picks the shared cache list by mode string; an unrecognised mode leaves the current data
        /// source unchanged. The query modes empty their shared list before binding, which clears
        /// it for anything else using that list.
        /// </summary>
        public void SetDataSource(string Mode)
        {
            if (Mode.Equals("MNU_QUERYTRADEBOOK") || Mode.Equals("MNU_QUERYTRADEBOOK_MM"))
            {
                CacheManager.CacheManager.TotalTradeQuerySummaryDataSource.Clear();
                txGridTradeSummary.DataSource = CacheManager.CacheManager.TotalTradeQuerySummaryDataSource;
                // Only query modes hook PaintCell, so cells repainting also refresh the column
                // captions.
                this.txGridTradeSummary.PaintCell -= new EventHandler<PaintCellEventArgs>(txGridTradeSummary_PaintCell);
                this.txGridTradeSummary.PaintCell += new EventHandler<PaintCellEventArgs>(txGridTradeSummary_PaintCell);
                CacheManager.CacheManager.TotalTradeQuerySummaryDataSource.ListChanged -= new ListChangedEventHandler(TotalTradeQuerySummaryDataSource_ListChanged);
                // Watches the list so that when it empties, the grid repaints and the totals drop
                // to zero.
                CacheManager.CacheManager.TotalTradeQuerySummaryDataSource.ListChanged += new ListChangedEventHandler(TotalTradeQuerySummaryDataSource_ListChanged);
            }
            else if (Mode.Equals("MNU_LOCALTRADEBOOK") || Mode.Equals("MNU_LOCALTRADEBOOK_EQUITY") || Mode.Equals("MNU_LOCALTRADEBOOK_DEBT"))
            {
                // The local trade book list is bound as it is, with no clearing and no extra
                // handlers.
                txGridTradeSummary.DataSource = CacheManager.CacheManager.TotalTradeSummaryDataSource;
            }
            else if (Mode.Equals("MNU_TRADES_CANCELLATION"))
            {
                CacheManager.CacheManager.TotalTradeCancelQuerySummaryDataSource.Clear();
                txGridTradeSummary.DataSource = CacheManager.CacheManager.TotalTradeCancelQuerySummaryDataSource;
                this.txGridTradeSummary.PaintCell -= new EventHandler<PaintCellEventArgs>(txGridTradeSummary_PaintCell);
                this.txGridTradeSummary.PaintCell += new EventHandler<PaintCellEventArgs>(txGridTradeSummary_PaintCell);
                CacheManager.CacheManager.TotalTradeCancelQuerySummaryDataSource.ListChanged -= new ListChangedEventHandler(TotalTradeCancelQuerySummaryDataSource_ListChanged);
                CacheManager.CacheManager.TotalTradeCancelQuerySummaryDataSource.ListChanged += new ListChangedEventHandler(TotalTradeCancelQuerySummaryDataSource_ListChanged);
            }
        }
        /// <summary>
        /// Binds any data directly, without the handlers the mode-based overload adds.
        /// </summary>
        public void SetDataSource(object Data)
        {            
            txGridTradeSummary.DataSource = Data;            
        }
        /// <summary>
        /// An empty list leaves no rows to trigger column invalidation, so the whole grid and its
        /// children are invalidated instead.
        /// </summary>
        private void TotalTradeQuerySummaryDataSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (CacheManager.CacheManager.TotalTradeQuerySummaryDataSource.Count <= 0)
                txGridTradeSummary.Invalidate(true);
        }
        private void TotalTradeCancelQuerySummaryDataSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (CacheManager.CacheManager.TotalTradeCancelQuerySummaryDataSource.Count <= 0)
                txGridTradeSummary.Invalidate(true);
        }
        private void TotalMMTradeQuerySummaryDataSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (CacheManager.CacheManager.TotalMMTradeQuerySummaryDataSource.Count <= 0)
                txGridTradeSummary.Invalidate(true);
        }
        /// <summary>
        /// Every cell paint invalidates its column, keeping the caption total in step with the
        /// values drawn.
        /// </summary>
        private void txGridTradeSummary_PaintCell(object sender, PaintCellEventArgs e)
        {
            if ((e.Cell != null) && (e.Cell.Column != null))
                e.Cell.Column.Invalidate();
        }
            // Custom formatter
        private class CustomFormat : IFormat
        {
            /// <summary>
            /// Builds a pattern such as "{0:N2}" from the active currency format and formats with
            /// the invariant culture, so 1234.5 becomes "1,234.50"; surrounding spaces are trimmed.
            /// </summary>
            public string Format(IDataField dataField)
            {
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:" + CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + "}", dataField.Value).Trim();
            }

            /// <summary>
            /// Returning false marks these columns as display-only, and Parse does nothing.
            /// </summary>
            public bool CanParse(string text, IDataField dataField)
            {
                return false;
            }

            public void Parse(string text, IDataField dataField)
            {
                
            }
        }
            
        /// <summary>
        /// Paints the default caption, then draws the column's total right-aligned in the lower
        /// half of the caption area; errors are swallowed so painting never throws.
        /// </summary>
        private void txGridTradeSummary_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                Grid.GridHitTests hitInfo = this.txGridTradeSummary.HitTests;
                // The column is found by hit-testing the bottom-left corner of the caption's
                // visible area.
                Column column = hitInfo.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));

                if (column != null && column.Id != "Exchange" && column.Id != "Product")
                {

                    // Top alignment keeps the caption text in the upper half, clear of the total
                    // drawn below.
                    column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                }

                e.PaintAll();
                e.Handled = true;

                // sum
                Rectangle rect = e.VirtualBounds;
                // Moves the rectangle to the lower half: a 31 px caption at Y 0 becomes Y 14,
                // height 15, and 5 px is trimmed from the right edge.
                rect.Y += rect.Height / 2 - 1;
                rect.Height /= 2;
                rect.Width = rect.Width - 5;

                double sum = 0;

                if (column != null && column.Id != "Exchange" && column.Id != "Product")
                {
                    sum = GetSummary(column);

                    using (StringFormat s = new StringFormat())
                    {
                        s.Alignment = StringAlignment.Far;
                        s.FormatFlags = StringFormatFlags.NoWrap;
                        using (SolidBrush solidBrush = new SolidBrush(column.Appearance.CaptionColor.ForeColor))
                        {
                            // A TxCustomDataFormat column uses its own format string, except an
                            // Int column with a zero total shows plain "0"; otherwise the averages
                            // use the currency format and all other columns the number format.
                            var customFormat = column.Format as TxCustomDataFormat;

                            if (customFormat != null)
                            {
                                if (customFormat.DataType == FenbeNorDataTypes.Int && sum == 0)
                                    e.Graphics.DrawString(string.Format("{0}", "0"), _summaryFont, solidBrush, rect, s);
                                else
                                    e.Graphics.DrawString(string.Format("{0}", sum.ToString(customFormat.FormatString)), _summaryFont, solidBrush, rect, s);

                            }
                            else if (e.Column.Id.Equals("BuyAverage") || e.Column.Id.Equals("SellAverage"))
                                e.Graphics.DrawString(string.Format("{0}", sum.ToString(CacheManager.CacheManager.ActiveLanguage.CurrencyFormat)), _summaryFont, solidBrush, rect, s);
                            else
                                e.Graphics.DrawString(string.Format("{0}", sum.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat)), _summaryFont, solidBrush, rect, s);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes this workspace's saved layout file for the grid and closes the hosting DockPanel
        /// when the control sits two levels inside one. A missing Parent throws and is logged.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;

                // The path is the workspace layout folder joined to LayoutFilePath by plain
                // concatenation, so the folder path must end with a separator.
                if (File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridTradeSummary.LayoutFilePath))
                    File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridTradeSummary.LayoutFilePath);

                if (Parent.Parent != null && Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                    (Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).Close();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Both the save and the delete do nothing while this is null.
        /// </summary>
        public string WorkspaceName { get; set; }

        /// <summary>
        /// Writes the grid layout only when the user has changed it, creating the workspace folder
        /// if needed, then clears the flag so the next call writes nothing until another change.
        /// </summary>
        public void SaveIGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;

                if (txGridTradeSummary.LayoutChanged)
                {
                    if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));

                    txGridTradeSummary.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridTradeSummary.LayoutFilePath);
                    txGridTradeSummary.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed identifier this widget reports through IPersistentWidget.
        /// </summary>
        public string WidgetClassName
        {
            get { return "TRADESUMMARY"; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// These interface members do nothing here; only the grid layout is persisted.
        /// </summary>
        public void ResetData() { }

        public void InitializeControl() { }

        /// <summary>
        /// No internal state is kept, so an empty string is returned.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {

        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        /// <summary>
        /// Stored for callers; nothing in this control reads it.
        /// </summary>
        private string _uiMode;

        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        /// <summary>
        /// Stored for callers; nothing in this control reads it.
        /// </summary>
        private string _syncLink;

        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }
    }
}
