// Stand-in for DevExpress (DevExpress.XtraEditors.ViewInfo): written from this project's calls; not the vendor's code.
namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The view info of a grid lookup, registered with custom grid lookups.</summary>
    public class GridLookUpEditBaseViewInfo : BaseEditViewInfo { }
}
