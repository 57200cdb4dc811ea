using DevExpress.XtraNavBar;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The application's navigation bar, a DevExpress NavBarControl.
    /// </summary>
    public class TxNavBar : NavBarControl
    {
    }
}
