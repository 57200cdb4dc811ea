// Stand-in for DevExpress (DevExpress.Data): written from this project's calls; not the vendor's code.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    /// <summary>Data-controller switches; the threading check does not exist in this stand-in, so the flag is only kept.</summary>
    public static class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
