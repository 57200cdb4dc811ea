// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): written from this project's calls; not the vendor's code.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editors that a grid or ribbon keeps for its columns and items.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            if (items == null) return;
            foreach (RepositoryItem item in items) if (!Contains(item)) Add(item);
        }
    }
}
