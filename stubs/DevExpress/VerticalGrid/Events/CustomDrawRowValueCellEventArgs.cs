// Stand-in for DevExpress (DevExpress.XtraVerticalGrid.Events): written from this project's calls; not the vendor's code.
using System;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);

    /// <summary>Raised for each value cell before it is shown; the handler may change CellText.</summary>
    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row, object cellValue, string cellText)
        {
            Row = row;
            CellValue = cellValue;
            CellText = cellText;
        }

        public BaseRow Row { get; private set; }
        public object CellValue { get; private set; }
        public string CellText { get; set; }
    }
}
