// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid): written from this project's calls; not the vendor's code.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        CellFocus,
        RowFocus
    }

    /// <summary>Kept; the stand-in shows no group footers.</summary>
    public enum GroupFooterShowMode
    {
        VisibleIfExpanded,
        VisibleAlways
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public DefaultBoolean AllowFixedGroups { get; set; } = DefaultBoolean.Default;

        /// <summary>Whether groups start expanded.</summary>
        public bool AutoExpandAllGroups { get; set; }
    }

    public class GridOptionsView : ViewBaseOptions
    {
        private bool _showColumnHeaders = true;
        private bool _showIndicator = true;
        private bool _columnAutoWidth = true;
        private bool _rowAutoHeight;
        private bool _allowCellMerge;

        public bool ShowColumnHeaders
        {
            get { return _showColumnHeaders; }
            set { _showColumnHeaders = value; OnChanged(); }
        }

        /// <summary>Shows the row indicator (row headers).</summary>
        public bool ShowIndicator
        {
            get { return _showIndicator; }
            set { _showIndicator = value; OnChanged(); }
        }

        /// <summary>Stretches the columns over the grid's width.</summary>
        public bool ColumnAutoWidth
        {
            get { return _columnAutoWidth; }
            set { _columnAutoWidth = value; OnChanged(); }
        }

        /// <summary>Rows grow to their wrapped text.</summary>
        public bool RowAutoHeight
        {
            get { return _rowAutoHeight; }
            set { _rowAutoHeight = value; OnChanged(); }
        }

        /// <summary>Equal cells under each other show their text once.</summary>
        public bool AllowCellMerge
        {
            get { return _allowCellMerge; }
            set { _allowCellMerge = value; OnChanged(); }
        }

        /// <summary>Kept; the stand-in shows no group panel.</summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsCustomization : ViewBaseOptions
    {
        private bool _allowColumnMoving = true;
        private bool _allowRowSizing;

        public bool AllowColumnMoving
        {
            get { return _allowColumnMoving; }
            set { _allowColumnMoving = value; OnChanged(); }
        }

        public bool AllowRowSizing
        {
            get { return _allowRowSizing; }
            set { _allowRowSizing = value; OnChanged(); }
        }

        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowBandMoving { get; set; } = true;
    }

    /// <summary>Column, footer and group panel menus (kept; the stand-in shows none).</summary>
    public class GridOptionsMenu : ViewBaseOptions
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsSelection : ViewBaseOptions
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsFilter : ViewBaseOptions
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
    }

    public class GridOptionsDetail : ViewBaseOptions
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    /// <summary>The appearances of the parts of a grid view.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
    }
}
