/*
 * Shows a grid of market snapshot rows above five numeric labels: last traded price, WAP, volume,
 * turnover and total quantity. The constructor builds the designer layout, then captures a bold
 * caption font and a number format, and only then runs Init. Init wires up theming, restores a
 * saved column layout, applies shared grid settings and hooks the grid events. SetDataSource binds
 * the rows, fills the labels and can retitle the columns. For the Quantity, SellQuantity and
 * MDEntryOfferSize columns, a column total is drawn in the lower half of the header, and every row
 * change repaints those columns so the totals stay current.
 */
#region Using Directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using Dapfor.Net.Theming;
using Dapfor.Net.Ui;
using FenbeNor.ObjectFactory;

#endregion Using Directives

namespace FenbeNor.BaseUI.Common
{
    public partial class SORSnapshotGridControl : DevExpress.XtraEditors.XtraUserControl
    {
        private string _gridLayoutFile;
        /// <summary>
        /// Read once, in the constructor, from the active language; later language changes are not
        /// picked up. Used for totals whose column format is not a quantity.
        /// </summary>
        private string _sumFormat = string.Empty;

        public string GridLayoutFile { get { return _gridLayoutFile; } set { _gridLayoutFile = value; } }
        /// <summary>
        /// A bold copy of the control's font as it stands after InitializeComponent; the header
        /// painter draws every column total with it.
        /// </summary>
        readonly System.Drawing.Font _summaryFont;

        public SORSnapshotGridControl()
        {
            // This must run first, because Init and the font below both use controls and fonts
            // that it creates.
            InitializeComponent();
            _summaryFont = new System.Drawing.Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
            _sumFormat = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;
            Init();
        }


        private void Init()
        {
            // This runs only when the look-and-feel style changes, not at construction. The theme
            // name is matched to the KnownTheme enum ignoring case, and Enum.Parse throws if the
            // name has no match. YellowNight is used when no current theme is set.
            LookAndFeel.StyleChanged += (s, e) =>
            {
                if (FenbeNor.CacheManager.CacheManager.CurrentTheme != null)
                {
                    var knownTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), FenbeNor.CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                    grdSnap.Theme = Theme.FromKnownTheme(knownTheme);
                }
                else
                    grdSnap.Theme = Theme.YellowNight;
            };

            string gridKeyName = "SORMarketSnapshot";
            string snapRestorefile = "RestoreSORMarketSnapshot.xml";
            // The saved layout is restored only if this file exists; otherwise the grid keeps its
            // designer columns. gridKeyName is a separate key, passed to ApplyGridSettings below.
            string layoutFile = FenbeNor.CacheManager.CacheManager.GetLayoutFileName(snapRestorefile);
            if (File.Exists(layoutFile))
                grdSnap.RestoreLayout(layoutFile, (Header)null);

            // Reset after the restore so the flag starts false whatever restoring set it to.
            grdSnap.LayoutChanged = false;

            grdSnap.ShowZeroValue = true;
            // This replaces the designer's ShowNegative = true for this grid.
            grdSnap.ShowNegative = false;

            grdSnap.Selection.MultipleEnabled = false;
            grdSnap.StretchColumn(ColumnStretchMode.All);
            // Runs after the layout restore and column stretch, so any overlapping settings it
            // applies win.
            FenbeNor.CacheManager.CacheManager.ApplyGridSettings(grdSnap, gridKeyName,true);
            grdSnap.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(txGrid1_PaintColumnCaption);

            // Headers are made 3.5 times the caption font's point size, truncated; a 9 pt font
            // gives 31 px. This leaves room for the caption in the top half and the painted total
            // in the bottom half.
            if (grdSnap.Headers[0] != null)
                grdSnap.Headers[0].ColumnPanelHeight = (int)(grdSnap.Headers[0].Appearance.ColumnCaptionFont.SizeInPoints * 3.5);
                
            // A new row first triggers the select-first-row logic, then invalidates the three
            // totalled columns so their header sums are redrawn. Missing columns are skipped, and
            // any error is logged rather than thrown.
            grdSnap.RowAdded += (sender, e) =>
            {
                try
                {
                    ColumnAutoAdjust(sender, e);//Auto Adjust for newly added row
                    Column column;
                    column = e.Row.Header["Quantity"];
                    if (column != null) column.Invalidate();
                    column = e.Row.Header["SellQuantity"];
                    if (column != null) column.Invalidate();
                    column = e.Row.Header["MDEntryOfferSize"];
                    if (column != null) column.Invalidate();
                }
                catch (Exception ex)
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogError("txGrid1.RowAdded :: " + ex.ToString());
                }
            };
            // Fires before the row leaves, so this only queues a repaint; the sum is recomputed
            // when the header next paints.
            grdSnap.RowRemoving += (sender, e) =>
            {
                try
                {
                    Column column;
                    column = e.Row.Header["Quantity"];
                    if (column != null) column.Invalidate();
                    column = e.Row.Header["SellQuantity"];
                    if (column != null) column.Invalidate();
                    column = e.Row.Header["MDEntryOfferSize"];
                    if (column != null) column.Invalidate();
                }
                catch (Exception ex)
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogError("txGrid1.RowRemoving :: " + ex.ToString());
                }
            };
            grdSnap.RowUpdated += (sender, e) =>
            {
                try
                {
                    Column column;
                    column = e.Row.Header["Quantity"];
                    if (column != null) column.Invalidate();
                    column = e.Row.Header["SellQuantity"];
                    if (column != null) column.Invalidate();
                    column = e.Row.Header["MDEntryOfferSize"];
                    if (column != null) column.Invalidate();
                }
                catch (Exception ex)
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogError("txGrid1.RowUpdated :: " + ex.ToString());
                }
            };
            grdSnap.RowVisibilityChanged += (sender, e) =>
            {
                try
                {
                    Column column;
                    column = e.Row.Header["Quantity"];
                    if (column != null) column.Invalidate();
                    column = e.Row.Header["SellQuantity"];
                    if (column != null) column.Invalidate();
                    column = e.Row.Header["MDEntryOfferSize"];
                    if (column != null) column.Invalidate();
                }
                catch (Exception ex)
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogError("txGrid1.RowVisibilityChanged :: " + ex.ToString());
                }
            };
        }

        /// <summary>
        /// A null snapshot is ignored, so the grid and labels keep their earlier values. The labels
        /// receive plain ToString text; their FormatString settings from the designer control the
        /// display.
        /// </summary>
        public void SetDataSource(SorMarketSnapshotInfo dataSource, object prop)
        {
            if (dataSource != null)
            {
                grdSnap.DataSource = dataSource.SnapshotData;
                lblLastTrdPrice.Text = dataSource.LTP.ToString();
                lblWAP.Text = dataSource.WAP.ToString();
                lblVolume.Text = dataSource.TotalVolume.ToString();
                lblTurnover.Text = dataSource.TotalTurnover.ToString();
                lblTotalQuantity.Text = dataSource.TotalQuantity.ToString();

                // Each column name is rebuilt from prop plus the column Id, lower-cased and then
                // title-cased, so repeated calls do not stack prefixes. For example, prop "buy"
                // with Id "Quantity" gives "Buy Quantity", and Id "MDEntryOfferSize" gives "Buy
                // Mdentryoffersize".
                if (prop != null && prop is string && !string.IsNullOrEmpty(prop.ToString()))
                {
                    for (int i = 0; i < grdSnap.Headers[0].Columns.Count; i++)
                    {
                        grdSnap.Headers[0].Columns[i].Name =
                            System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase
                            (string.Format("{0} {1}", prop, grdSnap.Headers[0].Columns[i].Id).ToLower());
                    }
                }
            }
        }

        /// <summary>
        /// Adds up one column across all rows. Double values are added as they are, negatives
        /// included, while Int64 values count only when zero or above; other field types are
        /// skipped. For example, Int64 cells 5, -2 and 3 sum to 8. Any exception ends the loop
        /// silently and returns the total reached so far.
        /// </summary>
        double GetSellSummary(Column column)
        {
            double dSum = 0;
            try
            {
                foreach (Row rw in grdSnap.Rows)
                {
                    if (rw != null)
                    {
                        if (rw[column.Id].DataField.FieldType.Equals(typeof(double)))
                        {
                            dSum += (double)rw[column.Id].Value;
                        }
                        else if(rw[column.Id].DataField.FieldType.Equals(typeof(Int64)) && (Int64)rw[column.Id].Value >= 0)
                        {
                            dSum += (Int64)rw[column.Id].Value;
                        }
                    }
                }
            }
            catch { }
            return dSum;
        }

        private void txGrid1_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                Dapfor.Net.Ui.Grid.GridHitTests gHitTests = grdSnap.HitTests;
                Column col;
                // The column this caption belongs to is found by hit-testing the bottom-left
                // corner of its visible bounds.
                col = gHitTests.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                if (col != null)
                {
                    if (col.Id == "Quantity" || col.Id == "SellQuantity" || col.Id == "MDEntryOfferSize")
                    {
                        // Pushes the caption text to the top of the header so it does not overlap
                        // the total drawn below it.
                        col.Appearance.CaptionTextAlignment = System.Drawing.ContentAlignment.TopCenter;
                    }
                }
                // The grid's own caption is painted first and the total is drawn on top of it;
                // Handled stops the grid from painting the header again.
                e.PaintAll();
                e.Handled = true;

                // The total box is the lower half of the header, raised 1 px and trimmed 5 px on
                // the right. With a height of 31, Y moves down 14 and the height becomes 15.
                var bounds = e.VirtualBounds;
                bounds.Y += (bounds.Height / 2) - 1;
                bounds.Height = bounds.Height / 2;
                bounds.Width = bounds.Width - 5;
                double dVal = 0;


                if (col != null)
                {
                    if (col.Id == "Quantity" || col.Id == "SellQuantity" || col.Id == "MDEntryOfferSize")
                    {
                        dVal = GetSellSummary(col);
                        using (var format = new StringFormat
                        {
                            Alignment = StringAlignment.Far,
                            FormatFlags = StringFormatFlags.NoWrap
                        })
                        using (var brush = new SolidBrush(col.Appearance.CaptionColor.ForeColor))
                        {
                            FenbeNor.BaseControls.Controls.TxCustomDataFormat fl = col.Format as FenbeNor.BaseControls.Controls.TxCustomDataFormat;
                            if (fl != null)
                            {
                                // A zero quantity is written as a literal "0" rather than passed
                                // through QtyFormat. Other quantity totals use QtyFormat, and any
                                // other format, including one that is not a TxCustomDataFormat,
                                // uses _sumFormat.
                                if (fl.DataType == FenbeNorDataTypes.Quantity && dVal == 0)
                                {
                                    e.Graphics.DrawString(string.Format("{0}", "0"),
                                                      _summaryFont, brush, bounds, format);
                                }
                                else if (fl.DataType == FenbeNorDataTypes.Quantity)
                                {
                                    e.Graphics.DrawString(string.Format("{0}", dVal.ToString(FenbeNor.CacheManager.CacheManager.ActiveLanguage.QtyFormat)),
                                                      _summaryFont, brush, bounds, format);
                                }
                                else
                                {
                                    e.Graphics.DrawString(string.Format("{0}", dVal.ToString(_sumFormat)),
                                                      _summaryFont, brush, bounds, format);
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(string.Format("{0}", dVal.ToString(_sumFormat)),
                                                      _summaryFont, brush, bounds, format);
                            }


                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure after PaintAll still leaves the
                // plain caption on screen.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Selects and shows the first row when no row is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnAutoAdjust(object sender, GridRowEventArgs e)
        {
            try
            {
                if (grdSnap.Rows.Count > 0)
                {
                    // The selection is copied into a list only to count it; the first row is
                    // selected and scrolled into view only when nothing is selected, so an
                    // existing user selection is kept.
                    var selectedRow = new System.Collections.Generic.List<Dapfor.Net.Ui.Row>(grdSnap.Selection);

                    if (selectedRow.Count <= 0)
                    {
                        grdSnap.Rows[0].Selected = true;
                        grdSnap.Rows[0].EnsureVisible();
                    }

                    selectedRow = null;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("SOR ColumnAutoAdjust :: " + ex.ToString());
            }
        }
    }
}
