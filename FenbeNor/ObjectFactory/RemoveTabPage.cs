using System.Linq;
using DevExpress.XtraTab;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// used to remove current tabpage from workspace
    /// </summary>
    public delegate  void RemoveTabPage(XtraTabPage page);
}
