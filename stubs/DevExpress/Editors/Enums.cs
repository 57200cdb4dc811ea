// Stand-in for DevExpress (DevExpress.XtraEditors): written from this project's calls; not the vendor's code.
namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey, Escape }

    public enum PopupFilterMode { Default, StartsWith, Contains }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public enum SplitFixedPanel { None, Panel1, Panel2 }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Delete, OK, Plus, Minus, Redo, Undo, SpinUp, SpinDown, SpinLeft, SpinRight, DropDown, Clear, Search }

    public enum CheckStyles { Standard, Radio }

    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public enum ResizeMode { Default, FrameResize, LiveResize }

    public enum SearchMode { AutoComplete, AutoFilter, AutoSearch, OnlyInPopup }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
}
