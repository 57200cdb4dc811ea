// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
namespace Dapfor.Net.Ui
{
    /// <summary>A grid-wide row filter: the callback returns true for rows to hide.</summary>
    public class Filter
    {
        public delegate bool Callback(Row row);

        readonly Callback _callback;

        public Filter(Callback callback)
        {
            _callback = callback;
        }

        /// <summary>True when the row is to be hidden.</summary>
        internal bool IsFiltered(Row row)
        {
            return _callback != null && _callback(row);
        }
    }

    /// <summary>Replaces the grid's comparison of two rows by a column's values.</summary>
    public interface ICustomSort
    {
        /// <returns>Negative, zero or positive like IComparer; defaultResult is the grid's own result.</returns>
        int Compare(Row row1, Row row2, string fieldId, object value1, object value2, int defaultResult);
    }
}
