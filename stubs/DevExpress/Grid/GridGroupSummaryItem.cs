// Stand-in for DevExpress (DevExpress.XtraGrid): written from this project's calls; not the vendor's code.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A total over the data rows of each group (count, sum, ...).</summary>
    public class GridGroupSummaryItem
    {
        public string FieldName { get; set; } = string.Empty;
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        /// <summary>A composite format such as "{0:#,#0.00}"; empty gives "Type=value".</summary>
        public string DisplayFormat { get; set; } = string.Empty;
        /// <summary>The column whose group footer shows the total; null shows it in the group row.</summary>
        public GridColumn ShowInGroupColumnFooter { get; set; }

        internal string GetDisplayText(object value)
        {
            if (!string.IsNullOrEmpty(DisplayFormat))
            {
                try { return string.Format(CultureInfo.CurrentCulture, DisplayFormat, value); }
                catch (FormatException) { }
            }
            return SummaryType + "=" + Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem>
    {
        private readonly GridView _view;

        public GridGroupSummaryItemCollection(GridView view)
        {
            _view = view;
        }

        protected override void InsertItem(int index, GridGroupSummaryItem item)
        {
            base.InsertItem(index, item);
            _view.UpdateSummary();
        }
    }
}
