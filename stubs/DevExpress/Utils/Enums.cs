// Stand-in for DevExpress (DevExpress.Utils): written from this project's calls; not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>A three-state flag: Default leaves the choice to the control.</summary>
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum Locations { Default, Top, Bottom, Left, Right }

    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public enum ToolTipImageAlignment { Default, Left, Right }
}

namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode { Normal, Inverted }
}
