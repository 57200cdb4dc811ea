using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;

namespace FenbeNor.Strategy.BaseUI
{
    /// <summary>
    /// One merged cell of XtraGridViewHandler: the text it shows, the data-source row it belongs
    /// to and its columns, in the order they stand in the grid.
    /// </summary>
    public class MyMergedCellInfo
    {
        private readonly List<GridColumn> m_Columns = new List<GridColumn>();

        public MyMergedCellInfo(string DisplayText, int RowHandle)
        {
            this.DisplayText = DisplayText;
            this.RowHandle = RowHandle;
        }

        public string DisplayText { get; private set; }

        public int RowHandle { get; private set; }

        public List<GridColumn> Columns
        {
            get { return m_Columns; }
        }
    }
}
