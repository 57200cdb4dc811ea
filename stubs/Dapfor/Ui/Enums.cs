// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
namespace Dapfor.Net.Ui
{
    /// <summary>How a header fits its columns to the grid width. None keeps the widths; Last
    /// gives the rest of the width to the last column; every other mode spreads the width in
    /// proportion to the columns' own widths.</summary>
    public enum ColumnStretchMode
    {
        None,
        All,
        Columns,
        FillHeaderArea,
        Last,
        MixedCompressibleFixed,
        NormalInstant,
        Proportional,
        ResizeForm,
        Reverse,
        Single,
        Stretch,
        Sum,
        Uniform
    }

    /// <summary>When rows with children show an expansion button. None, Hidden and HideAlways show none.</summary>
    public enum ExpansionButtonBehaviour
    {
        Automatic,
        None,
        Hidden,
        HideAlways,
        HideIfNoChildren,
        HideWhenNoChildren,
        DisplayIfHasChildren,
        ActOnRow,
        CellClick,
        CheckBoxes,
        ClickToSelectRow,
        DblClickToOpen,
        DoubleClick,
        ExpandByContent,
        ExpandCollapseButtonClick,
        ExpanderButtonRight,
        ExpansableCells,
        ExtraButton,
        FirstColumn,
        FirstFocusedCell,
        Fixed,
        FocusedCell,
        Hybrid,
        InForm,
        LeadingCell,
        LeftMost,
        MouseDown,
        OnClick,
        OnlyCustomizedButtons,
        OnlyOneRow,
        ShowLinkedToAscendants,
        ShowOnCurrentRow,
        ShowOnOver,
        Single,
        SingleRow,
        Static
    }

    /// <summary>What takes the focus on a click: Cell, CellFocus and CellSelectMode focus a cell, the others a row.</summary>
    public enum FocusMode
    {
        Row,
        Cell,
        CellFocus,
        CellSelectMode,
        ColumnSelect,
        Dynamic,
        FocusCellOnTab,
        FocusToGrid,
        FollowData,
        FullRow,
        MouseEnter,
        Movable,
        None,
        NormalFocus,
        Simple,
        Single,
        Static
    }

    /// <summary>What lies under a point of the grid.</summary>
    public enum HitTestInfo
    {
        None,
        Header,
        HeaderSortButton,
        Row,
        Cell
    }

    /// <summary>The parts of a cell or caption that the grid paints.</summary>
    [System.Flags]
    public enum PaintPart
    {
        None = 0,
        Background = 1,
        CellValue = 2,
        HeaderArea = 4,
        Image = 8,
        All = Background | CellValue | HeaderArea | Image
    }

    /// <summary>Where a row sits: Full rows scroll with the others, Top rows stay on top of their level.</summary>
    public enum RowDockStyle
    {
        Full,
        Top
    }

    public enum SortDirection
    {
        None,
        Ascending,
        Descending
    }
}
