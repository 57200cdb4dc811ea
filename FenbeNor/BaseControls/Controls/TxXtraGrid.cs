using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The application's data grid, a DevExpress GridControl.
    /// </summary>
    public class TxXtraGrid : GridControl
    {
        /// <summary>
        /// When set, Enter moves focus on to the next control, as on the input controls (the
        /// strategy screens' designers set it).
        /// </summary>
        [DefaultValue(false)]
        public bool EnableAutoFocus { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return && EnableAutoFocus)
                TxProcessControlAutoFocus.ProcessSelectNextControl(this);
        }
    }
}
