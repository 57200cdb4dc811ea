using System.ComponentModel;
using DevExpress.XtraBars;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The application's context menu (a DevExpress PopupMenu).
    /// </summary>
    public class TxPopupMenu : PopupMenu
    {
        public TxPopupMenu()
        {
        }

        public TxPopupMenu(IContainer container)
        {
            container.Add(this);
        }
    }
}
