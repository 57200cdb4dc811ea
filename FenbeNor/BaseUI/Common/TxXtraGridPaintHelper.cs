using DevExpress.XtraGrid.Views.BandedGrid;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Shows each given band of a banded view as one header with its column: a band that holds a
    /// single column hands its caption to that column and leaves its own band cell blank, so the
    /// caption is not shown twice. Bands with several columns keep their captions.
    /// </summary>
    public class TxXtraGridPaintHelper
    {
        public TxXtraGridPaintHelper(BandedGridView view, GridBand[] bands)
        {
            if (view == null || bands == null)
                return;
            foreach (GridBand band in bands)
            {
                if (band == null || band.Columns.Count != 1)
                    continue;
                band.Columns[0].Caption = band.Caption;
                band.Caption = string.Empty;
            }
        }
    }
}
